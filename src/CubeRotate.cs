/*
 * Turns the object to 30 degrees about y, or back to zero.
 */
using UnityEngine;

public class CubeRotate : MonoBehaviour {

	public void SetCameraSlightRight()
	{
		transform.localEulerAngles = new Vector3(0, 30, 0);
	}

	public void SetCameraFlagfront()
	{
		transform.localEulerAngles = Vector3.zero;
	}
}
