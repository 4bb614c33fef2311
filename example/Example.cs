// Unity's part: builds the scene in code and runs the frames.
using UnityEngine;

public static class Example {
	public static GameObject bus, endScreen;
	public static GameObject[] stops;

	public static void Build () {
		Engine.NewScene();
		new GameObject("UICamera").AddComponent<Camera>().gameObject.AddComponent<more_games>();
		// The stub camera turns a click at screen (5, 5) into a ray along z that enters this unit
		// box at z 9.5.
		Make("more_btn", new Vector3(5, 5, 10), null).AddComponent<Collider>();
		bus = Make("bus", new Vector3(0, 1, 0), null);
		// A 4-long bus covers both bay corners, 1.8 either side of z 10, only while its centre is
		// within 0.2 of z 10.
		bus.AddComponent<Collider>().size = new Vector3(2, 1, 4);
		bus.AddComponent<CarController>();
		bus.AddComponent<Animation>();
		parking route = bus.AddComponent<parking>();
		route.cubeRotation = new GameObject("cube").AddComponent<CubeRotate>().gameObject;
		route.totalPassengers = 2;
		// Shared with the route so tests can read stops.
		route.PassengerStart = stops = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			Vector3 at = new Vector3(0, 0, 10 + 20 * i);
			stops[i] = Make("stop", at, null);
			for (int passenger = 0; passenger < 3; passenger++) {
				Make("passenger", at, stops[i].transform).AddComponent<Animation>();
			}
			GameObject bay = Make("bay", at, stops[i].transform);
			bay.AddComponent<Collider>().size = new Vector3(1.6f, 0.5f, 3.6f);
			bay.AddComponent<Parkingstrategy>();
		}
		// Engine.Frame skips the hidden second stop and its bay, so only the first bay sets the
		// shared static park flags.
		stops[1].SetActive(false);
		endScreen = new GameObject("end screen");
		endScreen.SetActive(false);
		GameObject gamePlay = new GameObject("GamePlay");
		gamePlay.tag = "GamePlay";
		gamePlay.AddComponent<GamePlay>().endScreen = endScreen;
	}

	static GameObject Make (string name, Vector3 position, Transform parent) {
		GameObject made = new GameObject(name);
		made.transform.position = position;
		made.transform.parent = parent;
		return made;
	}

	public static void Run (float seconds) {
		// Fifty 0.02 s frames per second; at speed 5 the bus moves 0.1 per frame.
		for (int frame = 0; frame < seconds * 50; frame++) {
			Engine.Frame(0.02f);
		}
	}

	public static void Main () {
		Build();
		Input.vertical = 1;
		Run(15);
		Input.mousePosition = new Vector3(5, 5, 0);
		Input.mouseDown = true;
		Engine.Frame(0.02f);
	}
}
