// The start: does the engine's part with the scene. It builds the scene as the engine would load
// it, runs frames, carries out the commands read from standard input, and shows the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each Host drives one run: the constructor builds the scene and runs a first frame, then Run
/// handles one input line at a time, running frames only for commands that feed input or wait,
/// until Done is set.
/// </summary>
public class Host {

	// A model or region: its root name or path, then "=" and its groups with their parts.
	static readonly string[] skeleton = {
		"skull=cranium:Frontal bone,Parietal bone L,Parietal bone R;face:Mandible",
		"thorax=rib cage:Sternum",
		"upper limb=arm:Humerus L,Humerus R;forearm:Radius L,Ulna L;hand:Scaphoid L",
		"lower limb=thigh:Femur L,Femur R"
	};
	/// <summary>
	/// Parsed by Model like the skeleton entries, and an entry with no "=", such as "Muscle/back",
	/// becomes an empty root. The whole text before "=", e.g. "Muscle/abdomen", is both the root's
	/// name and its asset key. Entries starting "Muscle/" get the Muscle material and the rest get
	/// Organ.
	/// </summary>
	static readonly string[] models = {
		"Muscle/abdomen=anterior wall:Rectus Abdominis L,Rectus Abdominis R,External Oblique L",
		"Muscle/back", "Muscle/head=face:Masseter L", "Muscle/hip", "Muscle/leg",
		"Muscle/mshoulder girdle=shoulder:Deltoid L",
		"Muscle/mupper limb=arm:Biceps Brachii L,Biceps Brachii R,Triceps Brachii L",
		"Muscle/neck", "Muscle/thorax=chest:Pectoralis Major L,Pectoralis Major R",
		"Circulation/head & neck", "Circulation/lower limb", "Circulation/thorax=great vessels:Aorta",
		"Circulation/upper limb", "Circulation/heart=cardiac:Heart",
		"Nervous/peripheral", "Nervous/central=brain:Cerebrum;spinal:Spinal cord",
		"Digestive/canal=stomach:Stomach", "Digestive/mouth=oral cavity:Tongue", "Digestive/organ=glands:Liver",
		"Respiratory/lung=lungs:Lung L,Lung R", "Respiratory/laryngeal",
		"Respiratory/trachea & bronchi=airway:Trachea", "Respiratory/glands",
		"Urogenital/penis", "Urogenital/internal genitalia=glands:Prostate",
		"Urogenital/urinary=urinary tract:Kidney L,Kidney R,Urinary bladder",
		"Urogenital/f_vulva", "Urogenital/f_internalgenitalia=organs:Uterus",
		"Urogenital/f_urinary=urinary tract:Kidney L,Kidney R,Urinary bladder", "Urogenital/f_breast"
	};

	TextWriter output;
	GameObject canvas;
	UIControl uiControl;
	/// <summary>
	/// Counts parts across all Model calls, so parts of different models always take different grid
	/// spots.
	/// </summary>
	int spot;

	/// <summary>
	/// Set by quit, or when the engine requests quit after a frame; Main, wait and Gesture stop
	/// once it is true.
	/// </summary>
	public bool Done;

	/// <summary>
	/// Resets the engine with this writer before building, and runs one frame before any command is
	/// handled.
	/// </summary>
	public Host(TextWriter output) {
		this.output = output;
		Engine.Reset(output);
		Build();
		Engine.RunFrame();
	}

	public static void Main() {
		Host host = new Host(Console.Out);
		string line;
		while (!host.Done && (line = Console.ReadLine()) != null) {
			host.Run(line);
		}
	}

	/// <summary>
	/// Names given here are looked up later with FindChild, here and in Show, so "Skeletal", "ear",
	/// "but1" to "but12", "Text", "title" and "flag" must keep their spelling. Skeleton regions and
	/// the middle ear go under Anatomy, while the other models are only registered as assets.
	/// </summary>
	void Build() {
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -5);
		cam.AddComponent<MobAds>();

