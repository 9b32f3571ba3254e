// Stand-in for the Unity engine's assets and platform services: Resources, TextAsset,
// AudioClip, AudioSource, PlayerPrefs (kept in a file), Application and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public class TextAsset : Object {
		public string text = "";
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true;
		public float volume = 1;

		public void Play() { Engine.Out.WriteLine("play " + (clip == null ? "nothing" : clip.name)); }
	}

	public static class Resources {
		// A registered asset; else Resources/<path>.txt beside the program; else, for art, a blank
		// placeholder named after the path; else null, as Unity gives for a missing resource.
		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance) {
			Object asset;
			if (Engine.Assets.TryGetValue(path, out asset)) return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (File.Exists(file)) {
				TextAsset ta = new TextAsset();
				ta.name = path;
				ta.text = File.ReadAllText(file);
				return ta;
			}
			if (systemTypeInstance == typeof(Texture2D) || systemTypeInstance == typeof(Material)) {
				Object blank = (Object)Activator.CreateInstance(systemTypeInstance);
				blank.name = path;
				return blank;
			}
			return null;
		}

		public static void UnloadUnusedAssets() { }
	}

	// Kept in a file in Application.persistentDataPath: read on first use, written at each Set.
	public static class PlayerPrefs {
		internal static Dictionary<string, string> values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); } }

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath)) {
						foreach (string line in File.ReadAllLines(FilePath)) {
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
					}
				}
				return values;
			}
		}

		static void Set(string key, string value) {
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(FilePath, lines);
		}

		public static int GetInt(string key, int defaultValue) {
			string s;
			int v;
			return Values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue) {
			string s;
			float v;
			return Values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
	}

	public static class Application {
		static string dataPath = "data";

		// "data" under the working directory unless a test sets another folder; it always exists.
		public static string persistentDataPath {
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; PlayerPrefs.values = null; }
		}

		public static void OpenURL(string url) { Engine.Out.WriteLine("open " + url); }

		public static void Quit() {
			Engine.Out.WriteLine("quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine(message); }
	}
}
