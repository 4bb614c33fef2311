/*
 * On a left mouse press, casts a ray from the UI camera through the cursor and, when it hits the
 * object named more_btn, opens the publisher's store search.
 */
using UnityEngine;

public class more_games : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Camera uiCamera = GameObject.Find("UICamera").camera;
		RaycastHit hit;
		Ray ray = uiCamera.ScreenPointToRay(Input.mousePosition);
	
		if(Input.GetMouseButtonDown(0))
		{
			
			if (Physics.Raycast(ray ,out hit) && hit.transform.name == "more_btn")
			{
				
				
				more_games_fun();

			}
			
			
		}

	}

	public void more_games_fun()
	{
		
		try
		{
			
			
			Application.OpenURL("market://search?q=pub:JalbeRex");
			
		}
		catch
		{
			
			
			// Falls back to the same publisher's web store page if the market link call throws.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=JalbeRex");
			
		}
	}

	
}