		GameObject anatomy = new GameObject("Anatomy");
		foreach (string sys in new string[] { "Skeletal", "Muscular", "Circulatory", "Digestive", "Nervous", "Respiratory", "Urogenital", "ear" }) {
			Child(anatomy, sys);
		}
		foreach (string region in skeleton) {
			Model(region, "Bone").transform.parent = anatomy.transform.FindChild("Skeletal");
		}
		GameObject ear = anatomy.transform.FindChild("ear").gameObject;
		Model("middle ear=ossicles:Malleus,Incus,Stapes", "Bone").transform.parent = ear.transform;
		ear.SetActive(false);
		foreach (string spec in models) {
			GameObject model = Model(spec, spec.StartsWith("Muscle/") ? "Muscle" : "Organ");
			Engine.RegisterAsset(model.name, model);
		}
		Engine.RegisterAsset("Audio/select object", Named(new AudioClip(), "Audio/select object"));
		foreach (string bone in new BoneData().names) {
			string path = "Audio/Bones/" + bone.ToLower();
			Engine.RegisterAsset(path, Named(new AudioClip(), path));
		}

		canvas = new GameObject("MenuCanvas");
		GameObject[] buttons = new GameObject[12];
		for (int i = 0; i < 12; i++) {
			buttons[i] = Child(canvas, "but" + (i + 1));
			Child(buttons[i], "Text").AddComponent<Text>();
		}
		GameObject title = Child(canvas, "title");
		title.AddComponent<Text>();
		GameObject flag = Child(canvas, "flag");
		flag.AddComponent<Image>();

		GameObject mainUI = new GameObject("mainUI");
		AppRoot approot = mainUI.AddComponent<AppRoot>();
		approot.HighlightedMat = Named(new Material(), "Highlighted");
		approot.mainUIObj = mainUI;
		approot.MenuCanvas = canvas;

