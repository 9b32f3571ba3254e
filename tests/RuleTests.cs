/*
 * Checks the single rules beneath the jobs: how Translate maps a part's name and system to a
 * language table entry, how touches choose and hold a gesture, how scene files and save slots load
 * and unload systems, and how quiz scoring, search and the rating prompt behave. Most tests drive
 * Host with the same commands as JobTests, while the Translate and TransformObject tests call
 * those classes directly.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches the jobs rest on.
public class TranslateTests : HostTest {

	/// <summary>
	/// Puts the part two levels below an object named for the system, as in the scene; the returned
	/// pair is the name, then the details.
	/// </summary>
	static string[] Name(string system, string name, int lang) {
		GameObject group = new GameObject("group");
		group.transform.parent = new GameObject(system).transform;
		GameObject part = new GameObject(name);
		part.transform.parent = group.transform;
		return new Translate().TranslateName(part, lang);
	}

	[Fact]
	public void NameMatchesExactlyBySideLetterOrBySubstring() {
		BoneDataFR bone = new BoneDataFR();
		OrganDataFR organ = new OrganDataFR();
		// In French, Sternum matches entry 3 exactly, Humerus L matches entry 4 despite its side
		// letter, and a bare Femur finds entry 8. The system name picks the bone or organ table,
		// and ear uses the organ one.
		Assert.Equal(new[] { bone.namesFR[3], bone.detailsFR[3] }, Name("Skeletal", "Sternum", 1));
		Assert.Equal(bone.namesFR[4], Name("Skeletal", "Humerus L", 1)[0]);
		Assert.Equal(bone.namesFR[8], Name("Skeletal", "Femur", 1)[0]);
		Assert.Equal(organ.namesFR[0], Name("Circulatory", "Heart", 1)[0]);
		Assert.Equal(organ.namesFR[7], Name("Respiratory", "Lung R", 1)[0]);
		Assert.Equal(organ.namesFR[11], Name("Urogenital", "Urinary bladder", 1)[0]);
		Assert.Equal(organ.namesFR[14], Name("ear", "Incus", 1)[0]);
		Assert.Equal(new MuscleDataFR().namesFR[4], Name("Muscular", "Biceps Brachii L", 1)[0]);
	}

	[Fact]
	public void MusclesHaveNoFallbackAndUnknownNamesStay() {
		// Pectoralis Major finds its entry, but with a word appended it does not, so muscles take
		// no substring match. An unmatched name comes back lower-cased with the not-available
		// text, and so does a name under the unknown system Anatomy.
		Assert.Equal(new MuscleDataFR().namesFR[6], Name("Muscular", "Pectoralis Major", 1)[0]);
		Assert.Equal(new[] { "pectoralis major muscle", "information is not available!" }, Name("Muscular", "Pectoralis Major muscle", 1));
		Assert.Equal(new[] { "tibia l", "information is not available!" }, Name("Skeletal", "Tibia L", 2));
		Assert.Equal("kidney", Name("Anatomy", "Kidney", 3)[0]);
	}

	[Fact]
	public void EachLanguageAndFrenchFallback() {
		// Language 2 reads the Spanish tables and 3 the German ones; language 0 and an
		// out-of-range 7 both give the French entry.
		Assert.Equal(new BoneDataES().namesES[0], Name("Skeletal", "Frontal bone", 2)[0]);
		Assert.Equal(new OrganDataDE().detailsDE[2], Name("Nervous", "Cerebrum", 3)[1]);
		Assert.Equal(new MuscleDataES().namesES[2], Name("Muscular", "Masseter L", 2)[0]);
		Assert.Equal(new BoneDataFR().namesFR[0], Name("Skeletal", "Frontal bone", 0)[0]);
		Assert.Equal(new OrganDataFR().namesFR[4], Name("Digestive", "Stomach", 7)[0]);
	}

	[Fact]
	public void QuizNamesFollowTheSameRules() {
		// The second argument picks the table: 0 for bones, 1 for muscles, 2 for organs. Side-less
		// names match, lower-case aorta still matches, and an unmatched name is returned unchanged
		// rather than lower-cased.
		Translate t = new Translate();
		Assert.Equal(new BoneDataDE().namesDE[4], t.TranslateQuizName("Humerus", 0, 3));
		Assert.Equal(new BoneDataES().namesES[8], t.TranslateQuizName("Femur", 0, 2));
		Assert.Equal(new MuscleDataFR().namesFR[4], t.TranslateQuizName("Biceps Brachii", 1, 1));
		Assert.Equal(new MuscleDataFR().namesFR[6], t.TranslateQuizName("Pectoralis Major", 1, 1));
		Assert.Equal(new OrganDataFR().namesFR[1], t.TranslateQuizName("aorta", 2, 0));
		Assert.Equal("Tibia", t.TranslateQuizName("Tibia", 0, 1));
	}
}

public class TouchTests : HostTest {

	/// <summary>
	/// Puts both fingers at height 600 in the same phase, the second with fingerId 1, and runs a
	/// single frame, so each call is one step of a gesture.
	/// </summary>
	void Fingers(TouchPhase phase, float ax, float bx) {
		Touch a = new Touch(), b = new Touch();
		a.phase = b.phase = phase;
		a.position = new Vector2(ax, 600);
		b.position = new Vector2(bx, 600);
		b.fingerId = 1;
		Engine.SetTouches(a, b);
		host.Run("wait 1");
	}

	[Fact]
	public void OneFingerTurnsOnlyPastTenPixels() {
		Run("menu 0");
		// A 10-pixel drag leaves the skeleton as it was; a 12-pixel drag turns it.
		Assert.Equal("Frontal bone 637,86 Bone", Line(Show("drag 360 300 370 300"), "Frontal bone"));
		Assert.Equal("Frontal bone 632,94 Bone", Line(Show("drag 360 300 372 300"), "Frontal bone"));
	}

	[Fact]
	public void PinchMovesAlongTheViewAndStopsPastItsLimit() {
		Run("menu 0");
		Assert.Contains("camera 0,0,-13.1", Show("drag2 40 600 680 600 340 600 380 600"));
		Assert.Contains("camera 0,0,-13.1", Show("drag2 40 600 680 600 340 600 380 600"));
	}

	[Fact]
	public void GestureModeHoldsUntilAFingerLifts() {
		Run("menu 0");
		// The fingers first move together by 10 a frame, which pans the camera to x -0.05. They
		// then spread to 500 apart, yet z stays -5 because the pan holds. After a finger lifts, a
		// new spread from 100 to 200 apart zooms to z -3.5 with x unchanged.
		Fingers(TouchPhase.Began, 300, 400);
		for (int i = 1; i <= 5; i++) Fingers(TouchPhase.Moved, 300 + 10 * i, 400 + 10 * i);
		for (int i = 1; i <= 5; i++) Fingers(TouchPhase.Moved, 350 - 40 * i, 450 + 40 * i);
		Assert.Contains("camera -0.05,0,-5", Show());
		Fingers(TouchPhase.Ended, 150, 650);
		Fingers(TouchPhase.Began, 300, 400);
		for (int i = 1; i <= 5; i++) Fingers(TouchPhase.Moved, 300 - 10 * i, 400 + 10 * i);
		Assert.Contains("camera -0.05,0,-3.5", Show());
	}

	[Fact]
	public void SavedTransformReadsBackTheSame() {
		TransformObject t = new TransformObject();
		GameObject model = new GameObject("model");
		t.SetTransformRotateAround(model.transform);
		t.SetRotation(30, 200, 10);
		Camera.main.transform.position = new Vector3(0.5f, -1, -7);
		string file = Path.Combine(dataDir, "transform");
		using (StreamWriter w = new StreamWriter(file)) t.SaveTransform(w);
		t.ResetAll();
		using (StreamReader r = new StreamReader(file)) {
			// Skips the first line before LoadTransform, as Slot0 has a header line before its six
			// numbers. ResetAll beforehand ensures the values come from the file.
			r.ReadLine();
			t.LoadTransform(r);
		}
		Vector3 e = model.transform.eulerAngles, p = Camera.main.transform.position;
		Assert.Equal(new[] { 30f, 200f, 10f, 0.5f, -1f, -7f }, new[] { e.x, e.y, e.z, p.x, p.y, p.z }.Select(v => (float)System.Math.Round(v, 3)));
	}
}

public class SceneFileTests : HostTest {

	[Fact]
	public void LoadedSystemsStayOthersUnloadAndUrogenitalReloads() {
		// Reopening the organs view keeps the systems already loaded without duplicating them. A
		// Heart file with no loaded systems then shows only Femur L, as Transparency, below the
		// camera line.
		Run("menu 4", "wait 80", "click 30 1110");
		string s = Show("menu 4");
		Assert.Null(Line(s, "Window"));
		Assert.Single(Lines(s), l => l.StartsWith("Stomach "));
		TextAsset empty = new TextAsset();
		empty.text = "SCENE_SETTING\r\n0\r\n180\r\n0\r\n0\r\n0\r\n-5\r\nEND\r\nSystemLoaded\r\nEND\r\nSkeletal\r\nFemur L\r\nEND\r\nTRANS\r\nFemur L\r\nEND\r\n";
		Engine.RegisterAsset("Files/Heart", empty);
		s = Show("click 30 1110", "menu 3");
		Assert.Equal(new[] { "Femur L 194,197 Transparency" }, Lines(s.Substring(s.IndexOf("camera"))).Skip(1).Where(l => l != "").ToArray());
		// Opening the male view twice gives a single Prostate; the female view then sets mGender
		// false and drops Prostate.
		s = Show("click 30 1110", "menu 6", "wait 35", "click 30 1110", "menu 6", "wait 35");
		Assert.Single(Lines(s), l => l.StartsWith("Prostate "));
		s = Show("click 30 1110", "menu 5", "wait 45");
		Assert.False(App.mGender);
		Assert.Null(Line(s, "Prostate"));
	}
}

public class SaveSlotTests : HostTest {

	[Fact]
	public void SaveAndLoadNeedASlotAndLoadUnloadsOtherSystems() {
		// Save and load with no slot chosen write nothing beyond prefs.txt. After the second slot
		// is chosen, the save names it slot1 in index.dat, and loading it unloads the heart again.
		Run("menu 0", "click 30 290", "click 380 860", "click 380 920");
		Assert.Equal(new[] { "prefs.txt" }, Directory.GetFiles(dataDir).Select(Path.GetFileName));
		Run("click 50 905", "click 380 860");
		Assert.Equal("slot1", File.ReadAllLines(Path.Combine(dataDir, "index.dat"))[1]);
		Assert.NotNull(Line(Show("click 30 190", "click 80 810", "wait 21"), "Heart "));
		string s = Show("click 30 290", "click 50 905", "click 380 920", "wait 1");
		Assert.Null(Line(s, "Heart"));
		Assert.NotNull(Line(s, "Femur R 83,197 Bone"));
	}
}

public class QuizTests : HostTest {

	// The skull quiz (Frontal bone, Parietal bone, Mandible), answered by the given taps.
	string Quiz(params string[] taps) {
		Start();
		Run("menu 0", "click 30 490", "click 50 790", "click 250 790", "click 100 900", "wait 1");
		foreach (string tap in taps) Run(tap, "click 200 1130", "click 200 1130");
		return Show("wait 1");
	}

	[Fact]
	public void ScoreBands() {
		// Taps at x 660, 478, 296 and 115 hit Frontal bone, Parietal bone L, Parietal bone R and
		// Mandible. Either parietal answers the Parietal question, so 3, 2 and 1 right answers
		// give the three bands.
		Assert.Contains("<color=#00ff00ff>Well done!</color> You scored 3 out of 3", Quiz("tap 660 640", "tap 478 640", "tap 115 640"));
		Assert.Contains("<color=#ffff00ff>Pass!</color> You scored 2 out of 3", Quiz("tap 660 640", "tap 296 640", "tap 478 640"));
		Assert.Contains("<color=#ff0000ff>Fail!</color> You scored 1 out of 3", Quiz("tap 115 640", "tap 660 640", "tap 115 640"));
	}

	[Fact]
	public void WrongAnswerIsRedAndTheRightOnesHighlighted() {
		Quiz("tap 660 640");
		string s = Show("tap 660 640", "click 200 1130", "wait 1");
		Assert.Contains("Box 270,1110 200x50 Wrong", s);
		Assert.Equal("Frontal bone 660,640 RedMat", Line(s, "Frontal bone"));
		Assert.Equal("Parietal bone L 478,640 Highlighted", Line(s, "Parietal bone L"));
		Assert.Equal("Parietal bone R 296,640 Highlighted", Line(s, "Parietal bone R"));
	}

	[Fact]
	public void StartNeedsARegion() {
		Run("menu 0", "click 30 190", "click 80 810", "wait 21");
		string s = Show("click 30 490", "click 50 790", "click 100 900", "wait 1");
		Assert.Contains("Label 40,640 640x50 Choose a quiz", s);
		Assert.NotNull(Line(s, "Heart "));
		Assert.DoesNotContain("Quiz 1/", s);
	}
}

public class SearchTests : HostTest {

	[Fact]
	public void ThreeLettersAndTheGendersNames() {
		Run("menu 0", "click 30 90", "click 50 730");
		// Search needs three letters, and kid finds both kidneys. Urogenital names follow the
		// gender: Uterus appears only after switching to female, and Prostate then not at all.
		Assert.DoesNotContain("U.", Show("type ki"));
		Assert.Equal(2, Lines(Show("type kid")).Count(l => l.EndsWith(" U.")));
		Assert.DoesNotContain("Uterus", Show("type ute"));
		Assert.Contains("Label 142,767 670x55 Uterus", Show("click 30 290", "click 270 770", "click 30 90", "wait 1"));
		Assert.DoesNotContain("go to", Show("type pro"));
	}
}

public class RatingTests : HostTest {

	[Fact]
	public void ExitCounterCyclesAndRatingIsAskedOnce() {
		// A count of 3 quits and the next run asks. The choice at 440 780 quits without storing
		// RATE. A count of 9 quits and resets to 0, and RATE 1 stops the question.
		PlayerPrefs.SetInt("USECount", 3);
		Start();
		Assert.Equal("quit", Run("menu 11").Trim());
		Start();
		Assert.Contains("needs your support!", Show("menu 11"));
		Assert.Equal("quit", Run("click 440 780").Trim());
		Assert.Equal(0, PlayerPrefs.GetInt("RATE", 0));
		PlayerPrefs.SetInt("USECount", 9);
		Start();
		Assert.Equal("quit", Run("menu 11").Trim());
		Assert.Equal(0, PlayerPrefs.GetInt("USECount", -1));
		PlayerPrefs.SetInt("USECount", 5);
		PlayerPrefs.SetInt("RATE", 1);
		Start();
		Assert.Equal("quit", Run("menu 11").Trim());
	}
}
