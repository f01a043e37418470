// Stand-in for Unity's objects, components and transforms (Unity doesn't run here), with the members that
// src/ and the player call. A transform's world position is its parent's position plus its local one.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		// An active copy with the original's children and components, at the root of the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy ();
			copy.name += "(Clone)";
			copy.SetActive (true);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Removes the object and its children at the end of the frame.
		public static void Destroy (Object obj) {
			if (obj != null) Engine.doomed.Add ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = Add (new Transform ());
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new() {
			return Add (new T ());
		}

		T Add<T> (T c) where T : Component {
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour) Engine.Send (c as MonoBehaviour, "Awake");
			return c;
		}

		internal GameObject Copy () {
			GameObject g = new GameObject (name) { tag = tag, active = active };
			g.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform)) g.Add (c.Clone ());
			foreach (Transform child in transform) {
				GameObject k = child.gameObject.Copy ();
				k.transform.parent = g.transform;
				k.transform.localPosition = child.localPosition;
			}
			return g;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		// A copy with the same field values, not yet started.
		internal Component Clone () {
			Component c = (Component)MemberwiseClone ();
			if (c is MonoBehaviour) (c as MonoBehaviour).started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (this, routine);
		}

		// Calls the method, private ones too, after time seconds.
		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}
	}

	public class Transform : Component, IEnumerable {
		Transform up;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;

		// Setting it keeps the world position.
		public Transform parent {
			get { return up; }
			set {
				Vector3 world = position;
				if (up != null) up.children.Remove (this);
				up = value;
				if (up != null) up.children.Add (this);
				position = world;
			}
		}

		public Vector3 position {
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public void Translate (Vector3 translation) {
			position += translation;
		}

		public void Rotate (Vector3 eulerAngles) {
			rotation.eulerAngles += eulerAngles;
		}

		// A direct child, active or not.
		public Transform FindChild (string name) {
			return children.FirstOrDefault (c => c.name == name);
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray ().GetEnumerator ();
		}
	}
}