		uiControl = new GameObject("UIControl").AddComponent<UIControl>();
		uiControl.MenuCanvas = canvas;
		uiControl.mainUI = mainUI;
		uiControl.anatomyObjs = anatomy;
		uiControl.image11 = flag;
		uiControl.ENsprite = Named(new Sprite(), "EN");
		uiControl.FRsprite = Named(new Sprite(), "FR");
		uiControl.ESsprite = Named(new Sprite(), "ES");
		uiControl.DEsprite = Named(new Sprite(), "DE");
		uiControl.but1 = buttons[0]; uiControl.but2 = buttons[1]; uiControl.but3 = buttons[2];
		uiControl.but4 = buttons[3]; uiControl.but5 = buttons[4]; uiControl.but6 = buttons[5];
		uiControl.but7 = buttons[6]; uiControl.but8 = buttons[7]; uiControl.but9 = buttons[8];
		uiControl.but10 = buttons[9]; uiControl.but11 = buttons[10]; uiControl.but12 = buttons[11];
		uiControl.titleText = title;
	}

	static T Named<T>(T obj, string name) where T : UnityEngine.Object {
		obj.name = name;
		return obj;
	}

	static GameObject Child(GameObject parent, string name) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// Each part gets its own spot on a grid 0.5 units apart in the model's plane.
	GameObject Model(string spec, string material) {
		// Only the first two "=" pieces are used: in "thorax=rib cage:Sternum" the root is
		// "thorax", the group is "rib cage" and the part is "Sternum". A spec without "=" returns
		// a root with no parts, and each group needs a ":" because g[1] is read unchecked.
		string[] halves = spec.Split('=');
		GameObject root = new GameObject(halves[0]);
		Material mat = Named(new Material(), material);
		if (halves.Length < 2) return root;
		foreach (string group in halves[1].Split(';')) {
			string[] g = group.Split(':');
			GameObject groupObj = Child(root, g[0]);
			foreach (string name in g[1].Split(',')) {
				GameObject part = Child(groupObj, name);
				part.AddComponent<Renderer>().material = mat;
				part.AddComponent<Collider>();
				// Six columns from x -1.25 to 1.25, with rows going down from y 2.5: spot 7 gives
				// (-0.75, 2.0, 0).
				part.transform.localPosition = new Vector3(-1.25f + 0.5f * (spot % 6), 2.5f - 0.5f * (spot / 6), 0);
				spot++;
			}
		}
		return root;
	}

	public void Run(string line) {
		string[] w = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		// n[i] holds word i+1 parsed with the invariant culture, so "1.5" parses and "1,5" fails.
		// numbers is false if any word fails, and a command whose check on it or on its word count
		// fails falls through to "unknown command".
		float[] n = new float[w.Length - 1];
		bool numbers = true;
		for (int i = 1; i < w.Length; i++) {
			numbers &= float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1]);
		}
		// The index is cut to an int, so "menu 3.7" clicks button 3; while the canvas is inactive
		// no click or frame happens.
		if (w[0] == "menu" && n.Length == 1 && numbers && n[0] >= 0 && n[0] <= 11) {
			if (canvas.activeSelf) {
				uiControl.ButtonClick((int)n[0]);
				Frame();
			} else {
				output.WriteLine("menu is hidden");
			}
		} else if (w[0] == "click" && n.Length == 2 && numbers) {
			Engine.SetClick(n[0], n[1]);
			Frame();
		} else if (w[0] == "type") {
			// Takes the raw line rather than the split words, so inner spaces survive: "type  a b"
			// gives " a b", and a bare "type" gives an empty string.
			string text = line.TrimStart();
			Engine.SetTyped(text.Length > 5 ? text.Substring(5) : "");
			Frame();
		} else if (w[0] == "tap" && n.Length == 2 && numbers) {
			Gesture(n[0], n[1], n[0], n[1], 0);
		} else if (w[0] == "drag" && n.Length == 4 && numbers) {
			Gesture(n[0], n[1], n[2], n[3], 10);
		} else if (w[0] == "drag2" && n.Length == 8 && numbers) {
			// Both start points come first, then both end points: finger 0 moves from (n0,n1) to
			// (n4,n5) and finger 1 from (n2,n3) to (n6,n7).
			Gesture(n[0], n[1], n[4], n[5], 10, n[2], n[3], n[6], n[7]);
		} else if (w[0] == "wait" && n.Length == 1 && numbers) {
			for (int i = 0; i < (int)n[0] && !Done; i++) Frame();
		} else if (w[0] == "show" && n.Length == 0) {
			Show();
		} else if (w[0] == "quit" && n.Length == 0) {
			Done = true;
		} else {
			output.WriteLine("unknown command: " + line);
		}
	}

	void Frame() {
		Engine.RunFrame();
		if (Engine.QuitRequested) Done = true;
	}

	// Fingers from their start to their end points (screen pixels from the top left): a Began
	// frame, the given number of Moved frames in equal steps, an Ended frame.
	void Gesture(float x1, float y1, float x2, float y2, int steps, params float[] second) {
		int fingers = second.Length == 0 ? 1 : 2;
		float[] from = { x1, y1, fingers > 1 ? second[0] : 0, fingers > 1 ? second[1] : 0 };
		float[] to = { x2, y2, fingers > 1 ? second[2] : 0, fingers > 1 ? second[3] : 0 };
		for (int s = 0; s <= steps + 1 && !Done; s++) {
			Touch[] touches = new Touch[fingers];
			for (int f = 0; f < fingers; f++) {
				// k goes from 0 on the Began frame to 1 on the last Moved frame and stays 1 on
				// Ended; with 10 steps, s = 4 gives 0.4. With 0 steps the Ended frame has k = 0,
				// which is the end point too, since a tap starts and ends at the same place.
				float k = Math.Min(s, steps) / (float)Math.Max(steps, 1);
				// Input y counts from the top; Screen.height - y turns it into Touch's bottom-up
				// y, so on an 800-pixel screen y 100 becomes 700.
				Vector2 a = new Vector2(from[2 * f], Screen.height - from[2 * f + 1]);
				Vector2 b = new Vector2(to[2 * f], Screen.height - to[2 * f + 1]);
				touches[f].fingerId = f;
				touches[f].position = a + (b - a) * k;
				touches[f].phase = s == 0 ? TouchPhase.Began : s > steps ? TouchPhase.Ended : TouchPhase.Moved;
				// Only Moved frames divide by steps, and they exist only when steps > 0, so a tap
				// never divides by zero; 100 pixels over 10 steps gives 10 per frame.
				touches[f].deltaPosition = touches[f].phase == TouchPhase.Moved ? (b - a) / steps : Vector2.zero;
			}
			Engine.SetTouches(touches);
			Frame();
		}
	}

	/// <summary>
	/// Rounds halves away from zero: 2.5 gives 3 and -2.5 gives -3.
	/// </summary>
	static string Px(float v) { return ((int)Math.Round(v, MidpointRounding.AwayFromZero)).ToString(CultureInfo.InvariantCulture); }

	/// <summary>
	/// Up to two decimals with trailing zeros dropped: 0.5 gives "0.5" and 3 gives "3". A small
	/// negative such as -0.001 may format as "-0", which is returned as "0".
	/// </summary>
	static string Num(float v) {
		string s = Math.Round(v, 2).ToString("0.##", CultureInfo.InvariantCulture);
		return s == "-0" ? "0" : s;
	}

	/// <summary>
	/// Prints three sections. screen lists each drawn control as its kind, its rect in whole pixels
	/// and its text with line breaks written as \n, plus a color only when not white. menu appears
	/// only while the canvas is active, and view gives the camera position and every active object
	/// with a renderer, with its material names.
	/// </summary>
	void Show() {
		output.WriteLine("screen");
		foreach (GUI.Control c in Engine.Drawn) {
			string color = c.color == Color.white ? "" : " (color " + Num(c.color.r) + "," + Num(c.color.g) + "," + Num(c.color.b) + ")";
			output.WriteLine("  " + c.kind + " " + Px(c.rect.x) + "," + Px(c.rect.y) + " " + Px(c.rect.width) + "x" + Px(c.rect.height) + " " + c.content.Replace("\n", "\\n") + color);
		}
		if (canvas.activeSelf) {
			output.WriteLine("menu");
			List<string> captions = new List<string>();
			for (int i = 1; i <= 12; i++) {
				captions.Add(canvas.transform.FindChild("but" + i).FindChild("Text").GetComponent<Text>().text);
			}
			output.WriteLine("  " + string.Join(" | ", captions));
			output.WriteLine("  title " + canvas.transform.FindChild("title").GetComponent<Text>().text);
			Sprite flag = canvas.transform.FindChild("flag").GetComponent<Image>().sprite;
			output.WriteLine("  flag " + (flag == null ? "" : flag.name));
		}
		output.WriteLine("view");
		Camera cam = Camera.main;
		Vector3 p = cam.transform.position;
		output.WriteLine("  camera " + Num(p.x) + "," + Num(p.y) + "," + Num(p.z));
		foreach (GameObject go in Engine.SceneObjects) {
			if (go.renderer == null || !go.activeInHierarchy) continue;
			Vector3 s = cam.WorldToScreenPoint(go.transform.position);
			List<string> mats = new List<string>();
			foreach (Material m in go.renderer.materials) mats.Add(m == null ? "none" : m.name);
			// Screen.height - s.y turns the projected y back into top-left pixels, the same
			// coordinates that tap and drag take.
			output.WriteLine("  " + go.name + " " + Px(s.x) + "," + Px(Screen.height - s.y) + " " + string.Join(",", mats));
		}
	}
}
