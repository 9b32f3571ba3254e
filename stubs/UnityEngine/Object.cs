// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Behaviour,
// MonoBehaviour): only the members the project's scripts and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name = "";

		public static Object Instantiate(Object original) {
			GameObject go = original as GameObject;
			if (go == null) return original;
			return go.Copy(null);
		}

		// Takes the object out of its parent and the scene at once; a Transform's children are
		// enumerated from a copy, so destroying them inside that loop is safe.
		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if (go == null) return;
			go.transform.SetParentRaw(null);
			Engine.Remove(go);
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public void SetActiveRecursively(bool state) {
			active = state;
			foreach (Transform child in transform) {
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			return c;
		}

		void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) Engine.AddBehaviour((MonoBehaviour)c);
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T) return (T)c;
			}
			return null;
		}

		// Own and descendants' components, on active objects only: an inactive subtree is skipped.
		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>();
			if (activeInHierarchy) Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found) where T : Component {
			foreach (Component c in components) {
				if (c is T) found.Add((T)c);
			}
			foreach (Transform child in transform) {
				if (child.gameObject.activeSelf) child.gameObject.Collect(found);
			}
		}

		public static GameObject Find(string name) {
			foreach (GameObject go in Engine.Objects) {
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		// A copy with its children and components, placed in the scene.
		internal GameObject Copy(Transform parent) {
			GameObject go = new GameObject(name);
			go.active = active;
			go.transform.SetParentRaw(parent);
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			for (int i = 1; i < components.Count; i++) {
				go.Attach(components[i].Clone());
			}
			foreach (Transform child in transform) {
				child.gameObject.Copy(go.transform);
			}
			return go;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
	}

	// The player loop calls the message methods (Awake, Start, Update, OnGUI) by name.
	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}
}
