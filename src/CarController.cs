/*
 * Moves the object forward each frame by vertical input times speed, unless paused.
 */
using UnityEngine;

public class CarController : MonoBehaviour {
	public float speed = 5f;
	bool paused;

	void Update () {
		if(!paused){
			transform.Translate(0, 0, Input.GetAxis("Vertical") * speed * Time.deltaTime);
		}
	}

	public void Pause(bool pause)
	{
		paused = pause;
	}
}
