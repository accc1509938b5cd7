// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that src/ and
// example/ call, so that the scripts build and run outside the engine.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		static List<GameObject> all = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string name;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		// Only active objects whose parents are all active; the newest where several have the name.
		public static GameObject Find (string name)
		{
			for (int i = all.Count - 1; i >= 0; i--) {
				if (all[i].name != name)
					continue;
				Transform t = all[i].transform;
				while (t != null && t.gameObject.activeSelf)
					t = t.parent;
				if (t == null)
					return all[i];
			}
			return null;
		}

		/// <summary>
		/// Methods with no receiver are skipped silently here, while Unity's default SendMessage
		/// logs an error.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component c in components) {
				MethodInfo method = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (c, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
		List<Transform> children = new List<Transform> ();

		/// <summary>
		/// This stub never removes the child from its old parent's list, unlike Unity. A null
		/// parent throws here, while Unity accepts null to unparent.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			parent = newParent;
			newParent.children.Add (this);
		}

		public List<Transform>.Enumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public static class Mathf {
		public static int RoundToInt (float f)
		{
			return (int)System.Math.Round (f);
		}
	}

	/// <summary>
	/// deltaTime stays fixed, while Unity measures it each frame.
	/// </summary>
	public static class Time {
		// One frame at 60 fps.
		public static float deltaTime = 1f / 60;
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Application {
		public static string persistentDataPath = ".";
	}

	// The ground is the plane y = 0.
	public class CharacterController : Component {
		public bool isGrounded;

		public void Move (Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}

	public class Sprite {
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
	}

	public class Button : Component {
	}
}
