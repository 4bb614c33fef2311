// A plain stand-in for the Unity engine: only what src/ calls, plus Engine for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;
	public static Vector3 up = new Vector3(0, 1, 0), zero = new Vector3();

	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator - (Vector3 a) { return a * -1; }
	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator * (Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
}

public struct Ray {
	public Vector3 origin, direction;
}

public struct RaycastHit {
	public Collider collider;
	public Transform transform { get { return collider.transform; } }
}

public class GameObject {
	public string name, tag;
	public Transform transform;
	public bool activeSelf = true;
	List<Component> components = new List<Component>();

	public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); Engine.objects.Add(this); }

	public GameObject gameObject { get { return this; } }
	public Camera camera { get { return GetComponent<Camera>(); } }
	public Animation animation { get { return GetComponent<Animation>(); } }

	public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

	public void SetActive (bool value) { activeSelf = value; }

	public T AddComponent<T> () where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T> () where T : Component { return components.Find(component => component is T) as T; }
	public void SendMessage (string method, object value) { components.ForEach(component => component.Call(method, value)); }
	public static GameObject Find (string name) { return Engine.objects.Find(found => found.activeInHierarchy && found.name == name); }
	public static GameObject FindGameObjectWithTag (string tag) { return Engine.objects.Find(found => found.activeInHierarchy && found.tag == tag); }
}

public class Component {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public string name { get { return gameObject.name; } }
	public Animation animation { get { return gameObject.animation; } }

	internal object Call (string method, params object[] values) {
		MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return found == null ? null : found.Invoke(this, values);
	}
}

public class Transform : Component {
	public Vector3 position, localEulerAngles;
	Transform parentTransform;
	List<Transform> children = new List<Transform>();

	public Transform parent { get { return parentTransform; } set { parentTransform = value; if (value != null) value.children.Add(this); } }
	public Transform GetChild (int index) { return children[index]; }
	/// <summary>
	/// Moves along world axes and leaves children behind; Unity's Translate follows the rotation
	/// and moves children too.
	/// </summary>
	public void Translate (float x, float y, float z) { position = position + new Vector3(x, y, z); }
	/// <summary>
	/// Returns the direction unchanged; Unity rotates it into world space.
	/// </summary>
	public Vector3 TransformDirection (Vector3 direction) { return direction; }
}

public class Collider : Component {
	public Vector3 size = new Vector3(1, 1, 1);

	internal bool Holds (Vector3 point) {
		Vector3 off = point + -transform.position;
		return Math.Abs(off.x) * 2 <= size.x && Math.Abs(off.y) * 2 <= size.y && Math.Abs(off.z) * 2 <= size.z;
	}
}

public class Camera : Component {
	/// <summary>
	/// Offsets the camera position by the screen point and aims along z; Unity projects the point
	/// through the camera.
	/// </summary>
	public Ray ScreenPointToRay (Vector3 point) { return new Ray { origin = transform.position + point, direction = new Vector3(0, 0, 1) }; }
}

public class AnimationState { public float speed = 1, normalizedTime; }

public class Animation : Component {
	AnimationState clip = new AnimationState();
	/// <summary>
	/// Any name gives the one shared state and Play does nothing; Unity gives null for a clip it
	/// lacks and plays the clip.
	/// </summary>
	public AnimationState this[string name] { get { return clip; } }
	public void Play () { }
}

public class MonoBehaviour : Component {
	bool started;
	List<Tuple<string, IEnumerator>> coroutines = new List<Tuple<string, IEnumerator>>();

	public MonoBehaviour () { Engine.behaviours.Add(this); }

	public void StartCoroutine (string method) {
		IEnumerator coroutine = (IEnumerator)Call(method);
		if (coroutine.MoveNext()) {
			coroutines.Add(Tuple.Create(method, coroutine));
		}
	}

	public void StopCoroutine (string method) { coroutines.RemoveAll(coroutine => coroutine.Item1 == method); }

	internal void Frame () {
		if (!started) {
			started = true;
			Call("Start");
		}
		Call("Update");
		foreach (Tuple<string, IEnumerator> coroutine in coroutines.ToArray()) {
			IEnumerator steps = coroutine.Item2;
			// Every yielded value is cast to WaitForSeconds, so a yield of null or anything else
			// fails here, unlike Unity.
			if (coroutines.Contains(coroutine) && ((WaitForSeconds)steps.Current).end <= Time.time && !steps.MoveNext()) {
				coroutines.Remove(coroutine);
			}
		}
	}
}

public class WaitForSeconds {
	internal float end;
	public WaitForSeconds (float seconds) { end = Time.time + seconds; }
}

public static class Time { public static float time, deltaTime; }

public static class Input {
	public static Vector3 mousePosition;
	public static bool mouseDown;
	public static float vertical;
	/// <summary>
	/// Ignores the button and stays true while mouseDown is set; Unity reports only the frame the
	/// button went down.
	/// </summary>
	public static bool GetMouseButtonDown (int button) { return mouseDown; }
	public static float GetAxis (string axis) { return vertical; }
}

public static class Physics {
	public static bool Raycast (Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, 1000); }

	public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) {
		hit = new RaycastHit();
		List<Collider> boxes = Engine.objects.ConvertAll(found => found.GetComponent<Collider>()).FindAll(box => box != null && box.gameObject.activeInHierarchy && !box.Holds(origin));
		for (float step = 0; step <= distance && hit.collider == null; step += 0.01f) {
			hit.collider = boxes.Find(box => box.Holds(origin + direction * step));
		}
		return hit.collider != null;
	}
}

public static class Application {
	public static Action<string> opener = url => Console.WriteLine("OpenURL " + url);
	public static void OpenURL (string url) { opener(url); }
}

public static class PlayerPrefs { public static string GetString (string key) { return ""; } }

public static class Debug { public static void Log (object message) { Console.WriteLine(message); } }

public static class Engine {
	internal static List<GameObject> objects = new List<GameObject>();
	internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

	public static void NewScene () { objects.Clear(); behaviours.Clear(); }

	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (MonoBehaviour behaviour in behaviours) {
			if (behaviour.gameObject.activeInHierarchy) {
				behaviour.Frame();
			}
		}
	}
}
}
