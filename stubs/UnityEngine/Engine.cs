// Stand-in for the engine's player loop and scene, with the few members the host drives it by:
// a fresh scene, registered assets, a frame's touches, click and typed text, and running a frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static TextWriter Out = Console.Out;
		public static bool QuitRequested;

		internal static List<GameObject> Objects = new List<GameObject>();
		internal static Dictionary<string, Object> Assets = new Dictionary<string, Object>();
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		public static void Reset(TextWriter output) {
			Out = output;
			QuitRequested = false;
			Objects.Clear();
			Assets.Clear();
			behaviours.Clear();
			Input.touches = new Touch[0];
			PlayerPrefs.values = null;
			GUI.Reset();
		}

		internal static void Add(GameObject go) { Objects.Add(go); }

		internal static void AddBehaviour(MonoBehaviour b) { behaviours.Add(b); }

		internal static void Remove(GameObject go) {
			Objects.Remove(go);
			behaviours.RemoveAll(b => b.gameObject == go);
			foreach (Transform child in go.transform) Remove(child.gameObject);
		}

		// A model the engine loads by path; it stays out of the scene.
		public static void RegisterAsset(string path, Object asset) {
			if (asset is GameObject) Remove((GameObject)asset);
			Assets[path] = asset;
		}

		public static IEnumerable<GameObject> SceneObjects { get { return Objects.ToArray(); } }

		public static void SetTouches(params Touch[] touches) { Input.touches = touches; }
		public static void SetClick(float x, float y) { GUI.click = new Vector2(x, y); }
		public static void SetTyped(string text) { GUI.typed = text; }
		public static List<GUI.Control> Drawn { get { return GUI.drawn; } }

		// One frame: Awake once, Start for each behaviour not yet started, then Update, then OnGUI,
		// on active objects in the order the behaviours were added.
		public static void RunFrame() {
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
			}
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (!b.started && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
			}
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (b.started && b.gameObject.activeInHierarchy) Call(b, "Update");
			}
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (b.started && b.gameObject.activeInHierarchy) {
					GUI.color = Color.white;
					Call(b, "OnGUI");
				}
			}
			Input.touches = new Touch[0];
			GUI.click = null;
			GUI.typed = null;
		}

		static void Call(MonoBehaviour b, string method) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return;
			try {
				m.Invoke(b, null);
			} catch (TargetInvocationException e) {
				Exception x = e.InnerException;
				string at = x.StackTrace == null ? "" : x.StackTrace.Split('\n')[0].Trim();
				Console.Error.WriteLine(b.GetType().Name + "." + method + ": " + x.GetType().Name + ": " + x.Message + " " + at);
			}
		}
	}
}
