/*
 * Runs the bus stop sequence. Once all four Parkingstrategy flags are set, a downward raycast
 * finds the PassengerStart object under the vehicle, and reaching a new one pauses the car and
 * starts four timed coroutines. At 1s the door opens and the passengers animate, at 2s the stop
 * hides and driving resumes, and at 3s the door closes, the flags reset and the next stop
 * activates or the game ends.
 */
using UnityEngine;
using System.Collections;

public class parking : MonoBehaviour {
public GameObject parkingSpot;
	private bool Parked;
	public GameObject[] PassengerStart;
	
	RaycastHit hit;
	
	
	GameObject selectedCar;
	
	public GameObject cubeRotation;
private bool Applybrakes;
	
	// Use this for initialization
	void Start () {

		selectedCar = GameObject.Find(PlayerPrefs.GetString("selected_car"));
		busAnimation = false;
			

	}
GameObject stop;
	bool busAnimation;
	bool busdoorclose;
	int next;
	public int totalPassengers;
	// Update is called once per frame
	void Update () {
				
	

		if(Parkingstrategy.park1 && Parkingstrategy.park2 && Parkingstrategy.park3 && Parkingstrategy.park4){
			Parked = true;
		}


		if (Parked) {
			
			if (Physics.Raycast(transform.position,transform.TransformDirection(-Vector3.up), 
			                    out hit, 5.0f)){
				foreach(GameObject passenger in PassengerStart){
					// The collider belongs to a child of the stop, so its parent is compared, and
					// stop != passenger stops the same stop retriggering while the bus stays over
					// it.
					if(hit.collider.transform.parent.gameObject ==passenger && stop != passenger){
						Applybrakes = true;
						stop = passenger;
						busdoorclose = false;
					}
				}	
			}
		}
			
		if(Applybrakes){
			gameObject.GetComponent<CarController>().Pause(true);
			cubeRotation.GetComponent<CubeRotate>().SetCameraSlightRight();
			
			// next counts finished stops, so passengers appear only when it is odd: after the
			// first stop (next = 1) but not at the start (next = 0).
			if(next%2 != 0){
				stop.transform.GetChild(0).gameObject.SetActive(true);
				stop.transform.GetChild(1).gameObject.SetActive(true);
				stop.transform.GetChild(2).gameObject.SetActive(true);
			}
			StartCoroutine("Busanimation");
			StartCoroutine("PassengerMove");
			StartCoroutine("PassengerDisappear");
			StartCoroutine("busDoorClose");
			// Cleared at once so the coroutines start only once per arrival, not every frame.
			Applybrakes = false;
		}
	}

	IEnumerator Busanimation(){
		yield return new WaitForSeconds(1f);
			if(!busAnimation){
			
			gameObject.animation["Take 001"].speed = 0.4f;
			gameObject.animation.Play();
			Debug.Log("door open");
			busAnimation = true;
			
		}
	}

	IEnumerator PassengerMove(){
		yield return new WaitForSeconds(1f);
		stop.transform.GetChild(0).animation.Play();
		stop.transform.GetChild(0).Translate(0,0,1.5f * Time.deltaTime);
		stop.transform.GetChild(1).animation.Play();
		stop.transform.GetChild(1).Translate(0,0,1.5f * Time.deltaTime);
		stop.transform.GetChild(2).animation.Play();
		stop.transform.GetChild(2).Translate(0,0,1.5f * Time.deltaTime);
		
	}

	IEnumerator busDoorClose(){
		yield return new WaitForSeconds(3f);
		if(!busdoorclose){
			gameObject.animation["Take 001"].speed = -0.4f;
			// Starting at normalizedTime 1 with negative speed plays the door clip backwards from
			// its end.
			gameObject.animation["Take 001"].normalizedTime = 1;
			gameObject.animation.Play();
			Debug.Log("door closed");
			busdoorclose = true;
			next++;
			Parked = false;
			Parkingstrategy.park1 = false;
			Parkingstrategy.park2 = false;
			Parkingstrategy.park3 = false;
			Parkingstrategy.park4 = false;
			
			// With one passenger left the game ends; otherwise the count drops and
			// PassengerStart[next] becomes the next stop.
			if (totalPassengers == 1) {			
				GameObject.FindGameObjectWithTag ("GamePlay").SendMessage ("SetGameOverWithCrash", 1);
			} else {
				totalPassengers = totalPassengers - 1;
				PassengerStart [next].SetActive (true);
			}
		}
	}

	IEnumerator PassengerDisappear(){
		yield return new WaitForSeconds(2f);
		StopCoroutine("Busanimation");
		gameObject.GetComponent<CarController>().Pause(false);
		stop.SetActive(false);
		busAnimation = false;
		cubeRotation.GetComponent<CubeRotate>().SetCameraFlagfront();
	}


}
