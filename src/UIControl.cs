/*
 * Runs the main menu of a Unity anatomy viewer. Menu buttons call ButtonClick, which switches
 * views at once, opens the language or exit boxes that OnGUI draws, or starts a scene load through
 * the shared AppRoot. For a scene, CheckLoadSystems reads a text resource and queues the body
 * systems it needs in approot.LoadSystemIDs, unloading the others. Update then polls each frame
 * until that queue is empty and calls LoadData to apply the scene's rotation, camera, visible
 * objects and transparent objects. Language, exit count and rating status persist in PlayerPrefs,
 * and Update relabels the buttons and flag image every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Globalization;

public class UIControl : MonoBehaviour {

	/// <summary>
	/// MenuCanvas is hidden while a view or the language box is shown, and a language pick shows it
	/// again.
	/// </summary>
	public GameObject MenuCanvas;
	public GameObject anatomyObjs;
	public GameObject mainUI;

	/// <summary>
	/// Fetched from mainUI in Start; every load, unload, language and box flag here goes through
	/// it, so Start must run before any ButtonClick.
	/// </summary>
	AppRoot approot;
	/// <summary>
	/// Pending scene id, set by ButtonClick and consumed by Update, where -1 means nothing is
	/// pending. Ids 2 to 7 wait for approot.LoadSystemIDs to empty, then load the matching Files/
	/// resource and reset to -1.
	/// </summary>
	private int LoadId = -1;
	/// <summary>
	/// Set only by the exit button when the rating prompt applies; OnGUI draws the prompt until
	/// either choice quits.
	/// </summary>
	private bool mShowQuitBox;
	private bool mshowLangBox;
	/// <summary>
	/// Exit counter stored under USECount; after each increment it runs 1..9 and wraps to 0 on the
	/// next exit, and only values 5..9 can show the rating prompt.
	/// </summary>
	private int UseCount;
	/// <summary>
	/// Becomes 1 in PlayerPrefs (key RATE) once the user accepts the prompt, which stops it on
	/// later runs; this field is read only in Start.
	/// </summary>
	private int RateStatus;
	private Texture2D mYESIcon;
	private Texture2D mNOIcon;
	/// <summary>
	/// Flat grey background shared by both OnGUI boxes.
	/// </summary>
	private Texture2D texBack;
	private Texture2D mUnCheckedIcon; 
	private Texture2D mCheckedIcon; 
	private Texture2D mEnglishIcon; 
	private Texture2D mFrenchIcon; 
	private Texture2D mSpanishIcon; 
	private Texture2D mGermanIcon;

	/// <summary>
	/// The sprite on this image is switched every frame in Update to match approot.mLang (0
	/// English, 1 French, 2 Spanish, 3 German).
	/// </summary>
	public GameObject image11;
	public Sprite ENsprite;
	public Sprite FRsprite;
	public Sprite ESsprite;
	public Sprite DEsprite;
	
	/// <summary>
	/// Start caches the Text of each button's child named Text into txt1..txt12, which SetIconText
	/// relabels.
	/// </summary>
	public GameObject but1;
	public GameObject but2;
	public GameObject but3;
	public GameObject but4;
	public GameObject but5;
	public GameObject but6;
	public GameObject but7;
	public GameObject but8;
	public GameObject but9;
	public GameObject but10;
	public GameObject but11;
	public GameObject but12;
	public GameObject titleText;

	private Text txt1;
	private Text txt2;
	private Text txt3;
	private Text txt4;
	private Text txt5;
	private Text txt6;
	private Text txt7;
	private Text txt8;
	private Text txt9;
	private Text txt10;
	private Text txt11;
	private Text txt12;
	private Text title;

	// Use this for initialization
	void Start () {
		// Every but field must have a child called Text, or the lookups below throw.
		approot = mainUI.GetComponent<AppRoot> ();
		// A default of 0 for both keys means a first run has never exited and never rated.
		UseCount = PlayerPrefs.GetInt ("USECount", 0);
		RateStatus = PlayerPrefs.GetInt ("RATE", 0);
		mYESIcon = Resources.Load("yes", typeof(Texture2D)) as Texture2D;
		mNOIcon = Resources.Load("no", typeof(Texture2D)) as Texture2D;
		
		// A 1x1 texture is stretched by GUI.Box into a flat fill; Apply uploads the pixel set on
		// the next line.
		texBack = new Texture2D (1, 1);
		texBack.SetPixel (0, 0, Color.grey);	texBack.Apply ();
		mUnCheckedIcon = Resources.Load("unCheckedIcon", typeof(Texture2D)) as Texture2D;
		mCheckedIcon = Resources.Load("CheckedIcon", typeof(Texture2D)) as Texture2D;
		mEnglishIcon = Resources.Load("english", typeof(Texture2D)) as Texture2D;
		mFrenchIcon = Resources.Load("french", typeof(Texture2D)) as Texture2D;
		mSpanishIcon = Resources.Load("spanish", typeof(Texture2D)) as Texture2D;
		mGermanIcon = Resources.Load("german", typeof(Texture2D)) as Texture2D;
		
		txt1 = but1.transform.FindChild ("Text").GetComponent<Text>();
		txt2 = but2.transform.FindChild ("Text").GetComponent<Text>();
		txt3 = but3.transform.FindChild ("Text").GetComponent<Text>();
		txt4 = but4.transform.FindChild ("Text").GetComponent<Text>();
		txt5 = but5.transform.FindChild ("Text").GetComponent<Text>();
		txt6 = but6.transform.FindChild ("Text").GetComponent<Text>();
		txt7 = but7.transform.FindChild ("Text").GetComponent<Text>();
		txt8 = but8.transform.FindChild ("Text").GetComponent<Text>();
		txt9 = but9.transform.FindChild ("Text").GetComponent<Text>();
		txt10 = but10.transform.FindChild ("Text").GetComponent<Text>();
		txt11 = but11.transform.FindChild ("Text").GetComponent<Text>();
		txt12 = but12.transform.FindChild ("Text").GetComponent<Text>();
		title = titleText.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// The muscle view (id 1) only clears Loading once approot.mLoadIndex returns to -1. It
		// leaves LoadId at 1 and never calls LoadData.
		if (LoadId == 1 && approot.mLoadIndex == -1) {
			approot.Loading = false;
		}
		// Scene loads wait until every system queued by CheckLoadSystems has left LoadSystemIDs,
		// so LoadData can find the scene's objects under mGORoot. LoadId is reset so each load
		// runs once.
		if (LoadId == 2 && approot.LoadSystemIDs.Count == 0) {
			LoadData ("Files/Brain", LoadId);
			LoadId = -1;
			approot.Loading = false;
			approot.mShowBox = false;
		}
		if (LoadId == 3 && approot.LoadSystemIDs.Count == 0) {
			LoadData ("Files/Heart", LoadId);
			LoadId = -1;
			approot.Loading = false;
			approot.mShowBox = false;
		}
		if (LoadId == 4 && approot.LoadSystemIDs.Count == 0) {
			LoadData ("Files/Organs", LoadId);
			LoadId = -1;
			approot.Loading = false;
			approot.mShowBox = false;
		}
		if (LoadId == 5 && approot.LoadSystemIDs.Count == 0) {
			LoadData ("Files/Female", LoadId);
			LoadId = -1;
			approot.Loading = false;
			approot.mShowBox = false;
		}
		if (LoadId == 6 && approot.LoadSystemIDs.Count == 0) {
			LoadData ("Files/Male", LoadId);
			LoadId = -1;
			approot.Loading = false;
			approot.mShowBox = false;
		}
		if (LoadId == 7 && approot.LoadSystemIDs.Count == 0) {
			LoadData ("Files/Hand", LoadId);
			LoadId = -1;
			approot.Loading = false;
			approot.mShowBox = false;
		}
		if (LoadId == 8) {
			LoadId = -1;
			approot.mShowBox = false;
		}
		// Runs every frame, whether or not a load is pending; an mLang outside 0..3 keeps the
		// previous sprite.
		Image imgT = image11.GetComponent<Image> ();
		if (approot.mLang == 0) {
			imgT.sprite = ENsprite;
		}
		if (approot.mLang == 1) {
			imgT.sprite = FRsprite;
		}
		if (approot.mLang == 2) {
			imgT.sprite = ESsprite;
		}
		if (approot.mLang == 3) {
			imgT.sprite = DEsprite;
		}
		// Labels are rewritten every frame, so a language picked in OnGUI shows on the next frame
		// with no explicit refresh.
		SetIconText ();
		if (approot.mProVersion) {
			title.text = "3D Human Anatomy";
		} else {
			title.text = "3D Bones and Organs";
		}
		
	}

	/// <summary>
	/// Immediate-mode GUI for two modal boxes: the exit rating prompt and the full-screen language
	/// chooser. Each is drawn only while its flag is set and closes when a button clears the flag.
	/// </summary>
	public void OnGUI()
	{
		GUIStyle boxStyle;
		
		if (mShowQuitBox) {
			int height, width,w;
			boxStyle = new GUIStyle(GUI.skin.box);
			// Size tier by the larger screen side: above 2000 px, above 1400, above 850, else
			// smallest. height is the button width, w the button height and vertical unit, width
			// the side margin. At 1920x1080 the second tier gives w=80, so the box runs from y=220
			// with height 640 and x from 200 to 1720, and both buttons sit at y=700.
			if (Screen.width > 2000 || Screen.height > 2000) {
				boxStyle.fontSize = 55;
				height = 300;
				w = 100;
				width = 300;
			} else if (Screen.width > 1400 || Screen.height > 1400) {
				boxStyle.fontSize = 45;
				height = 200;
				w = 80;
				width = 200;
			} else if (Screen.width > 850 || Screen.height > 850) {//1366x768
				boxStyle.fontSize = 35;
				height = 160;
				w = 60;
				width = 80;
			} else {
				boxStyle.fontSize = 25;
				height = 100;
				w = 40;
				width = 40;
			}
			boxStyle.normal.textColor = Color.white;
			boxStyle.alignment = TextAnchor.UpperCenter;
			boxStyle.wordWrap = true;
			boxStyle.richText = true;
			
			// This sets the background on the shared skin's box style, so other GUI.Box calls that
			// use the default skin also get it.
			GUI.skin.box.normal.background = texBack;
			GUI.Box (new Rect (width, Screen.height / 2 - w * 4, Screen.width - 2 * width, w * 8),"3D Human Anatomy app needs your support!\nCould you give us a kind review and rating?",boxStyle);
			
			// Yes stores RATE=1, opens the market URL and quits. No quits without storing
			// anything, so the prompt can return on a later exit.
			if (GUI.Button(new Rect(Screen.width/2-height-w,Screen.height / 2+w*2,height,w),mYESIcon,"label"))
			{
				PlayerPrefs.SetInt ("RATE", 1);
				mShowQuitBox = false;
				Application.OpenURL("market://details?id=com.pelrolin.anatomy3dlite");
				Application.Quit();
			}
			if (GUI.Button(new Rect(Screen.width/2+w,Screen.height / 2+w*2,height,w),mNOIcon,"label"))
			{
				mShowQuitBox = false;
				Application.Quit();
			}
		}
		
		if (mshowLangBox) {
			
			GUIStyle btnStyle;
			GUIStyle titleStyle;
			Texture2D ltxt;
			// top is the first row's y, x is the square icon size and y the extra gap between
			// rows, so row k sits at top + k*(x+y). Both are overwritten by the tier table below
			// before use.
			int top = 100;
			int x = 100;
			int y = 70;
			btnStyle = new GUIStyle(GUI.skin.label);
			btnStyle.alignment = TextAnchor.MiddleLeft;
			btnStyle.fontSize = 30;
			boxStyle = new GUIStyle(GUI.skin.box);
			int hgt, wd, wdt;
			if (Screen.width > 2000 || Screen.height > 2000) {
				boxStyle.fontSize = 55;
				hgt = 300;
				wdt = 100;
				wd = 300;				
			} else 	if (Screen.width > 1400 || Screen.height > 1400) {
				boxStyle.fontSize = 45;
				hgt = 200;
				wdt = 80;
				wd = 200;
			} else if (Screen.width > 850 || Screen.height > 850) {//1366x768
				boxStyle.fontSize = 35;
				hgt = 160;
				wdt = 60;
				wd = 80;
			} else {
				boxStyle.fontSize = 25;
				hgt = 100;
				wdt = 40;
				wd = 40;
			}
			boxStyle.normal.textColor = Color.white;
			boxStyle.alignment = TextAnchor.UpperCenter;
			boxStyle.wordWrap = true;
			boxStyle.richText = true;
			
			GUI.skin.box.normal.background = texBack;
			// Covers the whole screen; ButtonClick(10) has already hidden MenuCanvas, and a pick
			// restores it.
			GUI.Box (new Rect (0,0, Screen.width, Screen.height),"Choose your language",boxStyle);
			titleStyle = new GUIStyle(GUI.skin.label);
			titleStyle.alignment = TextAnchor.MiddleLeft;
			titleStyle.normal.textColor = Color.green;
			titleStyle.fontSize = 25;
			// Icon size and row gap by screen tier. Above 1400 px, x=100 and y=20 put the rows at
			// 100, 220, 340 and 460; below that, x=60 and y=10 give 100, 170, 240 and 310.
			if (Screen.width > 1400 || Screen.height > 1400) {
				x = 100;
				btnStyle.fontSize = 50;
				y = 20;//left distance
				titleStyle.fontSize = 40;
			} else if (Screen.width > 850 || Screen.height > 850) {
				x = 60;
				btnStyle.fontSize = 35;
				y = 10;
				titleStyle.fontSize = 25;
			} else {
				x = 60;
				btnStyle.fontSize = 30;
				y = 10;
				titleStyle.fontSize = 25;
			}
			// Each language row has a check icon, checked when it matches the current mLang, and a
			// flag icon. Either one sets mLang, saves it under LANGUAGE, restores the menu and
			// closes the box.
			if (approot.mLang == 0) {
				ltxt = mCheckedIcon;
			} else {
				ltxt = mUnCheckedIcon;
			}
			if (GUI.Button (new Rect (50, top, x, x), ltxt, "label")) {// ENGLISH
				approot.mLang = 0;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			if (GUI.Button (new Rect (50 + x, top, x, x), mEnglishIcon, "label")) {
				
				approot.mLang = 0;// database english
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			// A label offset by y/2 with height x-y is centred on the icon row: its middle is at
			// top + x/2, the same as the x-sized icon.
			GUI.Label (new Rect (50 + x * 2, top + y / 2, 400, x - y), "English", btnStyle);
			if (approot.mLang == 1) {
				ltxt = mCheckedIcon;
			} else {
				ltxt = mUnCheckedIcon;
			}
			if (GUI.Button (new Rect (50 , top + y + x , x, x), ltxt, "label")) {
				
				approot.mLang = 1;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			if (GUI.Button (new Rect (50 + x, top + y + x, x, x), mFrenchIcon, "label")) {
				
				approot.mLang = 1;// database french
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			GUI.Label (new Rect (50 + x * 2, top + y + y / 2 + x, 400, x - y), "French", btnStyle);
			if (approot.mLang == 2) {
				ltxt = mCheckedIcon;
			} else {
				ltxt = mUnCheckedIcon;
			}
			
			if (GUI.Button (new Rect (50 , top + y * 2 + x * 2 , x, x), ltxt, "label")) {
				
				approot.mLang = 2;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			if (GUI.Button (new Rect (50 + x, top + y * 2 + x * 2, x, x), mSpanishIcon, "label")) {
				
				approot.mLang = 2;// database spanish
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			GUI.Label (new Rect (50 + x * 2, top + y * 2 + y / 2 + x * 2, 400, x - y), "Spanish", btnStyle);
			if (approot.mLang == 3) {
				ltxt = mCheckedIcon;
			} else {
				ltxt = mUnCheckedIcon;
			}
			
			if (GUI.Button (new Rect (50, top + y * 3 + x * 3, x, x), ltxt, "label")) {
				
				approot.mLang = 3;
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			if (GUI.Button (new Rect (50 + x, top + y * 3 + x * 3, x, x), mGermanIcon, "label")) {
				
				approot.mLang = 3;// database german
				PlayerPrefs.SetInt ("LANGUAGE", approot.mLang);
				MenuCanvas.SetActive(true);
				mshowLangBox = false;
			}
			GUI.Label (new Rect (50 + x * 2, top + y * 3 + y / 2 + x * 3, 400, x - y), "German", btnStyle);
		}
	}
	/// <summary>
	/// Handles menu button ids 0..11: skeleton, muscle, brain, heart, organs, female, male, hand,
	/// pro link, ear, language and exit. Every id except 10 and 11 first hides the menu and shows
	/// the main view.
	/// </summary>
	public void ButtonClick( int id )
	{
		if (id != 10 && id != 11) {
			MenuCanvas.SetActive (false);
			mainUI.SetActive (true);
		}

		// The loading box is shown for views that load something; skeleton, store link, ear,
		// language and exit skip it.
		if (id != 0 && id != 8&&id!=9&&id!=10&&id!=11)	approot.mShowBox = true;
		
		if (id == 0) {  //Skeletal System View
			SetSkeletonSystems();
		}
		else if (id == 1) {  //Muscle System View
			// SetSkeletonSystems has just cleared mMuscleSystemLoad, so this block always starts
			// muscle loading. It sets mLoadIndex to 0 and mMaxIndex to the muscle file count
			// instead of reading a scene file.
			SetSkeletonSystems();
			approot.mInfoMode = 1;
			if(!approot.mMuscleSystemLoad)
			{
				approot.mLoadIndex = 0;
				approot.whichSystem = 1;
				approot.mMaxIndex = approot.musclefilenames.Length;
				approot.mMuscleSystemLoad = true;
			}
			LoadId = 1;
			approot.Loading = true;
		} 
		else if (id == 2) {  //Brain System View
			approot.mInfoMode = 2;
			
			// CheckLoadSystems queues the systems the scene needs and unloads the others; LoadId
			// then tells Update which scene file to apply once the queue empties.
			CheckLoadSystems("Files/Brain");
			LoadId = 2;
			approot.Loading = true;
		}
		else if (id == 3) {  //Heart System View
			approot.mInfoMode = 2;
			CheckLoadSystems("Files/Heart");
			LoadId = 3;
			approot.Loading = true;
		} 
		else if (id == 4) {  //Organs System View
			approot.mInfoMode = 2;
			CheckLoadSystems("Files/Organs");
			LoadId = 4;
			approot.Loading = true;
		} 
		else if (id == 5) {  //Female System View
			approot.mInfoMode = 2;
			CheckLoadSystems("Files/Female");
			LoadId = 5;
			approot.Loading = true;
		} 
		else if (id == 6) {  //Male System View
			approot.mInfoMode = 2;
			CheckLoadSystems("Files/Male");
			LoadId = 6;
			approot.Loading = true;
		}
		else if (id == 7) {  //Hand System View
			approot.mInfoMode = 2;
			
			CheckLoadSystems("Files/Hand");
			LoadId = 7;
			approot.Loading = true;
		} 
		else if (id == 8) {  //3D Anatomy pro
			
			// Opens the market URL and returns the view to the skeleton alone, with no loading
			// box.
			Application.OpenURL("market://details?id=com.pelrolin.anatomy3d");
			SetSkeletonSystems();
		}
		else if (id == 9) {  
			// The ear view needs no scene file. Update has no branch for LoadId 9, so the value
			// stays until another button changes it.
			SetEarSystem();
			LoadId = 9;
		}
		else if (id == 10) {  
			mshowLangBox = true;
			MenuCanvas.SetActive (false);	
			LoadId = 10;
		} 
		else if (id == 11) {  
			// From 4 this exit makes 5, which shows the rating prompt if RATE is still 0 instead
			// of quitting; from 9 it wraps to 0 and quits at once.
			UseCount ++;
			if(UseCount > 9)
			{
				UseCount = 0;
			}
			PlayerPrefs.SetInt("USECount", UseCount);
			if(RateStatus == 0 && UseCount > 4 )
			{
				mShowQuitBox = true;
			}
			else {
				Application.Quit();
			}
		} else  {

		}
	}
	/// <summary>
	/// Clears all loaded systems, then hides mGORoot's Skeletal child and shows its ear child; both
	/// children must exist.
	/// </summary>
	private void SetEarSystem()
	{
		SetSkeletonSystems ();
		GameObject go = approot.mGORoot.transform.FindChild("Skeletal").gameObject;
		go.SetActive (false);
		go = approot.mGORoot.transform.FindChild("ear").gameObject;
		go.SetActive (true);
	}
	/// <summary>
	/// Reads a scene file's SystemLoaded list and matches it against AppRoot's loaded flags. Listed
	/// systems that are not loaded are queued in LoadSystemIDs, unlisted ones are unloaded, and the
	/// first queued system gets its flag and mMaxIndex so loading can start at index 0. Lines must
	/// be split by CRLF. A first line other than SCENE_SETTING, or a missing SystemLoaded header,
	/// returns early.
	/// </summary>
	private void CheckLoadSystems(string filename)
	{
		int i,j,k=0;
		int index;
		bool eqFound = false;
		// Holds every listed system id (1 muscular, 2 circulatory, 3 digestive, 4 nervous, 6
		// respiratory), whether loaded or not; the unload passes below keep only these.
		List<int> eqById = null;
		string[] csvdata = null;
		TextAsset data;
		data = Resources.Load (filename) as TextAsset;
		string textdata = data.text;
		
		string[] stringSeparators = new string[] { "\r\n" };
		csvdata = textdata.Split(stringSeparators, System.StringSplitOptions.None);
		// Cleared before any early return, so a malformed file leaves nothing queued and Update
		// stops waiting on the next frame.
		approot.LoadSystemIDs.Clear ();
		eqById = new List<int>();
		
		index = 0;
		if (csvdata [index] != "SCENE_SETTING") {
			return;
		}
		
		// Skips the scene-settings block up to its END; the SystemLoaded header must be the very
		// next line.
		while (true) {
			index++;
			if (csvdata [index]  == "END") {
				break;
			}
		}
		index++;
		if (csvdata [index] != "SystemLoaded") {
			return;
		}
		k =0;
		while (true) {
			index++;
			if (csvdata [index] == "END") {
				break;
			}
			if (csvdata [index] == "Muscular") {
				eqById.Add(1);
				if(!approot.mMuscleSystemLoad)
				{
					approot.LoadSystemIDs.Add(1);
				}
				else
				{
					k++;
				}
			}
			if (csvdata [index] == "Circulatory") {
				eqById.Add(2);
				if(!approot.mCirSystemLoad)
				{
					approot.LoadSystemIDs.Add(2);
				}
				else
				{
					k++;
				}
			}
			if (csvdata [index] == "Digestive") {
				eqById.Add(3);
				if(!approot.mDigSystemLoad)
				{
					approot.LoadSystemIDs.Add(3);
				}
				else
				{
					k++;
				}
			}
			if (csvdata [index] == "Nervous") {
				eqById.Add(4);
				if(!approot.mNevSystemLoad)
				{
					approot.LoadSystemIDs.Add(4);
				}
				else
				{
					k++;
				}
			}
			if (csvdata [index] == "Respiratory") {
				eqById.Add(6);
				if(!approot.mResSystemLoad)
				{
					approot.LoadSystemIDs.Add(6);
				}
				else 
				{
					k++;
				}
			}
			// The line after Urogenital names the gender, Male or Female, which sets mGender. A
			// loaded urogenital system is unloaded first, so 7 is queued even when it was already
			// loaded.
			if (csvdata [index] == "Urogenital") {
				index ++;
				string cv = csvdata[index];
				if(cv == "Male")
				{
					approot.mGender = true;
				}
				if(cv == "Female")
				{
					approot.mGender =false;
				}
				if(approot.mUroSystemLoad )
				{
					// whichSystem is set to the id of the system whose flag is cleared just after,
					// before each unload call.
					approot.whichSystem = 7;										//unload previous loaded system
					approot.ClearTransObj("Urogenital");
					approot.UnLoadObjects();
					approot.mUroSystemLoad = false;
				}
				approot.LoadSystemIDs.Add(7);
			}
		}
		// Nothing new to queue. If the file lists no systems, every loaded system is unloaded;
		// otherwise all listed systems are already loaded and only unlisted ones are unloaded. No
		// loading starts in either case, so Update applies the scene on its next frame.
		if (approot.LoadSystemIDs.Count == 0) {
			if(eqById.Count == 0 )
			{
				if(approot.mMuscleSystemLoad)
				{
					approot.whichSystem =1;										//unload previous loaded system
					approot.UnLoadMuscleObjects();
					approot.mMuscleSystemLoad =false;
				}
				if(approot.mCirSystemLoad)
				{
					approot.whichSystem =2;										//unload previous loaded system
					approot.ClearTransObj("Circulatory");
					approot.UnLoadObjects();
					approot.mCirSystemLoad = false;
				}
				if(approot.mDigSystemLoad)
				{
					approot.whichSystem =3;										//unload previous loaded system
					approot.ClearTransObj("Digestive");
					approot.UnLoadObjects();
					approot.mDigSystemLoad = false;
				}
				if(approot.mNevSystemLoad)
				{
					approot.whichSystem =4;										//unload previous loaded system
					approot.ClearTransObj("Nervous");
					approot.UnLoadObjects();
					approot.mNevSystemLoad = false;
				}
				if(approot.mResSystemLoad)
				{
					approot.whichSystem =6;										//unload previous loaded system
					approot.ClearTransObj("Respiratory");
					approot.UnLoadObjects();
					approot.mResSystemLoad = false;
				}
				if(approot.mUroSystemLoad )
				{
					approot.whichSystem = 7;										//unload previous loaded system
					approot.ClearTransObj("Urogenital");
					approot.UnLoadObjects();
					approot.mUroSystemLoad = false;
				}
			}
			else
			{
				// Visits ids 1..7, skipping 5, which is not a system id here; whichSystem holds
				// each id during its checks and unload calls.
				for (i =1;i<8;i++) {
					if(i==5)
						continue;
					approot.whichSystem =i;
					eqFound =false;
					for (j=0; j<eqById.Count; j++) {
						if (approot.whichSystem == eqById [j]) {
							eqFound =true;
							break;
						}
					}
					if(!eqFound)			//unload system which is not equal to new loaded system
					{
						if(approot.whichSystem ==1)
						{
							approot.UnLoadMuscleObjects();
							approot.mMuscleSystemLoad =false;
						}
						if(approot.whichSystem ==2)
						{
							approot.ClearTransObj("Circulatory");
							approot.UnLoadObjects();
							approot.mCirSystemLoad = false;
						}
						if(approot.whichSystem ==3)
						{
							approot.ClearTransObj("Digestive");
							approot.UnLoadObjects();
							approot.mDigSystemLoad = false;
						}
						if(approot.whichSystem ==4)
						{
							approot.ClearTransObj("Nervous");
							approot.UnLoadObjects();
							approot.mNevSystemLoad = false;
						}
						if(approot.whichSystem ==6)
						{
							approot.ClearTransObj("Respiratory");
							approot.UnLoadObjects();
							approot.mResSystemLoad = false;
						}
						if(approot.whichSystem == 7 )
						{
							approot.ClearTransObj("Urogenital");
							approot.UnLoadObjects();
							approot.mUroSystemLoad = false;
						}
					}
				}
			}
			return;
		}
		
		// Same unload pass, run before the new loading starts, so systems missing from the list
		// lose their loaded flags.
		for (i =1;i<8;i++) {
			if(i==5)
					continue;
			approot.whichSystem =i;
			eqFound =false;
			for (j=0; j<eqById.Count; j++) {
				if (approot.whichSystem == eqById [j]) {
					eqFound =true;
					break;
				}
			}
			if(!eqFound)			//unload system which is not equal to new loaded system
			{
				if(approot.whichSystem ==1)
				{
					approot.UnLoadMuscleObjects();
					approot.mMuscleSystemLoad =false;
				}
				if(approot.whichSystem ==2)
				{
					approot.ClearTransObj("Circulatory");
					approot.UnLoadObjects();
					approot.mCirSystemLoad = false;
				}
				if(approot.whichSystem ==3)
				{
					approot.ClearTransObj("Digestive");
					approot.UnLoadObjects();
					approot.mDigSystemLoad = false;
				}
				if(approot.whichSystem ==4)
				{
					approot.ClearTransObj("Nervous");
					approot.UnLoadObjects();
					approot.mNevSystemLoad = false;
				}
				if(approot.whichSystem ==6)
				{
					approot.ClearTransObj("Respiratory");
					approot.UnLoadObjects();
					approot.mResSystemLoad =false;
				}
				if(approot.whichSystem ==7)
				{
					approot.ClearTransObj("Urogenital");
					approot.UnLoadObjects();
					approot.mUroSystemLoad =false;
				}
			}
		}
		
		// Only the first queued id is started here: it gets its loaded flag and mMaxIndex from its
		// filename array, with 7 picking the male or female array by mGender. The other ids stay
		// in LoadSystemIDs.
		approot.mLoadIndex = 0;
		approot.whichSystem = approot.LoadSystemIDs [0];										//select first system
		
		if (approot.LoadSystemIDs [0] == 1) {
			approot.mMuscleSystemLoad = true;
			approot.mMaxIndex = approot.musclefilenames.Length;
		}
		if (approot.LoadSystemIDs [0] == 2) {
			approot.mCirSystemLoad = true;
			approot.mMaxIndex = approot.circufilenames.Length;
		}
		if (approot.LoadSystemIDs [0] == 3) {
			approot.mDigSystemLoad = true;
			approot.mMaxIndex = approot.digestfilenames.Length;
		}
		if (approot.LoadSystemIDs [0] == 4) {
			approot.mNevSystemLoad = true;
			approot.mMaxIndex = approot.nervousfilenames.Length;
		}
		if (approot.LoadSystemIDs [0] == 6) {
			approot.mResSystemLoad = true;
			approot.mMaxIndex = approot.respfilenames.Length;
		}
		if (approot.LoadSystemIDs [0] == 7) {
			approot.mUroSystemLoad = true;
			if(approot.mGender)
			{
				approot.mMaxIndex = approot.urompfilenames.Length;
			}
			else
			{
				approot.mMaxIndex = approot.urofpfilenames.Length;
			}
		}
	}
	/// <summary>
	/// Unloads each system whose loaded flag is set, with whichSystem set to its id first, then
	/// calls ResetObject. It is the shared reset before the skeleton, muscle, pro-link and ear
	/// views.
	/// </summary>
	private void SetSkeletonSystems()
	{
		if(approot.mMuscleSystemLoad )
		{
			approot.whichSystem = 1;										//unload previous loaded system
			approot.UnLoadMuscleObjects();
			approot.mMuscleSystemLoad =false;
		}
		if(approot.mCirSystemLoad )
		{
			approot.whichSystem = 2;										//unload previous loaded system
			approot.ClearTransObj("Circulatory");
			approot.UnLoadObjects();
			approot.mCirSystemLoad = false;
		}
		if(approot.mDigSystemLoad )
		{
			approot.whichSystem = 3;										//unload previous loaded system
			approot.ClearTransObj("Digestive");
			approot.UnLoadObjects();
			approot.mDigSystemLoad = false;
		}
		if(approot.mNevSystemLoad )
		{
			approot.whichSystem = 4;										//unload previous loaded system
			approot.ClearTransObj("Nervous");
			approot.UnLoadObjects();
			approot.mNevSystemLoad = false;
		}
		if(approot.mResSystemLoad )
		{
			approot.whichSystem = 6;										//unload previous loaded system
			approot.ClearTransObj("Respiratory");
			approot.UnLoadObjects();
			approot.mResSystemLoad = false;
		}
		if(approot.mUroSystemLoad )
		{
			approot.whichSystem = 7;										//unload previous loaded system
			approot.ClearTransObj("Urogenital");
			approot.UnLoadObjects();
			approot.mUroSystemLoad = false;
		}
		approot.ResetObject();
	}
	/// <summary>
	/// Scene file layout: "SCENE_SETTING", three rotation values, three camera values, one skipped
	/// line, "SystemLoaded" with its list up to "END", then object groups, then an optional "TRANS"
	/// group. Numbers are parsed with the invariant culture, so "1.5" reads the same in every locale.
	/// </summary>
	private void LoadData(string filename, int sceneID)
	{
		// Called by Update once the scene's systems are loaded; sceneID is the LoadId (2..7)
		// passed on to SetCameraPosition. ResetObject runs first, before any hiding or tinting.
		int index;
		GameObject go;
		
		approot.ResetObject ();
		double d1, d2, d3;
		string[] csvdata = null;
		TextAsset data;
		data = Resources.Load (filename) as TextAsset;
		string textdata = data.text;
		
		string[] stringSeparators = new string[] { "\r\n" };
		csvdata = textdata.Split(stringSeparators, System.StringSplitOptions.None);
		
		index = 0;
		
		if (csvdata [index] != "SCENE_SETTING") {
			return;
		}
		int count = csvdata.Length;
		index++;
		d1 = double.Parse (csvdata [index], CultureInfo.InvariantCulture);
		
		index++;
		
		d2 = double.Parse (csvdata [index], CultureInfo.InvariantCulture);
		
		index++;
		
		d3 = double.Parse (csvdata [index], CultureInfo.InvariantCulture);
		
		approot.mTransform.SetRotation (d1, d2, d3);
		index++;
		
		d1 = double.Parse (csvdata [index], CultureInfo.InvariantCulture);
		
		index++;
		
		d2 = double.Parse (csvdata [index], CultureInfo.InvariantCulture);
		
		index++;
		
		d3 = double.Parse (csvdata [index], CultureInfo.InvariantCulture);
		
		approot.mTransform.SetCameraPosition (d1, d2, d3, sceneID);
		// These two steps move past the third camera value and then past the one skipped line.
		index++;
		index++;
		if (csvdata [index] != "SystemLoaded") {
			return;
		}
		while (true) {
			index++;
			if (csvdata [index] == "END") {
				break;
			}
		}
		
		// Each group is a child name of mGORoot, then the names to keep visible, then END.
		// LoadVisibleObj returns the lines it consumed, leaving index on that END: a group name at
		// 20 with two names and END at 23 returns 3, so index becomes 23 and the next increment
		// reads the next group.
		while (true) {
			index++;
			// Stops before the last line, which is never read as a group name.
			if (index >= (count - 1)){
				break;
			}
			if (csvdata [index] == "TRANS") {
				break;
			}
			
			go = approot.mGORoot.transform.FindChild (csvdata [index]).gameObject;
			int stepCount = LoadVisibleObj (csvdata, index, go);
			index += stepCount;
			// LoadVisibleObj returns 10000 when it runs past the data, which pushes index past
			// count and ends the loop.
			if (index >= count) {
				break;
			}
		}
		
		// The TRANS group is applied after all visibility groups, so it must come last in the
		// file.
		if (index >= (count - 1))
			return;
		if (csvdata [index] == "TRANS") {
			LoadTransObj (csvdata, index);
		}
	}
	/// <summary>
	/// Gathers the names after the group line up to END and deactivates every object under
	/// parentObj, itself included, that has a renderer and is not named in the list; objects
	/// without a renderer stay as they are. GetComponentsInChildren returns only active objects
	/// here, so objects hidden by an earlier group are skipped. It returns the lines consumed
	/// including END.
	/// </summary>
	private int LoadVisibleObj(string[] srdata, int which, GameObject parentObj) {
		int i, j, n, total ;
		int stepCount = 0;
		bool eqFound = false;
		List<string> eqList = null;
		
		n = which;
		total = srdata.Length;
		eqList = new List<string>();
		while (true) {
			n++;
			stepCount ++;
			// Reaching the second-to-last line without END ends the scan, and the large step count
			// makes LoadData stop as well.
			if (n >= (total-1)){
				stepCount = 10000;  //set to a high number
				break;
			}
			if (srdata [n] == "END") {
				break;
			}
			eqList.Add (srdata[n]);
		}
		
		j =eqList.Count;
		Transform[] children = parentObj.GetComponentsInChildren<Transform>();
		foreach (Transform child in children) {
			if (child.gameObject.renderer != null) {
				eqFound = false;
				for(i =0; i<j;i++){
					if (child.gameObject.name == eqList[i]){
						eqFound = true;
						break;
					}
				}
				if(!eqFound)
				{
					child.gameObject.SetActive(false);
				}
			}
		}
		return stepCount;
	}
	/// <summary>
	/// Gathers the names after TRANS up to END or the second-to-last line. Every active object
	/// under mGORoot with a renderer and a listed name is appended to TransObjArr, with its current
	/// material appended to TransMatArr at the same position, and then approot.Transparency is
	/// assigned.
	/// </summary>
	private void LoadTransObj(string[] srdata, int which) {
		int i, j,n, total;
		bool eqFound = false;
		List<string> eqList = null;
		
		
		n = which;
		total = srdata.Length;
		eqList = new List<string>();
		while (true) {
			n++;
			if (n >= (total-1)){
				break;
			}
			if (srdata [n] == "END") {
				break;
			}
			eqList.Add (srdata[n]);
		}
		
		j =eqList.Count;
		Transform[] children = approot.mGORoot.GetComponentsInChildren<Transform>();
		foreach (Transform child in children) {
			if (child.gameObject.renderer != null) {
				eqFound = false;
				for(i =0; i<j;i++){
					if (child.gameObject.name == eqList[i]){
						eqFound = true;
						break;
					}
				}
				if(eqFound){
					approot.TransObjArr.Add(child.gameObject);
					// The material must be saved before the next line replaces it; in the other
					// order the list would hold the transparency material.
					approot.TransMatArr.Add(child.gameObject.renderer.material);
					child.gameObject.renderer.material =approot.Transparency;
				}
			}
		}
	}
	/// <summary>
	/// mLang 1, 2 and 3 give French, Spanish and German labels, and any other value, including 0,
	/// gives English. txt1..txt12 follow the same order as ButtonClick ids 0..11.
	/// </summary>
	private void SetIconText()
	{
		if (approot.mLang == 1) {	//French
			txt1.text = "squelette";
			txt2.text = "muscle";
			txt3.text = "cerveau";
			txt4.text = "cœur";
			txt5.text = "organes";
			txt6.text = "féminin";
			txt7.text = "mâle";
			txt8.text = "main";
			txt9.text = "Anatomie 3D";
			txt10.text = "oreille";
			txt11.text = "langues";
			txt12.text = "sortie";
		}
		else if (approot.mLang == 2) {
			txt1.text = "esqueleto";
			txt2.text = "músculos";
			txt3.text = "cerebro";
			txt4.text = "corazón";
			txt5.text = "Órganos";
			txt6.text = "femenino";
			txt7.text = "masculino";
			txt8.text = "mano";
			txt9.text = "Anatomía 3D";
			txt10.text = "oreja";
			txt11.text = "Idiomas";
			txt12.text = "salida";
		}
		else if (approot.mLang == 3) {
			txt1.text = "Skelett";
			txt2.text = "Muskel";
			txt3.text = "Gehirn";
			txt4.text = "Herzens";
			txt5.text = "Organe";
			txt6.text = "Weiblich";
			txt7.text = "männlich";
			txt8.text = "Hand";
			txt9.text = "3D Anatomie";
			txt10.text = "Ohr";
			txt11.text = "Sprachen";
			txt12.text = "Ausgang";
		}
		else 
		{
			txt1.text = "Skeleton";
			txt2.text = "Muscles";
			txt3.text = "Brain";
			txt4.text = "Heart";
			txt5.text = "Organs";
			txt6.text = "Female";
			txt7.text = "Male";
			txt8.text = "Hand";
			txt9.text = "3D Anatomy";
			txt10.text = "Ear";
			txt11.text = "Languages";
			txt12.text = "Exit";
		}
	}
}
