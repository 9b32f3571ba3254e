/*
 * Drives the program through Host with text commands, one test per job, and checks what those
 * commands print. Clicks, taps and drags are given in screen pixels, wait advances frames, and a
 * final show lists menu captions, buttons, boxes, labels, a camera line and each visible part with
 * its screen position and material. Start runs the program again on the same data folder, so
 * stored preferences and saved slots carry over within a test.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job in JOBS.md, run with its commands.
public class JobTests : HostTest {

	/// <summary>
	/// The twelve skeleton parts. Each must have a line, matched as the name plus a space so that a
	/// longer name starting the same way does not count.
	/// </summary>
	static readonly string[] bones = { "Frontal bone", "Parietal bone L", "Parietal bone R", "Mandible", "Sternum", "Humerus L",
		"Humerus R", "Radius L", "Ulna L", "Scaphoid L", "Femur L", "Femur R" };

	[Fact]
	public void Start_ShowsEnglishMenuFreeListsAndBanner() {
		Assert.Equal("banner shown", started.Trim());
		string s = Show();
		Assert.Contains("Skeleton | Muscles | Brain | Heart | Organs | Female | Male | Hand | 3D Anatomy | Ear | Languages | Exit", s);
		Assert.Contains("title 3D Bones and Organs", s);
		Assert.Contains("flag EN", s);
		// The free version has 6 muscle, 2 circulatory and 1 nervous file names;
		// ProContentOnlyWithProId expects 9, 5 and 2 once a ProID is stored.
		Assert.Equal(new[] { 6, 2, 1 }, new[] { App.musclefilenames.Length, App.circufilenames.Length, App.nervousfilenames.Length });
	}

	[Fact]
	public void SkeletonView_ShowsBonesAndSideButtons() {
		string s = Show("menu 0");
		Assert.DoesNotContain("menu\n", s);
		Assert.All(bones, b => Assert.NotNull(Line(s, b + " ")));
		Assert.Contains("Button 10,70 75x75 search", s);
		Assert.Contains("Button 635,370 75x75 trans", s);
	}

	[Fact]
	public void MuscleView_LoadsSixModelsWithGrowingBar() {
		// The loading bar starts 0 wide and reaches 310 after 30 waits; after 61 waits in all, six
		// muscle models hang under Muscular.
		Assert.Contains("Box 50,695 0x30", Show("menu 1"));
		Assert.Contains("Box 50,695 310x30", Show("wait 30"));
		string s = Show("wait 31");
		Assert.Equal(6, App.mGORoot.transform.FindChild("Muscular").Cast<Transform>().Count());
		Assert.Equal("Biceps Brachii L 415,418 Muscle", Line(s, "Biceps Brachii L"));
		Assert.Equal("Pectoralis Major R 637,529 Muscle", Line(s, "Pectoralis Major R"));
		Assert.Contains("Button 52,719 60x60 CheckedIcon", s);
	}

	[Fact]
	public void SceneViews_LoadTheirFilesSystemsGroupsAndTrans() {
		// view, then the parts that must show (with their material) and those that must not
		string[][] views = {
			new[] { "menu 2", "Frontal bone 637,86 Transparency", "Mandible 305,86 Bone", "Cerebrum", "Spinal cord", "!Sternum" },
			new[] { "menu 3", "Sternum 194,86 Transparency", "Heart", "Aorta", "!Cerebrum", "!Mandible" },
			new[] { "menu 4", "Sternum 194,86 Transparency", "Stomach", "Liver", "Lung L", "Trachea", "!Heart" },
			new[] { "menu 5", "Femur L 194,197 Bone", "Uterus", "Kidney L 194,751 Organ", "!Stomach", "!Prostate", "!Sternum" },
			new[] { "menu 6", "Femur R 83,197 Bone", "Prostate", "Kidney L 637,751 Organ", "!Uterus" },
			new[] { "menu 7", "Biceps Brachii L 412,431 Transparency", "Triceps Brachii L", "Radius L 517,222 Bone", "!Deltoid L", "!Prostate", "!Femur L" },
		};
		// Each view is opened after click 30 1110, the exit button back to the menu. A part marked
		// ! must have no line, matched with a trailing space, while the others match by line
		// start.
		foreach (string[] v in views) {
			string s = Show("click 30 1110", v[0], "wait 80");
			Assert.Null(Line(s, "Window"));
			foreach (string part in v.Skip(1)) {
				if (part.StartsWith("!")) Assert.Null(Line(s, part.Substring(1) + " "));
				else Assert.NotNull(Line(s, part));
			}
		}
		Assert.True(App.mGender);
		TextAsset heart = new TextAsset();
		heart.text = "SCENE_SETTING\r\n0\r\n180\r\n0\r\n0\r\n0\r\n-4.5\r\nEND\r\nSystemLoaded\r\nCirculatory\r\nEND\r\nTRANS\r\nEND\r\n";
		Engine.RegisterAsset("Files/Heart", heart);
		CultureInfo culture = CultureInfo.CurrentCulture;
		// The registered Files/Heart asset has -4.5 on its seventh line. Under German culture,
		// whose decimal separator is a comma, the camera line must still show -4.5. The finally
		// restores the culture for later tests.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try { Assert.Contains("camera 0,0,-4.5", Show("click 30 1110", "menu 3", "wait 25")); } finally { CultureInfo.CurrentCulture = culture; }
	}

	[Fact]
	public void EarView_HidesSkeletonShowsEar() {
		string s = Show("menu 9");
		Assert.Equal(new[] { "Malleus 637,307 Bone", "Incus 526,307 Bone", "Stapes 415,307 Bone" }, new[] { Line(s, "Malleus"), Line(s, "Incus"), Line(s, "Stapes") });
		Assert.Null(Line(s, "Frontal bone"));
	}

	[Fact]
	public void FullAppLink_OpensStoreAndShowsSkeleton() {
		string s = Show("menu 8");
		// The store link is printed first and the skeleton view then opens; after that, a menu
		// command only prints menu is hidden.
		Assert.StartsWith("open market://details?id=com.pelrolin.anatomy3d\n", s);
		Assert.NotNull(Line(s, "Femur R 83,197 Bone"));
		Assert.Equal("menu is hidden", Run("menu 0").Trim());
	}

	[Fact]
	public void MenuLanguageBox_ChangesCaptionsAndIsKept() {
		Assert.Contains("Box 0,0 720x1280 Choose your language", Show("menu 10"));
		string s = Show("click 80 200", "wait 1");
		Assert.Contains("squelette | muscle | cerveau | cœur | organes | féminin | mâle | main | Anatomie 3D | oreille | langues | sortie", s);
		Assert.Contains("flag FR", s);
		Start();
		Assert.Contains("flag FR", Show());
	}

	[Fact]
	public void Exit_QuitsOrAsksForRatingFirst() {
		Assert.Equal("quit", Run("menu 11").Trim());
		// With USECount stored as 4, the next run asks for a rating. 200 780 opens the lite store
		// page and quits, and the run after that quits without asking.
		PlayerPrefs.SetInt("USECount", 4);
		Start();
		string s = Show("menu 11");
		Assert.Contains("needs your support!", s);
		Assert.Equal("open market://details?id=com.pelrolin.anatomy3dlite\nquit", Run("click 200 780").Trim());
		Start();
		Assert.Equal("quit", Run("menu 11").Trim());
	}

	[Fact]
	public void TapSelectsPartWithNamesAndSecondTapDeselects() {
		// Tapping 526 86 selects Parietal bone L: the top bar shows its group, region and name,
		// and a second tap restores the Bone material.
		string s = Show("menu 0", "tap 526 86");
		Assert.Contains("Button 0,0 140x50 skull", s);
		Assert.Contains("Button 140,0 140x50 cranium", s);
		Assert.Contains("Button 280,0 440x50 Parietal bone L", s);
		Assert.Equal("Parietal bone L 526,86 Highlighted", Line(s, "Parietal bone L 5"));
		Assert.Equal("Parietal bone L 526,86 Bone", Line(Show("tap 526 86"), "Parietal bone L 5"));
		App.mLang = 3;
		Assert.Contains("Button 280,0 440x50 " + new BoneDataDE().namesDE[1], Show("tap 526 86"));
	}

	[Fact]
	public void GroupAndRegionButtonsSelectWholeGroup() {
		// In the brain view the skull is transparent. After tapping Mandible, the group button at
		// 70 20 selects the other skull parts too, as TransSelectMat, while Mandible stays
		// Highlighted.
		string s = Show("menu 2", "wait 20", "tap 305 86", "click 70 20");
		Assert.Equal("Frontal bone 637,86 TransSelectMat", Line(s, "Frontal bone"));
		Assert.Equal("Parietal bone R 415,86 TransSelectMat", Line(s, "Parietal bone R"));
		Assert.Equal("Mandible 305,86 Highlighted", Line(s, "Mandible"));
		// The region button at 200 20 adds Humerus R to Humerus L but leaves Radius L.
		s = Show("click 660 90", "tap 83 86", "click 200 20");
		Assert.Equal("Humerus L 83,86 Highlighted", Line(s, "Humerus L"));
		Assert.Equal("Humerus R 637,197 Highlighted", Line(s, "Humerus R"));
		Assert.Equal("Radius L 526,197 Bone", Line(s, "Radius L"));
	}

	[Fact]
	public void ResetShowFadeHide() {
		// The side buttons at x 660 are, from y 90 in steps of 100, reset, show, fade, hide and
		// sound. Reset also undoes the drag, and after a hide it brings the part back as Bone.
		Assert.Equal("Frontal bone 637,86 Bone", Line(Show("menu 0", "drag 360 300 460 300", "click 660 90"), "Frontal bone"));
		Assert.Null(Line(Show("tap 637 197", "click 660 390"), "Humerus R"));
		Assert.Equal("Humerus R 637,197 Highlighted", Line(Show("click 660 190"), "Humerus R"));
		Assert.Equal("Humerus R 637,197 TransSelectMat", Line(Show("click 660 290"), "Humerus R"));
		Assert.Equal("Humerus R 637,197 Transparency", Line(Show("tap 637 197"), "Humerus R"));
		string s = Show("tap 637 197", "click 660 390", "click 660 90");
		Assert.Equal("Humerus R 637,197 Bone", Line(s, "Humerus R"));
	}

	[Fact]
	public void SoundButtonPronouncesSelectedBone() {
		Assert.Equal("play Audio/Bones/humerus", Run("menu 0", "tap 637 197", "click 660 490").Trim());
	}

	[Fact]
	public void InformationBoxShowsDetailsAndKeepsFontSize() {
		Assert.Contains("Label 2,695 701x605 information is not available!", Show("menu 0", "click 30 390"));
		Assert.Equal("", Errors("wait 2"));
		string s = Show("tap 637 197");
		Assert.Contains("Label 40,640 640x50 Humerus", s);
		Assert.Contains("Label 2,695 701x605 " + new BoneData().details[4], s);
		// Two clicks on 30 660 leave a font zoom of 1.44 in the next run, and one click on 130 660
		// brings it to 1.2, which is also kept.
		Run("click 30 660", "click 30 660");
		Start();
		Assert.Equal(1.44f, App.mFontZoom, 3);
		Run("menu 0", "click 30 390", "click 130 660");
		Start();
		Assert.Equal(1.2f, App.mFontZoom, 3);
	}

	[Fact]
	public void SearchFindsPartsAndGoesToThem() {
		Run("menu 0", "click 30 90", "click 50 730");
		// Two letters find nothing; bice gives one row at y 767, made of a system prefix, the name
		// and a go to button.
		Assert.DoesNotContain("go to", Show("type bi"));
		string s = Show("type bice");
		Assert.Equal(new[] { "Label 102,767 670x55 M.", "Label 142,767 670x55 Biceps Brachii L", "Button 7,767 90x50 go to" },
			Lines(s).Where(l => l.Contains(",767 ")).ToArray());
		// Going to the result selects the muscle, fades everything else and moves the camera to
		// 0.25,0.85,-5 within 62 waits.
		s = Show("click 30 790", "wait 62");
		Assert.Contains("Button 280,0 440x50 Biceps Brachii L", s);
		Assert.Equal("Biceps Brachii L 360,607 Highlighted", Line(s, "Biceps Brachii L"));
		Assert.Equal("Biceps Brachii R 249,607 Transparency", Line(s, "Biceps Brachii R"));
		Assert.Equal("Frontal bone 582,274 Transparency", Line(s, "Frontal bone"));
		Assert.Contains("camera 0.25,0.85,-5", s);
		Start();
		// Starting a new search while the camera still moves keeps the selection already made.
		Run("menu 0", "click 30 90", "click 50 730", "type bice", "click 30 790", "wait 5", "click 50 730", "type tric");
		Assert.Contains("Button 280,0 440x50 Biceps Brachii L", Show("wait 60"));
		Start();
		Assert.Equal("", Errors("menu 0", "click 30 190", "click 80 810", "click 30 90", "wait 25"));
	}

	[Fact]
	public void SystemsBoxLoadsAndUnloads() {
		// 80 810 in the systems box loads the circulatory system within 21 waits, and clicking it
		// again unloads it.
		Assert.Contains("Box 50,695 0x30", Show("menu 0", "click 30 190", "click 80 810"));
		string s = Show("wait 21");
		Assert.Equal("Heart 415,529 Organ", Line(s, "Heart"));
		Assert.NotNull(Line(s, "Aorta"));
		Assert.Null(Line(Show("click 80 810"), "Heart"));
		s = Show("click 80 740", "click 30 290", "wait 70");
		Assert.NotNull(Line(s, "Biceps Brachii L"));
		Assert.Null(Line(s, "Box 50,685"));
	}

	[Fact]
	public void GenderSwapsUrogenitalModels() {
		Run("menu 6", "wait 35", "click 30 290");
		// In the male view, 270 770 swaps Prostate for Uterus and 70 770 swaps it back.
		string s = Show("click 270 770", "wait 45");
		Assert.NotNull(Line(s, "Uterus 305,751"));
		Assert.Null(Line(s, "Prostate"));
		Assert.NotNull(Line(Show("click 70 770", "wait 35"), "Prostate"));
	}

	[Fact]
	public void SaveAndLoadSlot() {
		Run("menu 3", "wait 25", "click 30 290", "click 50 850", "click 300 1000", "type heart view", "click 380 860");
		// Slot0 holds the model rotation 0,180,0, the camera position 0,0,-5, the loaded systems,
		// each system's shown parts and the transparent parts, with each block closed by END.
		Assert.Equal(new[] { "SCENE_SETTING", "0", "180", "0", "0", "0", "-5", "END", "SystemLoaded", "Circulatory", "END",
			"Skeletal", "Sternum", "END", "Circulatory", "Heart", "Aorta", "END", "TRANS", "Sternum", "END" },
			File.ReadAllLines(Path.Combine(dataDir, "Slot0")));
		Assert.Equal("heart view", File.ReadLines(Path.Combine(dataDir, "index.dat")).First());
		Start();
		Run("menu 0", "click 30 290");
		Assert.Contains("Button 12,834 230x50 heart view", Show("wait 1"));
		string s = Show("click 50 850", "click 380 920", "wait 25");
		Assert.Equal("Sternum 194,86 Transparency", Line(s, "Sternum"));
		Assert.NotNull(Line(s, "Heart "));
		Assert.Null(Line(s, "Frontal bone"));
	}

	[Fact]
	public void QuizAsksMarksAndLeaves() {
		string s = Show("menu 0", "click 30 490", "click 50 790", "click 250 790", "click 100 900", "wait 1");
		// The skull quiz asks for Frontal bone first, of three questions, and shows only the four
		// skull bones while it runs.
		Assert.Contains("Button 280,0 440x50 Frontal bone (color 1,0.92,0.02)", s);
		Assert.Contains("Box 270,1110 200x50 Quiz 1/3", s);
		Assert.Equal(4, Lines(s.Substring(s.IndexOf("view"))).Count(l => l.EndsWith(" Bone")));
		s = Show("tap 660 640", "click 200 1130", "wait 1");
		Assert.Contains("Box 270,1110 200x50 Correct", s);
		Assert.Contains("Button 160,1110 100x50 Next", s);
		// 500 1130 leaves the quiz, removing its box and showing all twelve bones.
		s = Show("click 500 1130", "wait 1");
		Assert.Null(Line(s, "Box 270,1110"));
		Assert.Equal(12, Lines(s.Substring(s.IndexOf("view"))).Count(l => l.EndsWith(" Bone")));
		Start();
		Assert.Equal("", Errors("menu 0", "click 30 190", "click 80 810", "click 30 490", "wait 25"));
	}

	[Fact]
	public void HelpPage() {
		string s = Show("menu 0", "click 660 1110");
		Assert.Contains("Label 12,690 700x45 Touch controls", s);
		Assert.Contains("Label 182,740 520x45 Tap: select a part", s);
	}

	[Fact]
	public void ViewLanguageChangesNamesAndTextsAndIsKept() {
		Run("menu 0", "click 660 990", "click 80 880");
		string s = Show("tap 526 86", "click 30 390");
		Assert.Contains("Button 280,0 440x50 " + new BoneDataES().namesES[1], s);
		Assert.Contains("Label 2,695 701x605 " + new BoneDataES().detailsES[1], s);
		Start();
		Assert.Contains("Button 635,970 75x75 spanish", Show("menu 0"));
	}

	[Fact]
	public void ExitButtonReturnsToMenu() {
		string s = Show("menu 9", "drag 360 300 460 300", "click 30 1110", "wait 1");
		Assert.Contains("flag EN", s);
		Assert.Null(Line(s, "Malleus"));
		Assert.Contains("camera 0,0,-5", s);
		Assert.Equal("Frontal bone 637,86 Bone", Line(Show("menu 0"), "Frontal bone"));
	}

	[Fact]
	public void GesturesRotateZoomAndPan() {
		// A 100-pixel drag turns the skeleton. Spreading two fingers from 120 to 320 apart moves
		// the camera from z -5 to -2.5, and closing them to 20 apart takes it to -10. Moving both
		// by 100 in x and -100 in y then pans it to -0.1,-0.1.
		Assert.Equal("Frontal bone 193,169 Bone", Line(Show("menu 0", "drag 360 300 460 300"), "Frontal bone"));
		Assert.Contains("camera 0,0,-2.5", Show("drag2 300 600 420 600 200 600 520 600"));
		Assert.Contains("camera 0,0,-10", Show("drag2 300 600 420 600 350 600 370 600"));
		Assert.Contains("camera -0.1,-0.1,-10", Show("drag2 300 600 420 600 400 500 520 500"));
	}

	[Fact]
	public void ProContentOnlyWithProId() {
		Assert.False(App.mProVersion);
		PlayerPrefs.SetInt("ProID", 1001);
		Start();
		Assert.Contains("title 3D Human Anatomy", Show());
		Assert.Equal(new[] { 9, 5, 2 }, new[] { App.musclefilenames.Length, App.circufilenames.Length, App.nervousfilenames.Length });
	}
}
