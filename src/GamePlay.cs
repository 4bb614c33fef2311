/*
 * Ends the game by showing the end screen and logging the crash.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
	public GameObject endScreen;

	public void SetGameOverWithCrash(int crash)
	{
		endScreen.SetActive(true);
		Debug.Log("game over " + crash);
	}
}
