using UnityEngine;

public class Parkingstrategy : MonoBehaviour {
	public static bool park1, park2, park3, park4;

	void Update () {
		// A ray cast up from each corner hits the bus standing over it.
		Vector3 half = gameObject.GetComponent<Collider>().size * 0.5f;
		Vector3 at = transform.position;
		RaycastHit hit;
		park1 = Physics.Raycast(at + new Vector3(half.x, 0, half.z), Vector3.up, out hit, 5.0f);
		park2 = Physics.Raycast(at + new Vector3(-half.x, 0, half.z), Vector3.up, out hit, 5.0f);
		park3 = Physics.Raycast(at + new Vector3(half.x, 0, -half.z), Vector3.up, out hit, 5.0f);
		park4 = Physics.Raycast(at + new Vector3(-half.x, 0, -half.z), Vector3.up, out hit, 5.0f);
	}
}
