/*
 * Drives an anatomy viewer as one Unity component. Start loads materials, icons, saved slot names
 * and preferences; Update turns touches into view changes, window scrolling or picking; OnGUI
 * draws the side buttons and a lower-half window whose content depends on mInfoMode. Systems
 * beyond the skeleton are added group by group under named children of the root, one group every
 * tenth window draw while mLoadIndex climbs to mMaxIndex times ten, and whichSystem says which
 * system that step serves. Selection lives in mSelectedObject with oldMats or in
 * mSelectedObjectArray with MatArray, and transparency in the parallel TransObjArr and
 * TransMatArr, so any path that repaints objects restores from these first. Slots save the view,
 * loaded systems and visible and transparent names; quiz mode hides all but one region and scores
 * picks by name.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

public class AppRoot : MonoBehaviour {
	
	/// <summary>
	/// Name of the scene object Start looks up as the root. Every system root (Skeletal, Muscular,
	/// Circulatory, Digestive, Nervous, Respiratory, Urogenital, ear) is then reached as a direct
	/// child of it with FindChild.
	/// </summary>
	private const string cGONameRoot = "Anatomy";
	
	/// <summary>
	/// Painted on the current selection. It is assigned in the Inspector, unlike the other
	/// materials, which Start loads from Resources.
	/// </summary>
	public Material HighlightedMat;
	
	/// <summary>
	/// Used instead of HighlightedMat when the selected object is also in TransObjArr, so a faded
	/// object still looks different from an opaque one while selected.
	/// </summary>
	private Material TransSelectMat;	
	/// <summary>
	/// Public, but Start overwrites it from Resources. It replaces the material of every object
	/// added to TransObjArr, and FadeObject also writes it into oldMats and MatArray so a later
	/// restore leaves the object faded.
	/// </summary>
	public Material Transparency;
	
	/// <summary>
	/// Painted on a wrong quiz pick by CheckQuizResult.
	/// </summary>
	private Material RedMat;
	
	/// <summary>
	/// The materials the single selection had before it was highlighted. They are written back on
	/// deselection, on a new selection, in ResetObject and in the up-name handlers. FadeObject and
	/// ShowObject edit its entries so that restore lands on the transparent or the original look.
	/// </summary>
	private Material[] oldMats;
	/// <summary>
	/// Original material for each entry of mSelectedObjectArray, at the same index; it is restored
	/// the same way oldMats is.
	/// </summary>
	private Material[] MatArray;
	
	/// <summary>
	/// Helper that takes touch input in Update, is cleared with ResetAll, centers the view with
	/// SetCamera and SetQuizCamera, and writes and reads the view block of a save slot.
	/// </summary>
	public TransformObject mTransform;
	/// <summary>
	/// Supplies translated names, details and quiz names whenever mLang is not 0.
	/// </summary>
	private Translate mTranslate;
	
	/// <summary>
	/// Lookup tables: boneinfo, muscleinfo and organinfo hold parallel names and details for
	/// DisplayInfo, searchinfo the name lists SearchFunc scans, quizinfo the quiz regions, and
	/// langinfo the interface strings indexed by mLang.
	/// </summary>
	private BoneData boneinfo;
	/// <summary>
	/// Muscle names and details, read by DisplayInfo for objects under Muscular.
	/// </summary>
	private MuscleData muscleinfo;
	/// <summary>
	/// Names and details DisplayInfo uses for every non-skeletal, non-muscular system, the ear
	/// included.
	/// </summary>
	private OrganData organinfo;
	/// <summary>
	/// Per-system name arrays that SearchFunc matches against.
	/// </summary>
	private SearchData searchinfo;
	/// <summary>
	/// Region names and comma-separated object lists that StartQuiz reads by QuizRegionID.
	/// </summary>
	private QuizData quizinfo;
	/// <summary>
	/// Interface strings, one array entry per language index.
	/// </summary>
	private LangData langinfo;
	
	public GameObject mGORoot;
	/// <summary>
	/// Text of the wide top button: the picked object's name, its translation, or the current quiz
	/// question.
	/// </summary>
	private string mObjName = "Name is here!";
	/// <summary>
	/// mObjUpName1 holds the parent's name and mObjUpName2 the grandparent's; both are shown as
	/// buttons left of the name that widen the selection.
	/// </summary>
	private string mObjUpName1 = "Up name one";
	private string mObjUpName2 = "Up name two";
	
	/// <summary>
	/// Body text of the info window in mode 0, set by DisplayInfo or TranslateName.
	/// </summary>
	private string mdetail = "Please select an object first!"; 
	/// <summary>
	/// Window title; most window modes overwrite it on every draw.
	/// </summary>
	private string mBoxTitle = "Title";
	
	
	/// <summary>
	/// Scroll content height of the current window mode, recomputed on every draw.
	/// </summary>
	private float mInfoHeight = 1.0f;
	
	/// <summary>
	/// Root rotation right after Start's half turn. LoadObjects and LoadMuscleObjects put the root
	/// back to it before parenting a new part, so the part's world rotation of 180 about Y becomes
	/// an identity local rotation.
	/// </summary>
	private Quaternion originalRotation;
	/// <summary>
	/// The one picked object, or null when nothing or a whole group is selected.
	/// </summary>
	private GameObject mSelectedObject;
	/// <summary>
	/// Set when a parent group or the quiz answers are highlighted. While it is set,
	/// mSelectedObject is normally null and the side buttons act on every entry.
	/// </summary>
	private GameObject[] mSelectedObjectArray;
	/// <summary>
	/// Visibility of the name button and the two up-name buttons in the top row.
	/// </summary>
	private bool mShowName;
	private bool mShowUpName1;
	private bool mShowUpName2;
	/// <summary>
	/// Whether the lower-half window is open. Update also uses it to split touches between
	/// scrolling and the view.
	/// </summary>
	public bool mShowBox = false;
	/// <summary>
	/// Window content: 0 info, 1 systems, 2 options and slots, 3 search, 4 quiz selection, 5 help,
	/// 6 language. Closing sets it to -1.
	/// </summary>
	public int mInfoMode = 0;
	
	/// <summary>
	/// Shared by every window mode; set back to zero whenever new text is shown so it starts at the
	/// top.
	/// </summary>
	private Vector2 scrollPosition = Vector2.zero;
	
	/// <summary>
	/// Where the current touch began. It chooses the screen half for scrolling and is the start
	/// point of the tap-distance test.
	/// </summary>
	private Vector2 PrevPt;
	
	/// <summary>
	/// -1 when idle; otherwise counts window draws from 0. A group loads when the count is a
	/// multiple of 10 (group index = count / 10), and loading stops once the count passes mMaxIndex
	/// * 10. With 3 groups, loads happen at 0, 10 and 20, and the count returns to -1 on reaching
	/// 31.
	/// </summary>
	public int mLoadIndex = -1;
	/// <summary>
	/// Number of groups of the system now loading; it is the Length of that system's file array.
	/// </summary>
	public int mMaxIndex = -1;
	
	/// <summary>
	/// True selects the male urogenital lists, false the female ones, in loading, search and
	/// saving.
	/// </summary>
	public bool mGender = true;
	/// <summary>
	/// System code: 1 muscular, 2 circulatory, 3 digestive, 4 nervous, 6 respiratory, 7 urogenital,
	/// -1 none. No code 5 exists, and the loops over codes skip it.
	/// </summary>
	public int whichSystem = 1;
	
	/// <summary>
	/// Checked state of each system. It turns true as soon as loading starts, before its groups
	/// exist.
	/// </summary>
	public bool mMuscleSystemLoad = false;
	public bool mCirSystemLoad = false;
	public bool mDigSystemLoad = false;
	public bool mNevSystemLoad = false;
	public bool mResSystemLoad = false;
	public bool mUroSystemLoad = false;
	
	/// <summary>
	/// Icons loaded by name from Resources in Start.
	/// </summary>
	private Texture2D mUnCheckedIcon;
	private Texture2D mCheckedIcon;
	private Texture2D mHelpTouchIcon;
	
	private Texture2D mEnglishIcon;
	private Texture2D mFrenchIcon;
	private Texture2D mSpanishIcon;
	private Texture2D mGermanIcon;
	
	
	private Texture2D mSearchIcon;
	private Texture2D mMoreIcon;
	private Texture2D mOptionIcon;
	private Texture2D mInfoIcon;
	private Texture2D mQuizIcon;
	
	
	private Texture2D mBackIcon;
	private Texture2D mSolidIcon;
	private Texture2D mTransHalfIcon;
	private Texture2D mTransIcon;
	
	private Texture2D mExitIcon;
	private Texture2D mHelpIcon;
	
	private Texture2D mSoundIcon;
	private Texture2D mCloseIcon;
	private Texture2D mFontInIcon;
	private Texture2D mFontDeIcon;
	
	/// <summary>
	/// One-pixel textures that GUI boxes stretch: grey for the progress bar track, green for its
	/// fill.
	/// </summary>
	private Texture2D texBack;
	private Texture2D texFront;
	
	/// <summary>
	/// Half-transparent black used behind the quiz boxes.
	/// </summary>
	private Texture2D TransBoxTex;
	
	
	/// <summary>
	/// Each file array lists Resources paths, and the matching group array lists the names given to
	/// the instances, index for index. The loaders read both with the same index, so each pair must
	/// keep the same length and order.
	/// </summary>
	public string[] musclefilenames;
	public string[] musclegroupnames;

	public string[] digestfilenames;
	public string[] digestgroupnames;
	
	public string[] circufilenames;
	public string[] circugroupnames;
	
	public string[] nervousfilenames;
	public string[] nervousgroupnames;
	
	public string[] respfilenames;
	public string[] respgroupnames;
	
	/// <summary>
	/// urompfilenames is used when mGender is true and urofpfilenames when it is false.
	/// </summary>
	public string[] urompfilenames;
	public string[] urompgroupnames;
	public string[] urofpfilenames;
	public string[] urofpgroupnames;
	
	/// <summary>
	/// Becomes true once every muscle group has been instantiated. From then on, checking the
	/// system reactivates the kept groups through EnableMuscleObject instead of loading them again.
	/// </summary>
	private bool mMuscleLoaded = false;
	
	
	/// <summary>
	/// searchResults and searchType run in parallel: a matched name and its category tag, such as
	/// "S." or "M.".
	/// </summary>
	private List<string> searchResults;
	private List<string> searchType;
	/// <summary>
	/// Parallel lists of objects now drawn with Transparency and the material each had before.
	/// ResetObject writes the originals back; ClearTransObj drops the entries of one system.
	/// </summary>
	public List<GameObject> TransObjArr;
	public List<Material> TransMatArr;
	
	/// <summary>
	/// mainUIObj and MenuCanvas are swapped: the exit button shows the menu canvas and hides this
	/// UI.
	/// </summary>
	public GameObject mainUIObj;
	public GameObject MenuCanvas;
	
	
	/// <summary>
	/// Set by BoneSelected and CheckSoundName: 0 when the selection lies under Skeletal, otherwise
	/// -1. It picks the audio folder.
	/// </summary>
	private int mCurSysID = -1;
	
	// saveload
	private string searchText = string.Empty;
	/// <summary>
	/// Chosen save slot, or -1; saving and loading do nothing until a slot is chosen.
	/// </summary>
	private int ViewSelectedID = -1;
	/// <summary>
	/// Edit buffer of the chosen slot's display name.
	/// </summary>
	private string FileNameText = string.Empty;
	/// <summary>
	/// Number of save slots. It sizes saveNames, the index file and the slot list.
	/// </summary>
	private int numofSlots;
	/// <summary>
	/// Display names of the slots, one line each in index.dat.
	/// </summary>
	private string[] saveNames;
	/// <summary>
	/// Application.persistentDataPath; holds index.dat and the Slot files.
	/// </summary>
	private string saveDir;
	
	/// <summary>
	/// Zero or more means a search pick is waiting for its system to finish loading. The name and
	/// type are kept here until then.
	/// </summary>
	private int SearchSelectedID = -1;
	private string SearchSelectedName, SearchSelectedType;
	
	/// <summary>
	/// Queue of system codes a slot load still has to bring in; the front entry is the one loading.
	/// </summary>
	public List<int> LoadSystemIDs;
	
	/// <summary>
	/// Marks the current urogenital reload as coming from a gender switch rather than a slot load,
	/// so the options loader stops instead of popping LoadSystemIDs.
	/// </summary>
	private bool GenderSwapped = false;
	
	// quiz 
	private bool QuizMode = false;
	/// <summary>
	/// True while the player is picking an answer, false after the pick has been checked.
	/// </summary>
	private bool QuizStep = false;
	/// <summary>
	/// True once a tap away from the answer step asks for the instruction box.
	/// </summary>
	private bool QuizBoxInfo = false;
	/// <summary>
	/// True when the final score box is showing.
	/// </summary>
	private bool QuizResultBox = false;
	/// <summary>
	/// Index of the current question.
	/// </summary>
	private int QuizCount = 0;
	/// <summary>
	/// Count of correct answers so far.
	/// </summary>
	private int QuizCorrCount = 0;
	/// <summary>
	/// Number of questions, the length of QuizNames.
	/// </summary>
	private int QuizNum = 0;
	/// <summary>
	/// Expected answer names for the region, split from a comma-separated entry.
	/// </summary>
	private string[] QuizNames;
	/// <summary>
	/// Index into quizSysName chosen in mode 4.
	/// </summary>
	private int QuizSystemID = -1;
	/// <summary>
	/// Index into the chosen system's region arrays.
	/// </summary>
	private int QuizRegionID = -1;
	/// <summary>
	/// -1 unanswered, 0 wrong, 1 correct.
	/// </summary>
	private int QuizResult = -1;
	/// <summary>
	/// Bottom status text: "Quiz n/total" or "Correct"/"Wrong".
	/// </summary>
	private string ResultString = "Result";
	private string QuizFinalString = "Well Done!";
	
	// language
	public int mLang;
	
	//progress
	public bool Loading=false;	
	
	//font
	public float mFontZoom=1.0f;
	
	//use count for pro version
	private int UseCount; // must be 0 for first
	/// <summary>
	/// Chooses the longer group lists in Start; it persists through the ProID preference.
	/// </summary>
	public bool mProVersion = false;
	/// <summary>
	/// Shows the one-time notice box until OK is pressed.
	/// </summary>
	private bool mShowProBox = false;
	
	//mob ads
	public MobAds mobAD = null;
	
	
	// Use this for initialization
	public void Start () {
						
		// Materials are loaded by name from Resources folders.
		TransSelectMat = Resources.Load("TransSelectMat",typeof (Material)) as Material;
		Transparency = Resources.Load("Transparency",typeof (Material)) as Material;
		RedMat = Resources.Load("RedMat",typeof (Material)) as Material;
		// Layout math throughout OnGUI assumes portrait proportions.
		Screen.orientation = ScreenOrientation.Portrait;
		
		
		// The root must exist in the scene, since every later system lookup goes through it.
		mGORoot = GameObject.Find(cGONameRoot);
		// Turn the root half a turn about Y before originalRotation is stored at 207, so the
		// stored rotation already contains the turn that loaded parts are also given.
		mGORoot.transform.eulerAngles = new Vector3(0,180,0);
		mTransform = new TransformObject();
		mTranslate = new Translate();
		boneinfo = new BoneData();
		muscleinfo = new MuscleData();
		organinfo = new OrganData();
		searchinfo = new SearchData();
		quizinfo = new QuizData();
		langinfo = new LangData();
		// Hand the root to mTransform so touch gestures move it.
		mTransform.SetTransformRotateAround(mGORoot.transform);
		
		originalRotation  = mGORoot.transform.rotation;
		
				
		mUnCheckedIcon = Resources.Load("unCheckedIcon",typeof (Texture2D)) as Texture2D;
		mCheckedIcon = Resources.Load("CheckedIcon",typeof (Texture2D)) as Texture2D;
		mHelpTouchIcon = Resources.Load("touchcontrols",typeof (Texture2D)) as Texture2D;
		
		
		mEnglishIcon = Resources.Load("english",typeof (Texture2D)) as Texture2D;
		mFrenchIcon = Resources.Load("french",typeof (Texture2D)) as Texture2D;
		mSpanishIcon = Resources.Load("spanish",typeof (Texture2D)) as Texture2D;
		mGermanIcon = Resources.Load("german",typeof (Texture2D)) as Texture2D;

		
		
		mSearchIcon = Resources.Load("search",typeof (Texture2D)) as Texture2D;
		mMoreIcon = Resources.Load("layer",typeof (Texture2D)) as Texture2D;
		mOptionIcon = Resources.Load("option",typeof (Texture2D)) as Texture2D;
		mInfoIcon = Resources.Load("info",typeof (Texture2D)) as Texture2D;
		mQuizIcon = Resources.Load("quiz",typeof (Texture2D)) as Texture2D;
		
		mBackIcon = Resources.Load("back",typeof (Texture2D)) as Texture2D;
		mSolidIcon = Resources.Load("solid",typeof (Texture2D)) as Texture2D;
		mTransHalfIcon = Resources.Load("transhalf",typeof (Texture2D)) as Texture2D;
		mTransIcon = Resources.Load("trans",typeof (Texture2D)) as Texture2D;
		
		mExitIcon = Resources.Load("close",typeof (Texture2D)) as Texture2D;
		mHelpIcon = Resources.Load("help",typeof (Texture2D)) as Texture2D;
		
		mSoundIcon = Resources.Load("sound",typeof (Texture2D)) as Texture2D;
		mCloseIcon = Resources.Load("closewide",typeof (Texture2D)) as Texture2D;
		
		mFontInIcon = Resources.Load("increasefont",typeof (Texture2D)) as Texture2D;
		mFontDeIcon = Resources.Load("decreasefont",typeof (Texture2D)) as Texture2D;
		
		

		
		// A 1x1 texture, colored and applied, is stretched by GUI.Box into a flat colored bar.
		texBack = new Texture2D(1,1);
		texBack.SetPixel(0,0, Color.grey);
		texBack.Apply();

		texFront = new Texture2D(1,1);
		texFront.SetPixel(0,0, Color.green);
		texFront.Apply();
		
		TransBoxTex = new Texture2D(1,1);
		TransBoxTex.SetPixel(0,0, new Color(0,0,0,0.5f));
		TransBoxTex.Apply();
		
		
		// Digestive, respiratory and urogenital groups are the same in both versions; muscle,
		// circulatory and nervous lists are set below by version.
		digestfilenames = new string[3] {"Digestive/canal","Digestive/mouth","Digestive/organ"};
		digestgroupnames = new string[3] {"canal","mouth","d. organ"};
		
		respfilenames = new string[4] {"Respiratory/lung","Respiratory/laryngeal","Respiratory/trachea & bronchi","Respiratory/glands"};
		respgroupnames = new string[4] {"lung","laryngeal","trachea & bronchi","glands"};
		
		urompfilenames = new string[3] {"Urogenital/penis","Urogenital/internal genitalia","Urogenital/urinary"};
		urompgroupnames = new string[3] {"penis","internal genitalia","urinary"};
		
		urofpfilenames = new string[4] {"Urogenital/f_vulva","Urogenital/f_internalgenitalia","Urogenital/f_urinary","Urogenital/f_breast"};
		urofpgroupnames = new string[4] {"vulva","internal genitalia","urinary","breast"};
		
		searchResults = new List<string>();
		searchType = new List<string>();
		
		TransObjArr = new List<GameObject>();
		TransMatArr = new List<Material>();
		
		LoadSystemIDs = new List<int>();
		
		GenderSwapped = false;
		
		
		// saveload
		FileNameText = string.Empty;
		// Every slot starts as "empty" plus its index; SaveData compares against this exact text
		// to spot an unused slot.
		numofSlots = 10;
		saveNames = new string[numofSlots];
		int i;
		for(i = 0; i<numofSlots;i++)
		{
			string sname = "empty"+i;
			saveNames[i] = sname;
		}
		string dataline="empty";
		saveDir = Application.persistentDataPath;
		FileInfo theSourceFile = null;
		StreamReader reader = null;
		// index.dat is read line by line into the slot names in order, so fewer lines leave the
		// later defaults in place.
		theSourceFile = new FileInfo( saveDir + "//index.dat" );
		if(theSourceFile != null && theSourceFile.Exists)
		{
			reader = new StreamReader(saveDir+"//index.dat");
			i = 0;
			while((dataline=reader.ReadLine())!=null)
			{
				saveNames[i]=dataline;
				i++;
			}
			reader.Close();
		}
		
		// get language
		mLang = PlayerPrefs.GetInt("LANGUAGE",0);
		
		
		//get usecount
		// use count for free
		UseCount = PlayerPrefs.GetInt("USECount",0);
		
		// get font zoom
		mFontZoom = PlayerPrefs.GetFloat("FONTZOOM",1.0f);
		
		//get pro product id and check not-free version
		int proid=PlayerPrefs.GetInt("ProID",0);
		// A stored ProID equal to this constant marks the full version; otherwise the first-launch
		// check below runs.
		if(proid == 1001) 
		{
			mProVersion = true;
		}
		else
		{
			// UseCount is zero only before it is first stored, and it is saved as 1 below, so this
			// block runs on the first launch only.
			if(UseCount == 0) //newly installed
			{
				
				// check today is free pro day
				DateTime dFirstDate=new DateTime(2015,5,25);
				// A first launch inside this fixed window turns on the full version, stores ProID
				// so later launches keep it, and shows the notice box.
				DateTime dLastDate=new DateTime(2015,5,29);
				if(DateTime.Now>dFirstDate && DateTime.Now<dLastDate)
				{																
					mShowProBox = true;
					mProVersion = true;
					PlayerPrefs.SetInt("ProID",1001);
				}
				
				
				UseCount++;
				PlayerPrefs.SetInt("USECount",UseCount);
				
			}
		}

		
		
		// init information
		if(mProVersion == true)
		{
			// pro version
			musclefilenames = new string[9] {"Muscle/abdomen","Muscle/back","Muscle/head","Muscle/hip","Muscle/leg",
										"Muscle/mshoulder girdle","Muscle/mupper limb","Muscle/neck","Muscle/thorax"};
			// Full version lists: nine muscle groups, five circulatory, two nervous. The free
			// lists below hold six, two and one. EnableMuscleObject finds muscle groups by child
			// index, so the order here must match the load order.
			musclegroupnames = new string[9] {"abdomen","back","head","hip","leg","shoulder girdle","upper limb",
										"neck","thorax"};
			
			circufilenames = new string[5] {"Circulation/head & neck","Circulation/lower limb","Circulation/thorax",
										"Circulation/upper limb","Circulation/heart"};
			circugroupnames = new string[5] {"head & neck","c. lower limb","c. thorax","c. upper limb",
										"heart"};

			
			nervousfilenames = new string[2] {"Nervous/peripheral","Nervous/central"};
			nervousgroupnames = new string[2] {"peripheral","central"};
		}
		else
		{
			// free version
			musclefilenames = new string[6] {"Muscle/abdomen","Muscle/head",
										"Muscle/mshoulder girdle","Muscle/mupper limb","Muscle/neck","Muscle/thorax"};
			// Free muscle groups: the same paths as the full list minus back, hip and leg.
			musclegroupnames = new string[6] {"abdomen","head","shoulder girdle","upper limb",
										"neck","thorax"};
			
			circufilenames = new string[2] {"Circulation/heart","Circulation/thorax"};
			circugroupnames = new string[2] {"heart","c. thorax"};
			
			
		
			nervousfilenames = new string[1] {"Nervous/central"};
			nervousgroupnames = new string[1] {"central"};
		}
		
		// admob
		mobAD = Camera.main.gameObject.GetComponent<MobAds>();

		//progress
		mainUIObj.SetActive(false);
		// Main UI stays hidden until the menu turns it on; the banner comes from a MobAds
		// component on the main camera, which must be present.
		mobAD.bannerView.Show();
	}
	
	
	/// <summary>
	/// Routes touches each frame. With the window open, drags that began in the lower half scroll
	/// it and those in the upper half drive mTransform; otherwise all touches go to mTransform. A
	/// short single touch that no GUI control holds then picks an object.
	/// </summary>
	public void Update()
	{
		float distX, distY;
		distX = distY = 0;
		
		if(mShowBox == true)
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				PrevPt = Input.GetTouch(0).position;
			}
			
			// Touch y is measured from the bottom, so PrevPt.y below half the height is the lower
			// half, where the window sits. The drag is doubled: a 15 px finger move shifts the
			// scroll by 30.
			if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved && PrevPt.y < (Screen.height/2))
			{
				scrollPosition.y += (Input.GetTouch(0).deltaPosition.y)*2;
			}
			
			// Touches that began in the upper half still rotate and zoom while the window is open.
			if(PrevPt.y >= (Screen.height/2))
			{
				mTransform.Update();
			}
			
		}
		else
		{
			mTransform.Update();
		}
		
		
		
		// hotControl 0 means no GUI control holds the touch, so pressing a button does not also
		// pick the model behind it.
		if(Input.touchCount == 1 && GUIUtility.hotControl == 0)
		{
			
			if(mShowBox == true)
			{
				// Taps inside the window never pick objects.
				if(Input.GetTouch(0).position.y < (Screen.height/2))
				{
					return;
				}
			}
			
			// After a pick has been checked and before Next, a tap anywhere below the top 50
			// pixels shows the instruction box instead of picking.
			if(QuizMode == true && QuizStep == false)
			{
				if(Input.GetTouch(0).position.y < Screen.height-50)
				{
					QuizBoxInfo = true;
					return;
				}
			}
			
		
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				PrevPt = Input.GetTouch(0).position;
			}
			
			// A tap is a touch that ends within 10 pixels, by horizontal plus vertical distance,
			// of where it began: moving 4 right and 3 down gives 7 and selects, while longer moves
			// count as gestures.
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				distX = PrevPt.x - Input.GetTouch(0).position.x;
				distY = PrevPt.y - Input.GetTouch(0).position.y;
				float dist=Mathf.Abs(distX)+Mathf.Abs(distY);
				
				if(dist<10.0f)
				{
					SelectObjectByTouchPos();
				}
				
			}
		}
	}
	
	/// <summary>
	/// Redraws the HUD on every GUI event: the top name row, the right column (reset, show, fade,
	/// hide, sound), the left column (search, systems, options, info, quiz), language, exit and
	/// help near the bottom, the window, and the quiz controls. A button returns true on the event
	/// of its click, so state set here shows on the next draw.
	/// </summary>
	public void OnGUI()
	{
		int btnSizeX, btnSizeY, btnX, btnY, btnM;
		GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
		// Size tiers go by the larger side: above 2000, above 1400, above 850, else smallest.
		if(Screen.width > 2000 || Screen.height > 2000)
		{
			buttonStyle.fontSize = 60;
		}
		else if(Screen.width > 1400 || Screen.height > 1400)
		{
			buttonStyle.fontSize = 45;
		}
		else if(Screen.width > 850 || Screen.height > 850)
		{
			buttonStyle.fontSize = 30;
		}
		else
		{
			buttonStyle.fontSize = 20;
		}
		
		// btnX spaces the icon rows and icons are drawn btnX*3/4 square; btnM raises the bottom
		// buttons from the lower edge. In the >1400 tier, btnX 150 gives 112 px icons at y 100,
		// 250, 400 and 550.
		GUIStyle nameStyle = new GUIStyle(GUI.skin.button);
		if(Screen.width > 2000 || Screen.height > 2000)
		{
			btnSizeX = 350; // name button size
			btnSizeY = 120;
			btnY = 120;
			nameStyle.fontSize = 40;
			btnX = 220;
			btnM = 200;
		}
		else if(Screen.width > 1400 || Screen.height > 1400)
		{
			btnSizeX = 240; // name button size
			btnSizeY = 80;
			btnY = 80;
			nameStyle.fontSize = 30;
			btnX = 150;
			btnM = 150;
		}
		else if(Screen.width > 850 || Screen.height > 850)
		{
			btnSizeX = 140;
			btnSizeY = 50;
			btnY = 50;
			nameStyle.fontSize = 20;
			btnX = 100;
			btnM = 110;
		}
		else
		{
			btnSizeX = 140;
			btnSizeY = 50;
			btnY = 50;
			nameStyle.fontSize = 15;
			btnX = 70;
			btnM = 80;
		}
		
		// The notice box stays until OK; it only draws over the other controls.
		if(mShowProBox)
		{
			GUIStyle boxStyle = new GUIStyle(GUI.skin.box);
			if(Screen.width > 1200 || Screen.height > 1200)
			{
				boxStyle.fontSize = 35;
			}
			else if(Screen.width > 850 || Screen.height > 850)
			{
				boxStyle.fontSize = 25;
			}
			else
			{
				boxStyle.fontSize = 22;
			}
					
			boxStyle.normal.textColor = Color.white;
			boxStyle.alignment = TextAnchor.UpperCenter;
			boxStyle.wordWrap=true;
			boxStyle.richText=true;
			
			// GUI.skin.box is shared, so each place that draws a box sets its background first.
			GUI.skin.box.normal.background = texBack;
			GUI.Box(new Rect(40,Screen.height/2 - btnY*2,Screen.width-80, btnY*4+50),"Thanks to App of the Day, you now have access to all Pro features for free!\nWarning: if you later decide to uninstall the app, to reset your phone or delete the data from this application, you will no longer have access to the Pro functions", boxStyle);
			
			
			
			if(GUI.Button(new Rect(Screen.width/2-80, Screen.height/2+btnY+40, 160, 50), "OK", buttonStyle))
			{
				mShowProBox = false;
			}
			
		}
		
		// Up-name buttons highlight the grandparent or parent group of the selection.
		if(mShowUpName2)
		{
			if(GUI.Button(new Rect(0,0,btnSizeX,btnSizeY),mObjUpName2,nameStyle))
			{
				SelectUpObjTwo();
			}
		}
		
		if(mShowUpName1)
		{
			if(GUI.Button(new Rect(btnSizeX,0,btnSizeX,btnSizeY),mObjUpName1,nameStyle))
			{
				SelectUpObjOne();
			}
		}
		
		if(mShowName)
		{
			// GUI.color tints every control drawn after it, so it is set only around the name
			// button and put back to white at 593.
			if(QuizMode == true)
			{
				if(QuizResult == -1) GUI.color = Color.yellow;
				if(QuizResult == 1) 
				{
					GUI.color = Color.green;
					ResultString = "Correct";
				}
				if(QuizResult == 0) 
				{
					GUI.color = Color.red;
					ResultString = "Wrong";
				}
			}
			
			// The returned click is ignored; here the button only serves as a styled label.
			GUI.Button(new Rect(2*btnSizeX,0,Screen.width-btnSizeX*2,btnSizeY),mObjName,nameStyle);
			
			if(QuizMode == true)
			{
				GUI.color = Color.white;
			}
			
		}
		
		// Right column icons, each btnX below the previous.
		if(GUI.Button(new Rect(Screen.width-btnX*3/4-10,btnSizeY+20,btnX*3/4,btnX*3/4),mBackIcon,"label"))
		{
			ResetObject();
			
		}
		
		if(GUI.Button(new Rect(Screen.width-btnX*3/4-10,btnX+20+btnSizeY,btnX*3/4,btnX*3/4),mSolidIcon,"label"))
		{
			ShowObject();
		}
			
		if(GUI.Button(new Rect(Screen.width-btnX*3/4-10,btnX*2+20+btnSizeY,btnX*3/4,btnX*3/4),mTransHalfIcon,"label"))
		{
			FadeObject();
		}
		
		if(GUI.Button(new Rect(Screen.width-btnX*3/4-10,btnX*3+20+btnSizeY,btnX*3/4,btnX*3/4),mTransIcon,"label"))
		{
			HideObject();
		}
		
		// pronounce sound
		
		if(mLang==0)
		{
			// Pronunciation is offered only in English and only for a bone. BoneSelected also sets
			// mCurSysID to 0, so a click here loads from Audio/Bones; the other folders follow
			// other values of mCurSysID.
			if(QuizMode == false && BoneSelected())
			{
				if(GUI.Button(new Rect(Screen.width-btnX*3/4-10,btnX*4+20+btnSizeY,btnX*3/4,btnX*3/4),mSoundIcon,"label"))
				{
					AudioSource audio;
					string filename;
					// CheckSoundName gives "None" when no bone name matched, and the prompt clip
					// is played instead.
					string snd = CheckSoundName();
					
					if(snd=="None")
					{
						filename = "Audio/select object";
					}
					else if(mCurSysID == 0)
					{
						filename = "Audio/Bones/" + snd;
					}
					else if(mCurSysID == 1)
					{
						filename = "Audio/Muscles/" + snd;
					}
					else if(mCurSysID > 1)
					{
						filename = "Audio/organs/" + snd;
					}
					else
					{
						filename = "Audio/Bones/" + snd;
					}
					
					// The AudioSource is added on first use and reused afterwards.
					audio = gameObject.GetComponent<AudioSource>();
					if(audio == null) audio = gameObject.AddComponent<AudioSource>();
					audio.playOnAwake = false;
					
					audio.clip = (AudioClip)Resources.Load(filename);
					audio.volume = 1;
					
					audio.Play();
				}
			}
		}
		
		// language
		Texture2D langIcon;
		// The bottom-right icon shows the flag of the current language and opens the language
		// window.
		if(mLang == 1)
		{
			langIcon = mFrenchIcon;
		}
		else if(mLang == 2)
		{
			langIcon = mSpanishIcon;
		}
		else if(mLang == 3)
		{
			langIcon = mGermanIcon;
		}
		else
		{
			langIcon = mEnglishIcon;
		}
		
		if(!mShowBox)
		{
			if(GUI.Button(new Rect(Screen.width-btnX*3/4-10,Screen.height-(btnX*2+btnM),btnX*3/4,btnX*3/4),langIcon,"label"))
			{
				mShowBox = true;
				mInfoMode = 6;
			}
		}
		
		// Left column opens search (mode 3), systems, options (mode 2), info and quiz selection.
		if(GUI.Button(new Rect(10,btnSizeY+20,btnX*3/4,btnX*3/4),mSearchIcon,"label"))
		{
			mShowBox = true;
			mInfoMode = 3;
		}
		
		if(GUI.Button(new Rect(10,btnX+btnSizeY+20,btnX*3/4,btnX*3/4),mMoreIcon,"label"))
		{
			More();
		}
		
		if(GUI.Button(new Rect(10,btnX*2+20+btnSizeY,btnX*3/4,btnX*3/4),mOptionIcon,"label"))
		{
			mShowBox = true;
			mInfoMode = 2;
		}
		
		if(GUI.Button(new Rect(10,btnX*3+20+btnSizeY,btnX*3/4,btnX*3/4),mInfoIcon,"label"))
		{
			ShowInfo();
		}
		
		if(GUI.Button(new Rect(10,btnX*4+20+btnSizeY,btnX*3/4,btnX*3/4),mQuizIcon,"label"))
		{
			QuizSelection();
		}
		
		// Exit and help appear only outside quiz mode and with no window open.
		if(QuizMode == false && !mShowBox)
		{
			if(GUI.Button(new Rect(10,Screen.height-btnX*3/4-10-btnM,btnX*3/4,btnX*3/4),mExitIcon,"label"))
			{
				//quit
				MenuCanvas.SetActive(true);
				mainUIObj.SetActive(false);
				
				
				GameObject earTop;
				// The ear subtree is hidden when leaving, so the next session starts from the
				// skeleton.
				earTop = mGORoot.transform.FindChild("ear").gameObject;
				if(earTop.activeSelf == true)
				{
					earTop.SetActive(false);
				}
				
				mTransform.ResetAll();
				
				Loading = false;
				
			}
				
			if(GUI.Button(new Rect(Screen.width-btnX*3/4-10,Screen.height-btnX*3/4-10-btnM,btnX*3/4,btnX*3/4),mHelpIcon,"label"))
			{
				if(!mShowBox)
				{
					Help();
				}
				
			}
		}
		
		
		if(mShowBox)
		{
			// The window always covers the lower half; its rectangle is rebuilt on every event, so
			// it stays fixed in place. DoMyWindow draws in coordinates relative to it.
			Rect boxRect = new Rect(0,Screen.height/2, Screen.width, Screen.height/2);
			boxRect = GUI.Window(0, boxRect, DoMyWindow, " ");
		}
		
		if(QuizMode == true)
		{
					
			// Label: Done while answering, Next after checking, and Finish on the last question in
			// either step, so the last question is pressed once to check and once more to score.
			string donestr="Done";
			
			if(QuizStep == true)
			{
				donestr = "Done";
			}
			else
			{
				donestr="Next";
			}
			
			if(QuizCount == QuizNum-1)
			{
				donestr="Finish";
			}
			
			if(GUI.Button(new Rect(Screen.width/2-2*btnX,Screen.height-btnY-btnM-10,btnX,btnY),donestr,buttonStyle))
			{
				// Done: check the pick, then wait for Next.
				if(QuizStep == true)
				{
					QuizStep = false;
					QuizResult = CheckQuizResult();
				}
				else
				{
					// Next: move on, show the translated question when needed, and restore the
					// colors the previous check painted.
					if(QuizCount < (QuizNum-1))
					{
						QuizStep = true;
						QuizCount++;
						if(mLang == 0)
						{
							mObjName = QuizNames[QuizCount];
						}
						else
						{
							mObjName = TranslateQuizName(QuizNames[QuizCount]);
						}
						QuizResult = -1;
						ResultString = "Quiz "+(QuizCount+1)+"/"+QuizNum;
						ClearQuizObjects();
						QuizBoxInfo = false;
					}
					else
					{
						// Integer counts are cast to float first: 9 of 10 gives 0.9 and the
						// well-done text, 7 of 10 gives 0.7 and the pass text, 5 of 10 the fail
						// text. Rich-text color tags tint the verdict.
						float passrate = (float)QuizCorrCount/ QuizNum;
						
						if(passrate>0.8)
						{
							QuizFinalString = "<color=#00ff00ff>" + langinfo.welldonenames[mLang] +"</color>"+langinfo.youscorenames[mLang]+QuizCorrCount+langinfo.outofnames[mLang]+QuizNum;
						}
						else if(passrate<0.8 && passrate>0.6)
						{
							QuizFinalString = "<color=#ffff00ff>" + langinfo.passnames[mLang]+"</color>"+langinfo.youscorenames[mLang]+QuizCorrCount+langinfo.outofnames[mLang]+QuizNum;
						}
						else
						{
							QuizFinalString = "<color=#ff0000ff>" + langinfo.failnames[mLang] +"</color>"+langinfo.youscorenames[mLang]+ QuizCorrCount+langinfo.outofnames[mLang]+QuizNum;
						}
						
						QuizFinalString = QuizFinalString+"\n Press Leave button to leave quiz.";
						
						QuizResultBox = true;
						QuizBoxInfo = false;
					}
					
				}
				
			}
			
			GUIStyle boxStyle = new GUIStyle(GUI.skin.box);
			if(Screen.width > 2000 || Screen.height > 2000)
			{
				boxStyle.fontSize = 60;
			}
			else if(Screen.width > 1400 || Screen.height > 1400)
			{
				boxStyle.fontSize = 45;
			}
			else if(Screen.width > 850 || Screen.height > 850)
			{
				boxStyle.fontSize = 30;
			}
			else
			{
				boxStyle.fontSize = 25;
			}
				
			boxStyle.normal.textColor = Color.white;
			boxStyle.alignment = TextAnchor.MiddleCenter;
			boxStyle.wordWrap=true;
			boxStyle.richText=true;
				
			// Quiz boxes draw on the half-transparent texture.
			GUI.skin.box.normal.background = TransBoxTex;
			
			// The instruction box shows only before the final score.
			if(QuizBoxInfo && !QuizResultBox)
			{
				if(Screen.width > 1400 || Screen.height > 1400)
					GUI.Box(new Rect(Screen.width/2-300,Screen.height/2 -btnY,600, btnY*2),langinfo.quizinstrnames[mLang], boxStyle);
				else
					GUI.Box(new Rect(Screen.width/2-200,Screen.height/2 -btnY,400, btnY*2),langinfo.quizinstrnames[mLang], boxStyle);
			}
			
			if(QuizResultBox)
			{
				if(Screen.width > 1400 || Screen.height > 1400)
					GUI.Box(new Rect(Screen.width/2-350,Screen.height/2 -80,700, btnY*3),QuizFinalString, boxStyle);
				else
					GUI.Box(new Rect(Screen.width/2-200,Screen.height/2 -80,400, btnY*3),QuizFinalString, boxStyle);
			}
			
			
			// Status box between the quiz buttons: progress such as "Quiz 3/10", or the verdict.
			GUI.Box(new Rect(Screen.width/2-btnX+10,Screen.height-btnY-btnM-10,btnX*2, btnY),ResultString, boxStyle);
			
			
			
			// Leave restores answer colors, ends quiz mode, and lets ResetObject bring back
			// everything StartQuiz hid.
			if(GUI.Button(new Rect(Screen.width/2+btnX+20,Screen.height-btnY-btnM-10,btnX,btnY),"Leave",buttonStyle))
			{
				ClearQuizObjects();
				QuizMode = false;
				ResetObject();
				mShowName = false;
			}
		}
		
	}
	
	/// <summary>
	/// Draws the window content for mInfoMode. In modes 1 to 4 it also runs one step of any pending
	/// group load and draws a progress bar, so loading only advances while one of those modes is
	/// shown.
	/// </summary>
	private void DoMyWindow(int windowID) {
		int buttonSizeX, buttonSizeY,btnGap;
		GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
		if(Screen.width > 2000 || Screen.height > 2000)
		{
			buttonStyle.fontSize = 45;
			buttonSizeX = 220;
			buttonSizeY = 80;
			btnGap = 200;
		}
		else if(Screen.width > 1400 || Screen.height > 1400)
		{
			buttonStyle.fontSize = 30;
			buttonSizeX = 200;
			buttonSizeY = 70;
			btnGap = 150;
		}
		else if(Screen.width > 850 || Screen.height > 850)
		{
			buttonStyle.fontSize = 25;
			buttonSizeX = 120;
			buttonSizeY = 50;
			btnGap = 110;
		}
		else
		{
			buttonStyle.fontSize = 20;
			buttonSizeX = 90;
			buttonSizeY = 40;
			btnGap = 80;
		}
		
		
		// Style of the info text; its size is the tier size times mFontZoom.
		GUIStyle myButtonStyle = new GUIStyle(GUI.skin.label);
		if(Screen.width > 2000 || Screen.height > 2000)
		{
			myButtonStyle.fontSize = (int)(48*mFontZoom);
		}
		else if(Screen.width > 1400 || Screen.height > 1400)
		{
			myButtonStyle.fontSize = (int)(38*mFontZoom);
		}
		else if(Screen.width > 850 || Screen.height > 850)
		{
			myButtonStyle.fontSize = (int)(32*mFontZoom);
		}
		else
		{
			myButtonStyle.fontSize = (int)(30*mFontZoom);
		}
		
		
		myButtonStyle.alignment = TextAnchor.UpperLeft;
		myButtonStyle.wordWrap=true;
		myButtonStyle.normal.textColor = Color.white;
		myButtonStyle.richText = true;
		
		
		// title bar
		GUIStyle titleStyle = new GUIStyle(GUI.skin.label);
		if(Screen.width > 2000 || Screen.height > 2000)
		{
			titleStyle.fontSize = 55;
		}
		else if(Screen.width > 1400 || Screen.height > 1400)
		{
			titleStyle.fontSize = 45;
		}
		else if(Screen.width > 850 || Screen.height > 850)
		{
			titleStyle.fontSize = 30;
		}
		else
		{
			titleStyle.fontSize = 25;
		}
		titleStyle.normal.textColor = Color.yellow;
		titleStyle.alignment = TextAnchor.MiddleCenter;
		// While Loading is true the close button is hidden. Closing clears the mode and
		// whichSystem.
		if(!Loading)
		{
			if(GUI.Button(new Rect(Screen.width-buttonSizeX,5,buttonSizeX,buttonSizeY),mCloseIcon,"label"))
			{
				mInfoMode = -1;
				mShowBox = false;
				whichSystem = -1;
			}
		}
		GUI.Label(new Rect(40, 0, Screen.width-80, buttonSizeY),mBoxTitle,titleStyle);
		
		float viewWidth = Screen.width-19;
		
		if(mInfoMode == 0)
		{
			// font zoom
			if(GUI.Button(new Rect(5,5,buttonSizeY,buttonSizeY),mFontInIcon,"label"))
			{
				// Each press multiplies or divides by 1.2 and is saved: 1.0 becomes 1.2 then 1.44,
				// and in the >850 tier the text becomes (int)(32*1.44) = 46.
				mFontZoom *= 1.2f;
				PlayerPrefs.SetFloat("FONTZOOM",mFontZoom);
			}
			if(GUI.Button(new Rect(5+2*buttonSizeY,5,buttonSizeY,buttonSizeY),mFontDeIcon,"label"))
			{
				mFontZoom /= 1.2f;
				PlayerPrefs.SetFloat("FONTZOOM",mFontZoom);
			}
				
			
			GUIContent content = new GUIContent(mdetail);
			// Height of the wrapped text at the view width, raised to at least the visible area so
			// short text still fills the scroll view.
			mInfoHeight = myButtonStyle.CalcHeight (content,viewWidth);
			if(mInfoHeight < (Screen.height/2-35))
			{
				mInfoHeight = Screen.height/2-35;
			}
			
			
			Rect viewrect = new Rect(0, 0,viewWidth, mInfoHeight);
			// The scroll view sits under the title row and stops btnGap above the window's lower
			// edge.
			scrollPosition = GUI.BeginScrollView(new Rect(2, buttonSizeY+5, Screen.width, Screen.height/2-(buttonSizeY+5)-btnGap), scrollPosition, viewrect);
			GUI.Label(new Rect(0, 0, viewWidth, mInfoHeight),mdetail,myButtonStyle);
			GUI.EndScrollView();
			
		}
		else if(mInfoMode == 1)
		{
			Texture2D checkbtn;
			
			// The scroll view starts 67 down; inside it the first row is drawn at 67-45 = 22, and
			// each later row sits btnSize lower.
			int offsetbtnup = 67;
			
			int btnMove, btnSize, btnInnerMove;
			
			if(Screen.width > 1400 || Screen.height > 1400)
			{
				btnSize = 110;
				btnInnerMove = 100;
				btnMove = 10;
			}
			else if(Screen.width > 850 || Screen.height > 850)
			{
				btnSize = 70;
				btnInnerMove = 60;
				btnMove = 0;
			}
			else
			{
				btnSize = 70;
				btnInnerMove = 60;
				btnMove = 0;
			}
			
			
			mBoxTitle = langinfo.systemnames[mLang];
			
			GUIStyle sysLabelStyle = new GUIStyle(GUI.skin.label);
			sysLabelStyle.alignment = TextAnchor.MiddleLeft;
			sysLabelStyle.fontSize = 30;
			
			// Content height for six rows of btnSize.
			mInfoHeight = offsetbtnup+10+btnSize*5;
			
			Rect viewrect = new Rect(0, 0,viewWidth, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(2, offsetbtnup, Screen.width, Screen.height/2-offsetbtnup-btnGap), scrollPosition, viewrect);
			
			offsetbtnup-=45;
			// 1st
			if(mMuscleSystemLoad == false)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(50+btnInnerMove,offsetbtnup+btnMove,300,45),langinfo.musclesysnames[mLang],sysLabelStyle);
			// Checking starts the loader at group 0. Unchecking muscles only deactivates their
			// groups; the other systems first drop their transparent entries and then have their
			// groups destroyed.
			if(GUI.Button(new Rect(50,offsetbtnup-10,btnInnerMove,btnInnerMove),checkbtn,"label"))
			{
				whichSystem = 1;
				mMuscleSystemLoad = !mMuscleSystemLoad;
				if(mMuscleSystemLoad)
				{
					mLoadIndex = 0;
					mMaxIndex = musclefilenames.Length;
				}
				else
				{
					UnLoadMuscleObjects();
				}
								    
			}
			
			// 2nd
			if(mCirSystemLoad == false)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(50+btnInnerMove,offsetbtnup+btnMove+btnSize,300,45),langinfo.cirsysnames[mLang],sysLabelStyle);
			if(GUI.Button(new Rect(50,offsetbtnup-10+btnSize,btnInnerMove,btnInnerMove),checkbtn,"label"))
			{
				whichSystem = 2;
				mCirSystemLoad = !mCirSystemLoad;
				if(mCirSystemLoad)
				{
					mLoadIndex = 0;
					mMaxIndex = circufilenames.Length;
				}
				else
				{
					// ClearTransObj runs before UnLoadObjects, so TransObjArr keeps no entries
					// that point at destroyed objects.
					ClearTransObj("Circulatory");
					UnLoadObjects();
				}
			}
			
			// 3rd
			if(mDigSystemLoad == false)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(50+btnInnerMove,offsetbtnup+btnMove+btnSize*2,300,45),langinfo.digsysnames[mLang],sysLabelStyle);
			if(GUI.Button(new Rect(50,offsetbtnup-10+btnSize*2,btnInnerMove,btnInnerMove),checkbtn,"label"))
			{
				whichSystem = 3;
				mDigSystemLoad = !mDigSystemLoad;
				if(mDigSystemLoad)
				{
					mLoadIndex = 0;
					mMaxIndex = digestfilenames.Length;
				}
				else
				{
					ClearTransObj("Digestive");
					UnLoadObjects();
				}
			}
			
			// 4th
			if(mNevSystemLoad == false)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(50+btnInnerMove,offsetbtnup+btnMove+btnSize*3,300,45),langinfo.nersysnames[mLang],sysLabelStyle);
			if(GUI.Button(new Rect(50,offsetbtnup-10+btnSize*3,btnInnerMove,btnInnerMove),checkbtn,"label"))
			{
				whichSystem = 4;
				mNevSystemLoad = !mNevSystemLoad;
				if(mNevSystemLoad)
				{
					mLoadIndex = 0;
					mMaxIndex = nervousfilenames.Length;
				}
				else
				{
					ClearTransObj("Nervous");
					UnLoadObjects();
				}
			}
			
			// 5th
			if(mResSystemLoad == false)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(50+btnInnerMove,offsetbtnup+btnMove+btnSize*4,300,45),langinfo.ressysnames[mLang],sysLabelStyle);
			if(GUI.Button(new Rect(50,offsetbtnup-10+btnSize*4,btnInnerMove,btnInnerMove),checkbtn,"label"))
			{
				// Respiratory uses code 6; no system uses 5.
				whichSystem = 6;
				mResSystemLoad = !mResSystemLoad;
				if(mResSystemLoad)
				{
					mLoadIndex = 0;
					mMaxIndex = respfilenames.Length;
				}
				else
				{
					ClearTransObj("Respiratory");
					UnLoadObjects();
				}
			}
			
			// 6th
			if(mUroSystemLoad == false)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(50+btnInnerMove,offsetbtnup+btnMove+btnSize*5,300,45),langinfo.urosysnames[mLang],sysLabelStyle);
			if(GUI.Button(new Rect(50,offsetbtnup-10+btnSize*5,btnInnerMove,btnInnerMove),checkbtn,"label"))
			{
				whichSystem = 7;
				
				mUroSystemLoad = !mUroSystemLoad;
				if(mUroSystemLoad)
				{
					mLoadIndex = 0;
					// Group count depends on gender: three male groups, four female.
					if(mGender)
					{
						mMaxIndex = urompfilenames.Length;
					}
					else
					{
						mMaxIndex = urofpfilenames.Length;
					}
				}
				else
				{
					GenderSwapped = false;
					ClearTransObj("Urogenital");
					UnLoadObjects();
				}
			}
			
			GUI.EndScrollView();
			
			
				
			//progress bar
			if(mLoadIndex >= 0 && whichSystem == 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50,buttonSizeY+5,Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50,buttonSizeY+5,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				
				
				// Starting Loading
				if(mMuscleLoaded)	//Enable
				{
					EnableMuscleObject();
				}
				else
				{
					LoadMuscleObjects();
				}
				
				mLoadIndex++;
				
				// The count passes the last load point by one step before the loader stops.
				if(mLoadIndex > mMaxIndex * 10)
				{
					mLoadIndex = -1;
				}
			}
			// Every other system goes through LoadObjects, which reads whichSystem to pick the
			// list and parent.
			if(mLoadIndex >= 0 && whichSystem > 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50,buttonSizeY+5,Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50,buttonSizeY+5,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				
				LoadObjects();
				
				mLoadIndex++;
				
				if(mLoadIndex > mMaxIndex * 10)
				{
					mLoadIndex = -1;
				}
			}
		}
        else if(mInfoMode == 2) //option
        {
			Texture2D checkbtn;
			
			int offsetbtnup = 74;
			
			int btnSize = 70;			
			
			mBoxTitle = langinfo.settingnames[mLang];
			
			int btnExtra;
			
			GUIStyle sysLabelStyle = new GUIStyle(GUI.skin.label);
			sysLabelStyle.alignment = TextAnchor.MiddleLeft;
			sysLabelStyle.fontSize = 30;
			
			GUIStyle sysLabelStyle1 = new GUIStyle(GUI.skin.label);
			sysLabelStyle1.alignment = TextAnchor.MiddleLeft;			
			sysLabelStyle1.normal.textColor = Color.green;
			sysLabelStyle1.fontSize = 25;
			
			if(Screen.width > 1400 || Screen.height > 1400)
			{
				btnSize = 100;
				sysLabelStyle.fontSize = 35;
				btnExtra = 40;
				sysLabelStyle1.fontSize = 30;
			}
			else if(Screen.width > 850 || Screen.height > 850)
			{
				btnSize = 60;
				sysLabelStyle.fontSize = 30;
				btnExtra = 0;
				sysLabelStyle1.fontSize = 25;
			}
			else
			{
				btnSize = 60;
				sysLabelStyle.fontSize = 30;
				btnExtra = 0;
				sysLabelStyle1.fontSize = 25;
			}
			
			//1st
			GUI.Label(new Rect(50,offsetbtnup,150,30+btnExtra),langinfo.gendergnames[mLang],sysLabelStyle1);
			if(mGender == false)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(110+btnExtra,offsetbtnup+40+btnExtra,300,45),langinfo.malenames[mLang],sysLabelStyle);
			// Male checkbox: acts only when switching. If urogenital is loaded, its groups are
			// destroyed and reloaded from the male list, marked as a gender swap.
			if(GUI.Button(new Rect(50,offsetbtnup+30+btnExtra,btnSize,btnSize),checkbtn,"label"))
			{
				if(!mGender)
				{
					whichSystem = 7;
				
					mGender = true;
					
				
					if(mUroSystemLoad)
					{
						GenderSwapped = true;
						ClearTransObj("Urogenital");
						UnLoadObjects();
						
						mLoadIndex = 0;
						mMaxIndex = urompfilenames.Length;
					}
				}
			}
			
			//2nd 		
			if(mGender == true)
			{
				checkbtn = mUnCheckedIcon;
			}
			else
			{
				checkbtn = mCheckedIcon;
			}
			GUI.Label(new Rect(310+btnExtra*3,offsetbtnup+40+btnExtra,300,45),langinfo.femalenames[mLang],sysLabelStyle);
			// Female checkbox, the mirror of the male one with the female list.
			if(GUI.Button(new Rect(250+btnExtra*2,offsetbtnup+30+btnExtra,btnSize,btnSize),checkbtn,"label"))
			{
				if(mGender)
				{
					whichSystem = 7;
				
					mGender = false;
					
				
					if(mUroSystemLoad)
					{
						GenderSwapped = true;
						ClearTransObj("Urogenital");
						UnLoadObjects();
						
						mLoadIndex = 0;
						mMaxIndex = urofpfilenames.Length;
					}
				}
			}
			
			
			GUIStyle buttonStyle1 = new GUIStyle(GUI.skin.button);
			buttonStyle1.fontSize = 25;
			
			
			GUI.Label(new Rect(50,offsetbtnup+85+btnExtra*2,400,35+btnExtra),langinfo.loadsavenames[mLang],sysLabelStyle1);
			
			if(GUI.Button(new Rect(290,offsetbtnup+120+btnExtra*3,180+btnExtra*4,50),langinfo.savenames[mLang],buttonStyle1))
			{
				SaveData();
			}
			
			// CheckLoadSystems fills the queue. With nothing to load, the slot is applied at once;
			// otherwise the loader below calls LoadData once the queue empties.
			if(GUI.Button(new Rect(290,offsetbtnup+120+60+btnExtra*4,180+btnExtra*4,50),langinfo.loadnames[mLang],buttonStyle1))
			{
				CheckLoadSystems();
				if(LoadSystemIDs.Count == 0)
				{
					LoadData();
				}
			}
			
			GUI.Label(new Rect(290,offsetbtnup+120+120+btnExtra*5,180,30),"Filename",sysLabelStyle);
			
			
			GUIStyle asciStyle1 = new GUIStyle(GUI.skin.textField);
			asciStyle1.fontSize = 25;
			// The field is limited to 25 characters and copied into the chosen slot name on every
			// draw, so typing renames the slot in the list; SaveData writes it out.
			FileNameText = GUI.TextField(new Rect(290,offsetbtnup+120+160+btnExtra*5,180+btnExtra*4,35),FileNameText,25,asciStyle1);
			if(ViewSelectedID>=0)
			{
				saveNames[ViewSelectedID] = FileNameText;
			}
			
			offsetbtnup+=120;
			
			mInfoHeight = 600;
	
			Rect viewrect = new Rect(0, 0,240, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(2, offsetbtnup + 3* btnExtra, 270,Screen.height/2-offsetbtnup-btnGap), scrollPosition, viewrect);
			int ic;
			// Slot list: the chosen slot is yellow, the others gray; each button is 50 high on a
			// 55 step, so ten fit in the 600 high content.
			for(ic = 0;ic<numofSlots;ic++)
			{
				if(ViewSelectedID == ic) GUI.color = Color.yellow;
				else GUI.color = Color.gray;
				if(GUI.Button(new Rect(10,55*ic,230, 50),saveNames[ic],buttonStyle1))
				{
					ViewSelectedID = ic;
					FileNameText = saveNames[ViewSelectedID];
				}
			}
			
			GUI.EndScrollView();
			
			//progress bar
			if(mLoadIndex >= 0 && whichSystem == 1)
			{
				// In this mode the loader also drives slot loads: when one system finishes and the
				// queue is not empty, its entry is popped, and then either the slot is applied or
				// the next system starts.
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50,45,Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50,45,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				if(mMuscleLoaded)
				{
					EnableMuscleObject();
				}
				else
				{
					LoadMuscleObjects();
				}
				
				mLoadIndex++;
				if(mLoadIndex > (mMaxIndex * 10) && LoadSystemIDs.Count == 0)
				{
					mLoadIndex = -1;
				}
				else if(mLoadIndex > (mMaxIndex * 10))
				{
					LoadSystemIDs.RemoveAt(0);
					
					if(LoadSystemIDs.Count == 0)
					{
						mLoadIndex = -1;
						LoadData();
					}
					else
					{
						setLoadSystems();
					}
					
				}
				
			}
			if(mLoadIndex >= 0 && whichSystem > 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50,45,Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50,45,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				LoadObjects();
				
				mLoadIndex++;
				
				if(mLoadIndex > (mMaxIndex * 10))
				{
					// A gender-swap reload, or a load with no queue, simply stops; a queued one
					// pops and continues as above.
					if(GenderSwapped || LoadSystemIDs.Count == 0)
					{
						mLoadIndex = -1;
						GenderSwapped = false;
					}
					else
					{
						LoadSystemIDs.RemoveAt(0);
					
						if(LoadSystemIDs.Count == 0)
						{
							mLoadIndex = -1;
							LoadData();
						}
						else
						{
							setLoadSystems();
						}
					}
					
				}
			}
			
        }
		else if(mInfoMode == 3)
        {
			mBoxTitle = "Search";
			
			int i, extralay, offset1;
			
			
			GUIStyle sysLabelStyle1 = new GUIStyle(GUI.skin.label);
			GUIStyle sysLabelStyle2 = new GUIStyle(GUI.skin.label);
			GUIStyle sbutStyle = new GUIStyle(GUI.skin.button);
			
			int offsety = 77;
			
			GUIStyle ssearchstyle = new GUIStyle(GUI.skin.textField);
			ssearchstyle.fontSize = 30;
			// Search text is limited to 25 characters.
			searchText = GUI.TextField(new Rect(10, offsety, 300 ,40),searchText,25,ssearchstyle);
			
			sysLabelStyle1.alignment = TextAnchor.MiddleLeft;
			sysLabelStyle1.normal.textColor = Color.white;
			sysLabelStyle1.fontSize = 25;
			
			sysLabelStyle2.alignment = TextAnchor.MiddleLeft;
			sysLabelStyle2.normal.textColor = Color.green;
			sysLabelStyle2.fontSize = 25;
			
			sbutStyle.fontSize = 25;
			
			
			if(Screen.width > 1400 || Screen.height > 1400)
			{
				offset1 = 100;
				extralay = 20;
				sysLabelStyle2.fontSize = 35;
				sbutStyle.fontSize = 35;
				sysLabelStyle1.fontSize = 35;
			}
			else if(Screen.width > 850 || Screen.height > 850)
			{
				offset1 = 100;
				extralay = 0;
				sysLabelStyle2.fontSize = 25;
				sbutStyle.fontSize = 25;
				sysLabelStyle1.fontSize = 25;
			}
			else
			{
				offset1 = 100;
				extralay = 0;
				sysLabelStyle2.fontSize = 25;
				sbutStyle.fontSize = 25;
				sysLabelStyle1.fontSize = 25;
			}
			
			// Matching starts at three characters and is redone on every draw of the window.
			if(searchText.Length >= 3) 
			{
				SearchFunc(searchText);
				
				int sarchres = searchResults.Count;
				
				if(sarchres > 0)
				{
					mInfoHeight = (sarchres+1) * 55;
					Rect sviewrect1 = new Rect(0, 0,Screen.width-50, mInfoHeight);
					scrollPosition = GUI.BeginScrollView(new Rect(2, offsety+40, Screen.width, Screen.height/2-offsety-btnGap), scrollPosition, sviewrect1);
					for(i=0;i<sarchres;i++)
					{
						GUI.Label(new Rect(offset1+extralay,10+(55+extralay)*i,Screen.width-50,55+extralay),searchType[i],sysLabelStyle2);
						GUI.Label(new Rect(offset1+40+extralay,10+(55+extralay)*i,Screen.width-50,55+extralay),searchResults[i],sysLabelStyle1);
						// "go to" keeps the pick so it can be shown after a load, then selects or
						// starts loading the system.
						if(GUI.Button(new Rect(5,10+(55+extralay)*i,90+extralay,50+extralay),"go to",sbutStyle))
						{
							SearchSelectedID = i;
							SearchSelectedName = searchResults[i];
							SearchSelectedType = searchType[i];
							SelectByName(searchResults[i], searchType[i]);
							
						}
					}
					GUI.EndScrollView();
				}
				
				
			}
			
			
			
			//progress bar
			if(mLoadIndex >= 0 && whichSystem == 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50,45,Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50,45,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				
				if(mMuscleLoaded)
				{
					EnableMuscleObject();
				}
				else
				{
					LoadMuscleObjects();
				}
				
				mLoadIndex++;
				if(mLoadIndex > mMaxIndex * 10)
				{
					mLoadIndex = -1;
					// When the system finishes loading, the waiting search pick is shown.
					if(SearchSelectedID >= 0) SetSearchObject(SearchSelectedName, SearchSelectedType);
					SearchSelectedID = -1;
				}
				
			}
			
			if(mLoadIndex >= 0 && whichSystem > 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50,45,Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50,45,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				
				LoadObjects();
				
				mLoadIndex++;
				if(mLoadIndex > mMaxIndex * 10)
				{
					mLoadIndex = -1;
					if(SearchSelectedID >= 0) SetSearchObject(SearchSelectedName, SearchSelectedType);
					SearchSelectedID = -1;
				}
			}
			
        }
		else if(mInfoMode == 4)
		{
			// Only these two systems are offered; QuizSystemID indexes this array.
			string[] quizSysName = new string[2] {"Skeletal","Muscular"};
			
			mBoxTitle = langinfo.quizselectnames[mLang];
			
			int i, numOfRegion;
			
			int offsety = 65;
			
			string[] regionName;
			
			GUIStyle sysLabelStyle1 = new GUIStyle(GUI.skin.label);
			GUIStyle sbutStyle = new GUIStyle(GUI.skin.button);
			
			sysLabelStyle1.alignment = TextAnchor.MiddleLeft;
			sysLabelStyle1.normal.textColor = Color.green;
			sysLabelStyle1.fontSize = 25;
			
			sbutStyle.fontSize = 25;
			
			int btnMove;
			
			
			
			if(Screen.width > 1400 || Screen.height > 1400)
			{
				btnMove = 20;
				sbutStyle.fontSize = 35;
				sysLabelStyle1.fontSize = 35;
			}
			else if(Screen.width > 850 || Screen.height > 850)
			{
				btnMove = 0;
				sbutStyle.fontSize = 25;
				sysLabelStyle1.fontSize = 25;
			}
			else
			{
				btnMove = 0;
				sbutStyle.fontSize = 25;
				sysLabelStyle1.fontSize = 25;
			}
			
			GUI.Label(new Rect(60,offsety+20,150,35+btnMove),langinfo.sysnames[mLang],sysLabelStyle1);
			GUI.Label(new Rect(310,offsety+20,200,35+btnMove),langinfo.regionnames[mLang],sysLabelStyle1);
			
			// The Start button turns green once both a system and a region are chosen.
			if(QuizSystemID >= 0 && QuizRegionID >= 0) GUI.color = Color.green;
			if(GUI.Button(new Rect(10,offsety+btnMove+60+(55+btnMove*3)*4-btnGap,440+btnMove*8,50),langinfo.startnames[mLang],sbutStyle))
			{
				// start quiz
				if(QuizSystemID >= 0 && QuizRegionID >= 0)
				{
					// SetSystemQuiz unloads everything. For Skeletal it returns false and the quiz
					// starts now; otherwise it starts a load, and the loader below starts the quiz
					// when it ends.
					if(SetSystemQuiz(quizSysName[QuizSystemID]) == false)
					{
						StartQuiz(quizSysName[QuizSystemID]);
					}
					
				}
				
			}
			
			for(i=0 ; i < quizSysName.Length ; i++)
			{
				if(QuizSystemID==i) GUI.color = Color.yellow;
				else GUI.color = Color.gray;
				if(GUI.Button(new Rect(10,offsety+btnMove+60+(55+btnMove)*i,190+btnMove*4,50+btnMove),quizSysName[i],sbutStyle))
				{
					QuizSystemID = i;
				}
			}
			
			
			// Region names for the chosen system; placeholders appear before any system is chosen.
			if(QuizSystemID == 0)
			{
				numOfRegion = quizinfo.skeletalName.Length;
				regionName = quizinfo.skeletalName;
			}
			else if(QuizSystemID == 1)
			{
				numOfRegion = quizinfo.muscularName.Length;
				regionName = quizinfo.muscularName;
			}
			else if(QuizSystemID == 2)
			{
				numOfRegion = quizinfo.CirculatoryName.Length;
				regionName = quizinfo.CirculatoryName;
			}
			else if(QuizSystemID == 3)
			{
				numOfRegion = quizinfo.NervousName.Length;
				regionName = quizinfo.NervousName;
			}
			else
			{
				numOfRegion = 5;
				regionName = new string[5] {"empty","empty","empty","empty","empty"};
			}
			

			
			
			offsety+=50;
			
			mInfoHeight = 60*numOfRegion;
	
			Rect viewrect = new Rect(0, 0,240, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(210+btnMove*4, offsety+10+btnMove, 270+btnMove*4,220+btnMove*10-btnGap), scrollPosition, viewrect);
			for(i = 0;i<numOfRegion;i++)
			{
				if(QuizRegionID == i) GUI.color = Color.yellow;
				else GUI.color = Color.gray;
				if(GUI.Button(new Rect(10,(55+btnMove)*i,230+btnMove*4, 50+btnMove),regionName[i],sbutStyle))
				{
					
					QuizRegionID = i;
				}
			}
			
			GUI.EndScrollView();
			//progress bar
			if(mLoadIndex >= 0 && whichSystem == 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50, 45, Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50, 45,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				if(mMuscleLoaded)
				{
					EnableMuscleObject();
				}
				else
				{
					LoadMuscleObjects();
				}
				
				mLoadIndex++;
				if(mLoadIndex > mMaxIndex * 10)
				{
					mLoadIndex = -1;
					// Quiz start after its system finishes loading.
					if(QuizSystemID >= 0 && QuizRegionID >= 0) StartQuiz(quizSysName[QuizSystemID]);
				}
				
			}
			
			if(mLoadIndex >= 0 && whichSystem > 1)
			{
				GUI.skin.box.normal.background = texBack;
				GUI.Box(new Rect(50,45,Screen.width-100, 30),GUIContent.none);
				GUI.skin.box.normal.background = texFront;
				GUI.Box(new Rect(50,45,(Screen.width-100) * (mLoadIndex / (mMaxIndex * 10.0f)), 30),GUIContent.none);
				LoadObjects();
				
				mLoadIndex++;
				
				if(mLoadIndex > mMaxIndex * 10)
				{
					mLoadIndex = -1;
					if(QuizSystemID >= 0 && QuizRegionID >= 0) StartQuiz(quizSysName[QuizSystemID]);					
				}
			}

			
		}
		else if(mInfoMode == 5)
		{
			mBoxTitle = "Help";
			
			int titleSize;
			
			GUIStyle labelStyle = new GUIStyle(GUI.skin.label);
			labelStyle.alignment = TextAnchor.MiddleCenter;
			labelStyle.normal.textColor = Color.white;
			labelStyle.normal.background  = texBack;
			
			if(Screen.width > 850 || Screen.height > 850)
			{
				labelStyle.fontSize = 30;
				titleSize=45;
			}
			else
			{
				labelStyle.fontSize = 25;
				titleSize=35;
			}
			
			GUIStyle labelStyle1 = new GUIStyle(GUI.skin.label);
			labelStyle1.alignment = TextAnchor.MiddleLeft;
			labelStyle1.normal.textColor = Color.white;
			
			if(Screen.width > 850 || Screen.height > 850)
			{
				labelStyle1.fontSize = 30;
			}
			else
			{
				labelStyle1.fontSize = 25;
			}
			
			
			GUIStyle labelStyle2 = new GUIStyle(GUI.skin.label);
			labelStyle2.alignment = TextAnchor.UpperLeft;
			labelStyle2.normal.textColor = Color.white;
			labelStyle2.richText = true;
			
			if(Screen.width > 850 || Screen.height > 850)
			{
				labelStyle2.fontSize = 28;
			}
			else
			{
				labelStyle2.fontSize = 22;
			}
			
			viewWidth = Screen.width-20;
			
			// Help uses a fixed layout 1540 pixels tall.
			mInfoHeight = 1540;
	
			Rect viewrect = new Rect(0, 0,viewWidth, mInfoHeight);
			scrollPosition = GUI.BeginScrollView(new Rect(2, 45, Screen.width, Screen.height/2-45-btnGap), scrollPosition, viewrect);
			
			GUI.Label(new Rect(10, 5, viewWidth, titleSize),langinfo.touchnames[mLang],labelStyle);
			GUI.Box(new Rect(10,45,150, 360), mHelpTouchIcon,"label");
			GUI.Label(new Rect(180, 55,Screen.width-200, 45),langinfo.selectnames[mLang],labelStyle1);
			GUI.Label(new Rect(180, 135,Screen.width-200, 45),langinfo.rotatenames[mLang],labelStyle1);
			GUI.Label(new Rect(180, 215,Screen.width-200, 45),langinfo.zoomames[mLang],labelStyle1);
			GUI.Label(new Rect(180, 295,Screen.width-200, 45),langinfo.pannames[mLang],labelStyle1);
			
			GUI.Label(new Rect(10, 345, viewWidth, titleSize),langinfo.sidenames[mLang],labelStyle);
			GUI.Label(new Rect(10, 395, 45, 45),mBackIcon,"label");
			GUI.Label(new Rect(10, 445, 45, 45),mSolidIcon,"label");
			GUI.Label(new Rect(10, 495, 45, 45),mTransHalfIcon,"label");
			GUI.Label(new Rect(10, 545, 45, 45),mTransIcon,"label");
			GUI.Label(new Rect(80, 395, Screen.width-100, 45),langinfo.resetnames[mLang],labelStyle1);
			GUI.Label(new Rect(80, 445, Screen.width-100, 45),langinfo.shownames[mLang],labelStyle1);
			GUI.Label(new Rect(80, 495, Screen.width-100, 45),langinfo.fadenames[mLang],labelStyle1);
			GUI.Label(new Rect(80, 545, Screen.width-100, 45),langinfo.hidenames[mLang],labelStyle1);
			GUI.Label(new Rect(10, 610, 45, 45),mSearchIcon,"label");
			GUI.Label(new Rect(10, 660, 45, 45),mMoreIcon,"label");
			GUI.Label(new Rect(10, 710, 45, 45),mOptionIcon,"label");
			GUI.Label(new Rect(10, 760, 45, 45),mInfoIcon,"label");
			GUI.Label(new Rect(10, 810, 45, 45),mQuizIcon,"label");
			
			GUI.Label(new Rect(80, 610, Screen.width-100, 70),langinfo.searchnames[mLang],labelStyle2);
			GUI.Label(new Rect(80, 660, Screen.width-100, 70),langinfo.morenames[mLang],labelStyle2);
			GUI.Label(new Rect(80, 710, Screen.width-100, 70),langinfo.optionnames[mLang],labelStyle2);
			GUI.Label(new Rect(80, 760, Screen.width-100, 70),langinfo.infonames[mLang],labelStyle2);
			GUI.Label(new Rect(80, 810, Screen.width-100, 70),langinfo.quizdesnames[mLang],labelStyle2);
			
			GUI.Label(new Rect(10, 870, viewWidth, titleSize),langinfo.loadsavenames[mLang],labelStyle);
			GUI.Label(new Rect(10, 910, Screen.width-40, 170),langinfo.loadsavedesnames[mLang],labelStyle2);
			
			GUI.Label(new Rect(10, 1090, viewWidth, titleSize),langinfo.quiznames[mLang],labelStyle);
			GUI.Label(new Rect(10, 1130, Screen.width-40, 260),langinfo.quizlongnames[mLang],labelStyle2);
			
			GUI.Label(new Rect(10, 1400, viewWidth, titleSize),langinfo.groupnames[mLang],labelStyle);
			GUI.Label(new Rect(10, 1445, Screen.width-40, 150),langinfo.groupdesnames[mLang],labelStyle2);
				
			GUI.EndScrollView();
		}
		else if(mInfoMode == 6) // language
        {
            Texture2D checkbtn;
			
			int offsetbtnup = 74;
			
			int btnSize;

			int btnGap1;
			
			mBoxTitle = "Choose your language";
			
			GUIStyle sysLabelStyle = new GUIStyle(GUI.skin.label);
			sysLabelStyle.alignment = TextAnchor.MiddleLeft;
			sysLabelStyle.fontSize = 30;
			
			GUIStyle sysLabelStyle1 = new GUIStyle(GUI.skin.label);
			sysLabelStyle1.alignment = TextAnchor.MiddleLeft;			
			sysLabelStyle1.normal.textColor = Color.green;
			sysLabelStyle1.fontSize = 25;
			
			if(Screen.width > 1400 || Screen.height > 1400)
			{
				btnSize = 100;
				sysLabelStyle.fontSize = 50;
				btnGap1 = 20;
				sysLabelStyle1.fontSize = 40;
			}
			else if(Screen.width > 850 || Screen.height > 850)
			{
				btnSize = 60;
				sysLabelStyle.fontSize = 35;
				btnGap1 = 10;
				sysLabelStyle1.fontSize = 25;
			}
			else
			{
				btnSize = 60;
				sysLabelStyle.fontSize = 30;
				btnGap1 = 10;
				sysLabelStyle1.fontSize = 25;
			}
			
			//1st
			if(mLang == 0)
			{
				checkbtn = mCheckedIcon;
			}
			else
			{
				checkbtn = mUnCheckedIcon;
			}
			
			// Each language has two buttons, the checkbox and the flag; both set and persist
			// mLang.
			if(GUI.Button(new Rect(50,offsetbtnup,btnSize,btnSize),checkbtn,"label"))
			{
				mLang = 0;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			
			if(GUI.Button(new Rect(50+btnSize,offsetbtnup,btnSize,btnSize),mEnglishIcon,"label"))
			{
				mLang = 0;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			GUI.Label(new Rect(50+btnSize*2,offsetbtnup+btnGap1/2,400,btnSize-btnGap1),"English",sysLabelStyle);
			
			
			if(mLang == 1)
			{
				checkbtn = mCheckedIcon;
			}
			else
			{
				checkbtn = mUnCheckedIcon;
			}
			
			if(GUI.Button(new Rect(50,offsetbtnup+btnGap1+btnSize,btnSize,btnSize),checkbtn,"label"))
			{
				mLang = 1;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			
			if(GUI.Button(new Rect(50+btnSize,offsetbtnup+btnGap1+btnSize,btnSize,btnSize),mFrenchIcon,"label"))
			{
				mLang = 1;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			GUI.Label(new Rect(50+btnSize*2,offsetbtnup+btnGap1+btnGap1/2+btnSize,400,btnSize-btnGap1),"French",sysLabelStyle);
			
			
			if(mLang == 2)
			{
				checkbtn = mCheckedIcon;
			}
			else
			{
				checkbtn = mUnCheckedIcon;
			}
			
			if(GUI.Button(new Rect(50,offsetbtnup+btnGap1*2+btnSize*2,btnSize,btnSize),checkbtn,"label"))
			{
				mLang = 2;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			
			if(GUI.Button(new Rect(50+btnSize,offsetbtnup+btnGap1*2+btnSize*2,btnSize,btnSize),mSpanishIcon,"label"))
			{
				mLang = 2;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			GUI.Label(new Rect(50+btnSize*2,offsetbtnup+btnGap1*2+btnGap1/2+btnSize*2,400,btnSize-btnGap1),"Spanish",sysLabelStyle);
			
			
			if(mLang == 3)
			{
				checkbtn = mCheckedIcon;
			}
			else
			{
				checkbtn = mUnCheckedIcon;
			}
			
			if(GUI.Button(new Rect(50,offsetbtnup+btnGap1*3+btnSize*3,btnSize,btnSize),checkbtn,"label"))
			{
				mLang = 3;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			
			if(GUI.Button(new Rect(50+btnSize,offsetbtnup+btnGap1*3+btnSize*3,btnSize,btnSize),mGermanIcon,"label"))
			{
				mLang = 3;
				PlayerPrefs.SetInt("LANGUAGE",mLang);
			}
			GUI.Label(new Rect(50+btnSize*2,offsetbtnup+btnGap1*3+btnGap1/2+btnSize*3,400,btnSize-btnGap1),"German",sysLabelStyle);
			
        }
	}
	
	
	/// <summary>
	/// Opens the systems window.
	/// </summary>
	private void More()
	{
		mShowBox = true;
		mInfoMode = 1;
	}
	
	
	
	
	/// <summary>
	/// Opens the quiz selection window.
	/// </summary>
	private void QuizSelection()
	{
		mShowBox = true;
		mInfoMode = 4;
	}
	
	/// <summary>
	/// Opens the help window.
	/// </summary>
	private void Help()
	{
		mShowBox = true;
		mInfoMode = 5;
	}
	
	/// <summary>
	/// Writes the name of every active renderer under Nervous to NeNames.txt in the working
	/// directory, one per line followed by a comma.
	/// </summary>
	private void WriteFile()
	{
		GameObject partparentObj = null;
        Transform[] ptrans;
		partparentObj = null;
		
		foreach (Transform child in mGORoot.transform)
		{
			if(child.gameObject.name=="Nervous")
			{
				partparentObj = child.gameObject;
				break;
			}
		}
		
		// GetComponentsInChildren without arguments returns only active objects.
		ptrans = partparentObj.GetComponentsInChildren<Transform>();
		
		
		int cnt=0;
		foreach(Transform child in ptrans)
		{
			if(child.gameObject.renderer != null)
			{
				cnt++;
			}
		}
		
		cnt = 0;
		string Text;
		StreamWriter sw = new StreamWriter("NeNames.txt");
		foreach(Transform child in ptrans)
		{
			if(child.gameObject.renderer != null)
			{
				Text = child.gameObject.name;
				Text+=",";
				sw.WriteLine(Text);
				cnt++;
			}
		}

		sw.Close();

	}	
	
	/// <summary>
	/// Saves the chosen slot. index.dat is rewritten with all slot names, then Slot&lt;n&gt; gets
	/// the view block, "SystemLoaded" with the loaded systems (gender after Urogenital) and "END",
	/// then a section per system of visible renderer names closed by "END", and finally an optional
	/// "TRANS" list.
	/// </summary>
	private void SaveData()
	{
		int iy;
		
		//save file names
		if(ViewSelectedID < 0) return;
		string fname = "empty";		
		
		FileInfo theSourceFile = null;
		// index.dat is deleted and rewritten in full each time, in slot order.
		theSourceFile = new FileInfo(saveDir+"//index.dat");
		if(theSourceFile != null && theSourceFile.Exists)
		{
			theSourceFile.Delete();
		}
		StreamWriter wr = new StreamWriter(saveDir+"//index.dat");
		string eslot = "empty"+ViewSelectedID;
		// An unnamed slot is named on first save: slot 3, still "empty3", becomes "slot3".
		if(saveNames[ViewSelectedID] == eslot)
		{
			saveNames[ViewSelectedID] = "slot" + ViewSelectedID;
			FileNameText = saveNames[ViewSelectedID];
		}
		for(iy=0;iy<numofSlots;iy++)
		{
			wr.WriteLine(saveNames[iy]);
		}
		
		wr.Close();
		
		//save file names
		// and check saved system
		fname = "Slot"+ViewSelectedID;		
		
		// The data file name depends only on the slot index, so renaming a slot does not move its
		// data.
		theSourceFile = null;
		theSourceFile = new FileInfo(saveDir+"//"+fname);
		if(theSourceFile != null && theSourceFile.Exists)
		{
			theSourceFile.Delete();
		}
		wr = new StreamWriter(saveDir+"//"+fname);
		
		// The view block comes first; both readers expect it to begin with a SCENE_SETTING line
		// and end at an END line.
		mTransform.SaveTransform(wr);
		
        //save system loaded information
        wr.WriteLine("SystemLoaded");
        // Systems are listed in code order; CheckLoadSystems queues them in this order.
        if (mMuscleSystemLoad == true)
        {
            wr.WriteLine("Muscular");
        }
        if (mCirSystemLoad == true)
        {
            wr.WriteLine("Circulatory");
        }
        if (mDigSystemLoad == true)
        {
            wr.WriteLine("Digestive");
        }
        if (mNevSystemLoad == true)
        {
            wr.WriteLine("Nervous");
        }
        if (mResSystemLoad == true)
        {
            wr.WriteLine("Respiratory");
        }
        if (mUroSystemLoad == true)
        {
            wr.WriteLine("Urogenital");
            // Gender follows Urogenital on the next line, where CheckLoadSystems reads it.
            if(mGender)
			{
				wr.WriteLine("Male");
			}
			else
			{
				wr.WriteLine("Female");
			}
        }
        wr.WriteLine("END");
		
		//save skeletal system
		GameObject SkeletalObj;
		
        // The skeleton section is always written, since the skeleton is always present.
        wr.WriteLine("Skeletal");
        SkeletalObj = mGORoot.transform.FindChild("Skeletal").gameObject;
		SaveVisibleObj(wr, SkeletalObj);
		
		//save muscle system
		if(mMuscleSystemLoad == true)
		{
			GameObject MuscleObj;
	        
			MuscleObj = mGORoot.transform.FindChild("Muscular").gameObject;
			wr.WriteLine("Muscular");
			SaveVisibleObj(wr, MuscleObj);
		}
		
		//save circulatory system
		if(mCirSystemLoad == true)
		{
			GameObject CirObj;
			
			CirObj = mGORoot.transform.FindChild("Circulatory").gameObject;
			wr.WriteLine("Circulatory");
			SaveVisibleObj(wr, CirObj);
		}
		
		//save digestive system
		if(mDigSystemLoad == true)
		{
			GameObject DigObj;
			
			DigObj = mGORoot.transform.FindChild("Digestive").gameObject;
			wr.WriteLine("Digestive");
			SaveVisibleObj(wr, DigObj);
		}
		
		//save nervous system
		if(mNevSystemLoad == true)
		{
			GameObject NevObj;
	       
			NevObj = mGORoot.transform.FindChild("Nervous").gameObject;
			wr.WriteLine("Nervous");
			SaveVisibleObj(wr, NevObj);
		}
		
		//save respiratory system
		if(mResSystemLoad == true)
		{
			GameObject ResObj;
	       
			ResObj = mGORoot.transform.FindChild("Respiratory").gameObject;
			wr.WriteLine("Respiratory");
			SaveVisibleObj(wr, ResObj);
		}
		
		//save urogenital system
		if(mUroSystemLoad == true)
		{
			GameObject UroObj;
	        
			UroObj = mGORoot.transform.FindChild("Urogenital").gameObject;
			wr.WriteLine("Urogenital");
			SaveVisibleObj(wr, UroObj);
		}
		
		// save transparent objects
		SaveTransparentObj(wr);		
		
		wr.Close();
		
	}
	
	/// <summary>
	/// Reads the chosen slot's system list and prepares the scene. Listed systems not loaded are
	/// queued in LoadSystemIDs, urogenital is always reloaded with the saved gender, and loaded
	/// systems the slot lacks are unloaded. If something is queued, the first load is started; the
	/// options loader runs the rest and LoadData.
	/// </summary>
	private void CheckLoadSystems()
	{
		int i, k,testv;
		bool bParent=false;
		
		string fname;
		string dataline;
		
		List<int> iswitch=null;
		
		
		if(ViewSelectedID < 0) return;
		
		LoadSystemIDs.Clear();
		
		iswitch = new List<int>();
		
		fname = "Slot"+ViewSelectedID;

		FileInfo theSourceFile = null;
		theSourceFile = new FileInfo(saveDir+"//"+fname);
		// A missing or malformed slot leaves the queue empty, so the caller applies the slot
		// directly and LoadData returns early as well.
		if(theSourceFile == null || !theSourceFile.Exists)
		{
			return;
		}
		
		StreamReader reader = new StreamReader(saveDir+"//"+fname);
		dataline = reader.ReadLine();
		if(dataline != "SCENE_SETTING")
		{
			reader.Close();
			return;
		}
		
		// Skip the view block; only the system list matters here.
		while((dataline=reader.ReadLine())!=null)
		{
			if(dataline=="END") break;
		}
		
		
		dataline = reader.ReadLine();
		if(dataline != "SystemLoaded")
		{
			reader.Close();
			return;
		}
		
		
		// testv counts listed systems that are already loaded; later it is reused as scratch for
		// the code comparisons.
		testv = 0;
		while((dataline=reader.ReadLine())!=null)
		{
			if(dataline=="END") break;
			
			if(dataline=="Muscular")
			{
				iswitch.Add(1);
				if(mMuscleSystemLoad==false)
				{
					LoadSystemIDs.Add(1);
				}
				else
				{
					testv++;
				}
			}
			
			if(dataline=="Circulatory")
			{
				iswitch.Add(2);
				if(mCirSystemLoad==false)
				{
					LoadSystemIDs.Add(2);
				}
				else
				{
					testv++;
				}
			}
			
			if(dataline=="Digestive")
			{
				iswitch.Add(3);
				if(mDigSystemLoad==false)
				{
					LoadSystemIDs.Add(3);
				}
				else
				{
					testv++;
				}
			}
			
			if(dataline=="Nervous")
			{
				iswitch.Add(4);
				if(mNevSystemLoad==false)
				{
					LoadSystemIDs.Add(4);
				}
				else
				{
					testv++;
				}
			}
			
			if(dataline=="Respiratory")
			{
				iswitch.Add(6);
				if(mResSystemLoad==false)
				{
					LoadSystemIDs.Add(6);
				}
				else
				{
					testv++;
				}
			}
			
			// The gender line is consumed here. Urogenital is queued even when loaded, after
			// unloading it, because the saved gender may differ from the current one.
			if(dataline=="Urogenital")
			{
				string sg = reader.ReadLine();
				if(sg == "Male")
				{
					mGender = true;
				}
				if(sg == "Female")
				{
					mGender = false;
				}
				if(mUroSystemLoad == true)
				{
					whichSystem = 7;
					ClearTransObj("Urogenital");
					UnLoadObjects();
					
					mUroSystemLoad = false;
				}
				
				LoadSystemIDs.Add(7);
			}
		}
		
		reader.Close();
		
		if(LoadSystemIDs.Count==0)
		{
			// A slot that lists no systems unloads every loaded one, leaving only the skeleton.
			if(iswitch.Count==0)
			{
				if(mMuscleSystemLoad==true)
				{
					whichSystem = 1;
					UnLoadMuscleObjects();
					mMuscleSystemLoad = false;
				}
				
				
				if(mCirSystemLoad==true)
				{
					whichSystem = 2;
					ClearTransObj("Circulatory");
					UnLoadObjects();
					mCirSystemLoad = false;
				}
				
				
				if(mDigSystemLoad==true)
				{
					whichSystem = 3;
					ClearTransObj("Digestive");
					UnLoadObjects();
					mDigSystemLoad = false;
				}

				
				if(mNevSystemLoad==true)
				{
					whichSystem = 4;
					ClearTransObj("Nervous");
					UnLoadObjects();
					mNevSystemLoad = false;
				}
				
				
				if(mResSystemLoad==true)
				{
					whichSystem = 6;
					ClearTransObj("Respiratory");
					UnLoadObjects();
					mResSystemLoad = false;
				}
				
				
				if(mUroSystemLoad==true)
				{
					whichSystem = 7;
					ClearTransObj("Urogenital");
					UnLoadObjects();
					mUroSystemLoad = false;
				}
				
			}
			else
			{
				// Walk codes 1 to 7, skipping 5, and unload any loaded system the slot does not
				// list.
				for(k = 1 ; k < 8 ; k++ )
				{
					if(k==5) continue;
					whichSystem = k;
					bParent = false;
					
					for(i = 0 ; i < iswitch.Count ; i++ )
					{
						testv = iswitch[i];
						if(whichSystem==testv) 
						{
							bParent = true;
							break;
						} 
					}
					
					if(bParent==false)
					{
						if(whichSystem==1)// musc
						{
							UnLoadMuscleObjects();
							mMuscleSystemLoad = false;
							
						}
						if(whichSystem==2)// cir
						{
							ClearTransObj("Circulatory");
							UnLoadObjects();
							mCirSystemLoad = false;
						}
						if(whichSystem==3)// dig
						{
							ClearTransObj("Digestive");
							UnLoadObjects();
							mDigSystemLoad = false;
						}
						if(whichSystem==4)// ner
						{
							ClearTransObj("Nervous");
							UnLoadObjects();
							mNevSystemLoad = false;
						}
						if(whichSystem==6)// respi
						{
							ClearTransObj("Respiratory");
							UnLoadObjects();
							mResSystemLoad = false;
						}
						if(whichSystem==7)// uro
						{
							ClearTransObj("Urogenital");
							UnLoadObjects();
							mUroSystemLoad = false;
						}
					}
				}
			}
			
			return;
			
		}
			
		// The same pruning runs before the queued loads begin.
		for(k = 1 ; k < 8 ; k++ )
		{
			if(k==5) continue;
			whichSystem = k;
			bParent = false;
			
			for(i = 0 ; i < iswitch.Count ; i++ )
			{
				testv = iswitch[i];
				if(whichSystem==testv) 
				{
					bParent = true;
					break;
				} 
			}
			
			if(bParent==false)
			{
				if(whichSystem==1)// musc
				{
					UnLoadMuscleObjects();
					mMuscleSystemLoad = false;
					
				}
				if(whichSystem==2)// cir
				{
					ClearTransObj("Circulatory");
					UnLoadObjects();
					mCirSystemLoad = false;
				}
				if(whichSystem==3)// dig
				{
					ClearTransObj("Digestive");
					UnLoadObjects();
					mDigSystemLoad = false;
				}
				if(whichSystem==4)// ner
				{
					ClearTransObj("Nervous");
					UnLoadObjects();
					mNevSystemLoad = false;
				}
				if(whichSystem==6)// respi
				{
					ClearTransObj("Respiratory");
					UnLoadObjects();
					mResSystemLoad = false;
				}
				if(whichSystem==7)// uro
				{
					ClearTransObj("Urogenital");
					UnLoadObjects();
					mUroSystemLoad = false;
				}
			}
		}
		
		// Start the first queued system; setLoadSystems starts each later one the same way.
		mLoadIndex = 0;
		whichSystem = LoadSystemIDs[0];
		if(LoadSystemIDs[0]==1)// musc
		{
			mMuscleSystemLoad=true;
			mMaxIndex = musclefilenames.Length;
		}
		if(LoadSystemIDs[0]==2)// cir
		{
			mCirSystemLoad=true;
			mMaxIndex = circufilenames.Length;
		}
		if(LoadSystemIDs[0]==3)// dig
		{
			mDigSystemLoad=true;
			mMaxIndex = digestfilenames.Length;
		}
		if(LoadSystemIDs[0]==4)// ner
		{
			mNevSystemLoad=true;
			mMaxIndex = nervousfilenames.Length;
		}
		if(LoadSystemIDs[0]==6)// respi
		{
			mResSystemLoad=true;
			mMaxIndex = respfilenames.Length;
		}
		if(LoadSystemIDs[0]==7)// uro
		{
			mUroSystemLoad=true;
			
			if(mGender)
			{
				mMaxIndex = urompfilenames.Length;
			}
			else
			{
				mMaxIndex = urofpfilenames.Length;
			}
		}
		
	}
	
	/// <summary>
	/// Starts loading the front of LoadSystemIDs: it sets whichSystem, the load flag and mMaxIndex,
	/// and resets the count to 0. An empty queue leaves everything as it is.
	/// </summary>
	private void setLoadSystems()
	{
		if(LoadSystemIDs.Count==0)
		{
			return;
		}
		mLoadIndex = 0;
		whichSystem = LoadSystemIDs[0];
		if(LoadSystemIDs[0]==1)// musc
		{
			mMuscleSystemLoad=true;
			mMaxIndex = musclefilenames.Length;
		}
		if(LoadSystemIDs[0]==2)// cir
		{
			mCirSystemLoad=true;
			mMaxIndex = circufilenames.Length;
		}
		if(LoadSystemIDs[0]==3)// dig
		{
			mDigSystemLoad=true;
			mMaxIndex = digestfilenames.Length;
		}
		if(LoadSystemIDs[0]==4)// ner
		{
			mNevSystemLoad=true;
			mMaxIndex = nervousfilenames.Length;
		}
		if(LoadSystemIDs[0]==6)// respi
		{
			mResSystemLoad=true;
			mMaxIndex = respfilenames.Length;
		}
		if(LoadSystemIDs[0]==7)// uro
		{
			mUroSystemLoad=true;
			
			if(mGender)
			{
				mMaxIndex = urompfilenames.Length;
			}
			else
			{
				mMaxIndex = urofpfilenames.Length;
			}
		}
	}
	
	/// <summary>
	/// Applies the chosen slot once all its systems exist. ResetObject first brings back every
	/// object and material, then the view is restored, each system section hides what it does not
	/// list, and the TRANS section fades its objects.
	/// </summary>
	private void LoadData()
	{
		GameObject systemObj;
		
		string fname, dataline;
		bool bEnd = false;
		
		if(ViewSelectedID < 0) return;
		
		fname = "Slot"+ViewSelectedID;
		
		FileInfo theSourceFile = null;
		theSourceFile = new FileInfo(saveDir+"//"+fname);
		if(theSourceFile == null || !theSourceFile.Exists)
		{
			return;
		}
		
		ResetObject();
		
		StreamReader reader = new StreamReader(saveDir+"//"+fname);
		dataline = reader.ReadLine();
		if(dataline != "SCENE_SETTING")
		{
			reader.Close();
			return;
		}
		
		// LoadTransform reads the view block itself, leaving the reader on the line after it.
		mTransform.LoadTransform(reader);
		
		dataline = reader.ReadLine();
		if(dataline != "SystemLoaded")
		{
			reader.Close();
			return;
		}		
		
		// The system list was already handled by CheckLoadSystems, so it is skipped.
		while((dataline=reader.ReadLine())!=null)
		{
			if(dataline=="END") break;
		}
		
		// Each section starts with the name of a direct child of the root; TRANS or the end of the
		// file ends the loop.
		while((dataline=reader.ReadLine())!=null)
		{
			if(dataline=="TRANS") break;
			
			systemObj = mGORoot.transform.FindChild(dataline).gameObject;
			bEnd = LoadVisibleObj(reader, systemObj);			
			
			if(bEnd)
				break;
		}
		
		if(dataline=="TRANS")
		{
			LoadTransObj(reader);
		}
		
		reader.Close();
		
	}
	
	/// <summary>
	/// Reads names up to END, then deactivates every active renderer under parentObj whose name is
	/// not listed. It returns true when the file ended before END, so LoadData stops reading.
	/// </summary>
	private bool LoadVisibleObj(StreamReader sr, GameObject parentObj)
	{
		int iy, icnt;
		bool bret=false;
		bool bl=false;
		
		string dataline;
		List<string> isavenames=null;
		
		isavenames = new List<string>();
		
		while(true)
		{
			dataline=sr.ReadLine();
			if(dataline == null)
			{
				bret = true;
				break;
			}
			if(dataline == "END")
			{
				break;
			}
			isavenames.Add(dataline);
		}
		
		icnt = isavenames.Count;	
		
		Transform[] Mtranss;
		Mtranss = parentObj.GetComponentsInChildren<Transform>();
		foreach (Transform child in Mtranss)
		{
			if(child.gameObject.renderer != null)
			{
				bl = false;
				for(iy=0 ; iy < icnt ; iy++)
				{
					if(child.gameObject.name == isavenames[iy])
					{
						bl = true;
						break;
					}
				}
				if(bl == false)
				{
					child.gameObject.SetActive(false);
				}
			}
		}
		
		return bret;
	}
	
	/// <summary>
	/// Reads names up to END or the end of the file and fades every active renderer under the root
	/// with a listed name, recording its current material for later restore.
	/// </summary>
	private void LoadTransObj(StreamReader sr)
	{
		int iy, icnt;
		bool bl=false;
		string dataline;
		List<string> isavenames=null;
		
		isavenames = new List<string>();
		
		while(true)
		{
			dataline=sr.ReadLine();
			if(dataline == null) break;
			if(dataline == "END")
			{
				break;
			}
			isavenames.Add(dataline);
		}
		
		icnt = isavenames.Count;
		
		Transform[] Mtranss;
		Mtranss = mGORoot.GetComponentsInChildren<Transform>();
		foreach (Transform child in Mtranss)
		{
			if(child.gameObject.renderer != null)
			{
				bl = false;
				for(iy=0 ; iy < icnt ; iy++)
				{
					if(child.gameObject.name == isavenames[iy])
					{
						bl = true;
						break;
					}
				}
				if(bl == true)
				{
					TransObjArr.Add(child.gameObject);
					TransMatArr.Add(child.gameObject.renderer.material);
					child.gameObject.renderer.material = Transparency;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Only active renderers are returned, so the section lists exactly what is visible, which is
	/// the inverse of what LoadVisibleObj hides.
	/// </summary>
	private void SaveVisibleObj(StreamWriter wr, GameObject parentObj)
	{
		Transform[] Mtranss = parentObj.GetComponentsInChildren<Transform>();
		foreach (Transform child in Mtranss)
		{
			if(child.gameObject.renderer != null)
			{
				wr.WriteLine(child.gameObject.name);
			}
		}
        wr.WriteLine("END");
	}
	
	/// <summary>
	/// With no faded objects nothing is written, and LoadData then meets the end of the file
	/// instead of TRANS.
	/// </summary>
	private void SaveTransparentObj(StreamWriter wr)
	{
		
		int iy;
		int imax = TransObjArr.Count;
		if(imax==0) return;
		
		wr.WriteLine("TRANS");
		for(iy=0;iy<imax;iy++)
		{
			wr.WriteLine(TransObjArr[iy].name);
		}
		wr.WriteLine("END");
	}
	
	/// <summary>
	/// Only English text is filled here; for other languages mdetail was already set by
	/// TranslateName when the object was picked.
	/// </summary>
	private void ShowInfo()
	{
		mShowBox = true;
		mInfoMode = 0;
		if(mLang == 0) DisplayInfo();
		
	}
	
	/// <summary>
	/// Case-insensitive substring search over each system's name list, in a fixed system order,
	/// tagging each hit: "fem" matches any name containing "Femur" with tag "S.". Only the
	/// urogenital list of the current gender is searched.
	/// </summary>
	private void SearchFunc(string word)	
	{
		
		int ic, ic1;
		string realtxt;
		
		string sword = word.ToLower();
		searchResults.Clear();
		searchType.Clear();
		
		ic1 = searchinfo.bonenames.Length;
		for(ic= 0; ic < ic1; ic++)
		{
			realtxt = searchinfo.bonenames[ic].ToLower();
			if(realtxt.Contains(sword))
			{
				searchResults.Add(searchinfo.bonenames[ic]);
				searchType.Add("S.");
			}
		}
		
		ic1 = searchinfo.musclenames.Length;
		for(ic= 0; ic < ic1; ic++)
		{
			realtxt = searchinfo.musclenames[ic].ToLower();
			if(realtxt.Contains(sword))
			{
				searchResults.Add(searchinfo.musclenames[ic]);
				searchType.Add("M.");
			}
		}
		
		ic1 = searchinfo.circunames.Length;
		for(ic= 0; ic < ic1; ic++)
		{
			realtxt = searchinfo.circunames[ic].ToLower();
			if(realtxt.Contains(sword))
			{
				searchResults.Add(searchinfo.circunames[ic]);
				searchType.Add("C.");
			}
		}
		
		ic1 = searchinfo.digestnames.Length;
		for(ic= 0; ic < ic1; ic++)
		{
			realtxt = searchinfo.digestnames[ic].ToLower();
			if(realtxt.Contains(sword))
			{
				searchResults.Add(searchinfo.digestnames[ic]);
				searchType.Add("D.");
			}
		}
		
		ic1 = searchinfo.nervnames.Length;
		for(ic= 0; ic < ic1; ic++)
		{
			realtxt = searchinfo.nervnames[ic].ToLower();
			if(realtxt.Contains(sword))
			{
				searchResults.Add(searchinfo.nervnames[ic]);
				searchType.Add("N.");
			}
		}
		
		ic1 = searchinfo.respnames.Length;
		for(ic= 0; ic < ic1; ic++)
		{
			realtxt = searchinfo.respnames[ic].ToLower();
			if(realtxt.Contains(sword))
			{
				searchResults.Add(searchinfo.respnames[ic]);
				searchType.Add("R.");
			}
		}
		
		if(mGender)
		{
			ic1 = searchinfo.murognames.Length;
			for(ic= 0; ic < ic1; ic++)
			{
				realtxt = searchinfo.murognames[ic].ToLower();
				if(realtxt.Contains(sword))
				{
					searchResults.Add(searchinfo.murognames[ic]);
					searchType.Add("U.");
				}
			}
		}
		else
		{
			ic1 = searchinfo.furognames.Length;
			for(ic= 0; ic < ic1; ic++)
			{
				realtxt = searchinfo.furognames[ic].ToLower();
				if(realtxt.Contains(sword))
				{
					searchResults.Add(searchinfo.furognames[ic]);
					searchType.Add("U.");
				}
			}
		}
	}
	
	/// <summary>
	/// Shows a search pick. If its system is not loaded, that load is started and the pick waits
	/// (DoMyWindow shows it when loading ends); otherwise it is shown at once.
	/// </summary>
	private void SelectByName(string name, string category)
	{
		bool bsearch = true;
		if(category == "M.")
		{
			if(mMuscleSystemLoad == false)
			{
				mMuscleSystemLoad = true;
				mLoadIndex = 0;
				mMaxIndex = musclefilenames.Length;
				whichSystem = 1;
				bsearch = false;
			}
		}
		else if(category == "C.")
		{
			if(mCirSystemLoad == false)
			{
				mCirSystemLoad = true;
				mLoadIndex = 0;
				mMaxIndex = circufilenames.Length;
				whichSystem = 2;
				bsearch = false;
			}
		}
		else if(category == "D.")
		{
			if(mDigSystemLoad == false)
			{
				mDigSystemLoad = true;
				mLoadIndex = 0;
				mMaxIndex = digestfilenames.Length;
				whichSystem = 3;
				bsearch = false;
			}
		}
		else if(category == "N.")
		{
			if(mNevSystemLoad == false)
			{
				mNevSystemLoad = true;
				mLoadIndex = 0;
				mMaxIndex = nervousfilenames.Length;
				whichSystem = 4;
				bsearch = false;
			}
		}
		else if(category == "R.")
		{
			if(mResSystemLoad == false)
			{
				mResSystemLoad = true;
				mLoadIndex = 0;
				mMaxIndex = respfilenames.Length;
				whichSystem = 6;
				bsearch = false;
			}
		}
		else if(category == "U.")
		{
			if(mUroSystemLoad == false)
			{
				mUroSystemLoad = true;
				mLoadIndex = 0;
				if(mGender)
				{
					mMaxIndex = urompfilenames.Length;
				}
				else
				{
					mMaxIndex = urofpfilenames.Length;
				}
				whichSystem = 7;
				bsearch = false;
			}
		}
		else
		{
			// Bones ("S.") fall here: the skeleton is always present, so any running load is
			// cancelled and the pick is shown now.
			mLoadIndex = -1;
			whichSystem = -1;
		}
		
		if(bsearch)
		{
			SearchSelectedID = -1;
			SetSearchObject(name, category);
		}
		
	}
	
	/// <summary>
	/// Focuses one named object: its system is fully activated, the first descendant with that
	/// exact name is highlighted, every other renderer is faded, the view is reset and centered on
	/// the object, and the name row shows it and its two ancestors.
	/// </summary>
	private void SetSearchObject(string name, string category)
    {
        int ic, ic1, ic2;
        Transform[] Ctrans;
        GameObject tObj, SObj = null;

        if (category == "S.")
        {
            tObj = mGORoot.transform.FindChild("Skeletal").gameObject;
        }
        else if (category == "M.")
        {
            tObj = mGORoot.transform.FindChild("Muscular").gameObject;
        }
        else if (category == "C.")
        {
            tObj = mGORoot.transform.FindChild("Circulatory").gameObject;
        }
        else if (category == "D.")
        {
            tObj = mGORoot.transform.FindChild("Digestive").gameObject;
        }
        else if (category == "N.")
        {
            tObj = mGORoot.transform.FindChild("Nervous").gameObject;
        }
        else if (category == "R.")
        {
            tObj = mGORoot.transform.FindChild("Respiratory").gameObject;
        }
        else if (category == "U.")
        {
            tObj = mGORoot.transform.FindChild("Urogenital").gameObject;
        }
        else
        {
            tObj = mGORoot.transform.FindChild("Circulatory").gameObject;
        }

        if (tObj == null) return;

        // Activates the whole system, including parts hidden earlier, so the named object can be
        // found and shown.
        MySetActiveRecursively(tObj, true);

        Ctrans = tObj.GetComponentsInChildren<Transform>();
        foreach (Transform child in Ctrans)
        {
            if (child.gameObject.name == name)
            {
                SObj = child.gameObject;
                break;
            }
        }

        if (SObj != null)
        {
			// return original color
			if(mSelectedObject != null)
			{
				mSelectedObject.renderer.materials = oldMats;
			}

            
            ic2 = 0;
            if (mSelectedObjectArray != null)
            {
                foreach (GameObject child2 in mSelectedObjectArray)
                {
                    child2.renderer.material = MatArray[ic2];
					ic2++;
                }
                mSelectedObjectArray = null;
            }

            // setting search color
            mSelectedObject = SObj;
            // Renderer.materials returns a new array on each read, so editing Mats leaves the
            // originals in oldMats intact.
            Material[] Mats = mSelectedObject.renderer.materials;			
			oldMats = mSelectedObject.renderer.materials;
			for (ic = 0; ic < Mats.Length; ic++)
			{
				Mats[ic] = HighlightedMat;
			}
			mSelectedObject.renderer.materials = Mats;
			
			
			
			// make transparent other all objects
			
			Ctrans = mGORoot.GetComponentsInChildren<Transform>();
			ic2=0;
			// Faded objects are recorded in TransObjArr and TransMatArr so ResetObject can undo
			// this; objects already listed are skipped to keep their first saved material.
			foreach (Transform child in Ctrans)
			{
				if(child.gameObject.renderer != null)
				{
					ic = TransObjArr.Count;
					bool btr = true;
					for(ic1=0; ic1 < ic ;ic1++)
					{
						if(child.name == TransObjArr[ic1].name)
						{
							btr = false;
							break;
						}
					}					
					
					
					if(mSelectedObject.name == child.name)
						{
							btr = false;
						}
					if(btr == true)
					{
						TransObjArr.Add(child.gameObject);
						TransMatArr.Add(child.gameObject.renderer.material);
						child.renderer.material = Transparency;
					}
					ic2++;
				}
				
			}
			
			
			
			mTransform.ResetAll();
			
			Vector3 SCenter = mSelectedObject.renderer.bounds.center;
			// The camera centers on the middle of the object's world bounds.
			mTransform.SetCamera(SCenter);
			mObjName = mSelectedObject.name;
			mShowName = true;
			GameObject tObj1 = mSelectedObject.transform.parent.gameObject;
			mObjUpName1 = tObj1.name;
			mShowUpName1 = true;
			GameObject tObj2 = tObj1.transform.parent.gameObject;
			mObjUpName2 = tObj2.name;
			mShowUpName2 = true;
        }
    }
	
	/// <summary>
	/// Unloads every loaded system, then starts loading the one the quiz needs. It returns false
	/// for Skeletal, which needs no load, and true when a load was started, so the caller starts
	/// the quiz now or waits for the loader.
	/// </summary>
	private bool SetSystemQuiz(string systemName)
	{
		bool bRet=false;
		if(mMuscleSystemLoad==true)
		{
			whichSystem = 1;
			UnLoadMuscleObjects();
			mMuscleSystemLoad = false;
		}
		
		
		if(mCirSystemLoad==true)
		{
			whichSystem = 2;
			ClearTransObj("Circulatory");
			UnLoadObjects();
			mCirSystemLoad = false;
		}
		
		
		if(mDigSystemLoad==true)
		{
			whichSystem = 3;
			ClearTransObj("Digestive");
			UnLoadObjects();
			mDigSystemLoad = false;
		}

		
		if(mNevSystemLoad==true)
		{
			whichSystem = 4;
			ClearTransObj("Nervous");
			UnLoadObjects();
			mNevSystemLoad = false;
		}
		
		
		if(mResSystemLoad==true)
		{
			whichSystem = 6;
			ClearTransObj("Respiratory");
			UnLoadObjects();
			mResSystemLoad = false;
		}
		
		
		if(mUroSystemLoad==true)
		{
			whichSystem = 7;
			ClearTransObj("Urogenital");
			UnLoadObjects();
			mUroSystemLoad = false;
		}
		
		if(systemName == "Skeletal")
		{
			return bRet;
		}
		
		if(systemName == "Muscular")
		{
			mMuscleSystemLoad = true;
			mLoadIndex = 0;
			mMaxIndex = musclefilenames.Length;
			whichSystem = 1;
			bRet = true;
		}
		
		if(systemName == "Circulatory")
		{
			mCirSystemLoad = true;
			mLoadIndex = 0;
			mMaxIndex = circufilenames.Length;
			whichSystem = 2;
			bRet = true;
		}
		
		if(systemName == "Nervous")
		{
			mNevSystemLoad = true;
			mLoadIndex = 0;
			mMaxIndex = nervousfilenames.Length;
			whichSystem = 4;
			bRet = true;
		}
		
		return bRet;
	}
	
	/// <summary>
	/// Builds a quiz view for QuizRegionID: only renderers under the region's named groups stay
	/// active, objects in the hide list go as well (the skeleton too for circulatory and nervous
	/// regions), the camera frames what is left, and quiz state starts at question 1.
	/// </summary>
	private void StartQuiz(string systemName)
	{
		string cmdtext;
		string[] allData = null;
		string[] hideData = null;
		GameObject SObj = null,skelObj = null;
		int ic;
		bool bsearch = false;
		
		List<string> objlist = null;
		
		objlist = new List<string>();
		
		ResetObject();
		
		if(systemName=="Skeletal")
		{
			// Each quizinfo entry is a comma-separated list; "NONE" means no hide list. QuizNames
			// stays as before when the name entry is "NONE".
			cmdtext = quizinfo.skeletalData[QuizRegionID];
			allData = cmdtext.Split(',');
			
			cmdtext = quizinfo.skeletalHideObj[QuizRegionID];
			if(cmdtext != "NONE")
			{
				hideData = cmdtext.Split(',');
			}
			
			cmdtext = quizinfo.skeletalNameList[QuizRegionID];
			if(cmdtext != "NONE")
			{
				QuizNames = cmdtext.Split(',');
			}
		}
		if(systemName=="Muscular")
		{
			cmdtext = quizinfo.muscularData[QuizRegionID];
			allData = cmdtext.Split(',');
			
			cmdtext = quizinfo.muscularHideObj[QuizRegionID];
			if(cmdtext != "NONE")
			{
				hideData = cmdtext.Split(',');
			}
			
			cmdtext = quizinfo.muscularNameList[QuizRegionID];
			if(cmdtext != "NONE")
			{
				QuizNames = cmdtext.Split(',');
			}
		}
		if(systemName=="Circulatory")
		{
			cmdtext = quizinfo.CirculatoryData[QuizRegionID];
			allData = cmdtext.Split(',');
			
			cmdtext = quizinfo.CirculatoryHideObj[QuizRegionID];
			if(cmdtext != "NONE")
			{
				hideData = cmdtext.Split(',');
			}
			
			// The skeleton is hidden only when the region's data is exactly "heart".
			skelObj = mGORoot.transform.FindChild("Skeletal").gameObject;
			cmdtext = quizinfo.CirculatoryData[QuizRegionID];
			if(cmdtext == "heart")
			{
				ClearTransObj("Skeletal");
				skelObj.SetActive(false);
			}
			
			cmdtext = quizinfo.CirculatoryNameList[QuizRegionID];
			if(cmdtext != "NONE")
			{
				QuizNames = cmdtext.Split(',');
			}
		}
		if(systemName=="Nervous")
		{
			cmdtext = quizinfo.NervousData[QuizRegionID];
			allData = cmdtext.Split(',');
			
			cmdtext = quizinfo.NervousHideObj[QuizRegionID];
			if(cmdtext != "NONE")
			{
				hideData = cmdtext.Split(',');
			}
			
			//hide skeletal system
			skelObj = mGORoot.transform.FindChild("Skeletal").gameObject;
			// Nervous quizzes always hide the skeleton, dropping its faded entries first.
			ClearTransObj("Skeletal");
			skelObj.SetActive(false);
			
			cmdtext = quizinfo.NervousNameList[QuizRegionID];
			if(cmdtext != "NONE")
			{
				QuizNames = cmdtext.Split(',');
			}
			
		}
		
		SObj = mGORoot.transform.FindChild(systemName).gameObject;
		
		Transform[] Ctrans = SObj.GetComponentsInChildren<Transform>();
		int icnt;
		
		// First pass: group objects have no renderer; those named in the region data contribute
		// all their renderer descendants to objlist.
		foreach (Transform child in Ctrans)
		{
			if(child.gameObject.renderer == null)
			{
				icnt = allData.Length;
				bsearch = false;
				for(ic=0; ic < icnt ;ic++)
				{
					if(child.gameObject.name == allData[ic])
					{
						bsearch = true;
						break;
					}
				}
				
				if(bsearch)
				{
					Transform[] Ctrans1 = child.gameObject.GetComponentsInChildren<Transform>();
					foreach (Transform child1 in Ctrans1)
					{
						if(child1.gameObject.renderer != null)
						{
							objlist.Add(child1.gameObject.name);
							
						}
					}
				}
			}
		}
		
		icnt = objlist.Count;
		// Second pass: every renderer of the system not in objlist is deactivated.
		foreach (Transform child in Ctrans)
		{
			if(child.gameObject.renderer != null)
			{
				bsearch = false;
				for(ic=0; ic < icnt ;ic++)
				{
					if(child.gameObject.name == objlist[ic])
					{
						bsearch = true;
						break;
					}
				}
				
				if(bsearch == false)
				{
					child.gameObject.SetActive(false);
				}
				
			}
		}
		
		if(hideData != null)
		{
			icnt = hideData.Length;
			
			Ctrans = SObj.GetComponentsInChildren<Transform>();
			foreach (Transform child in Ctrans)
			{
				if(child.gameObject.renderer != null)
				{
					bsearch = false;
					for(ic=0; ic < icnt ;ic++)
					{
						if(child.gameObject.name == hideData[ic])
						{
							bsearch = true;
							break;
						}
					}
					
					if(bsearch == true)
					{
						child.gameObject.SetActive(false);
					}
				}
			}
			
			
			//skeletal
			if(skelObj != null)
			{
				Ctrans = skelObj.GetComponentsInChildren<Transform>();
				foreach (Transform child in Ctrans)
				{
					if(child.gameObject.renderer != null)
					{
						bsearch = false;
						for(ic=0; ic < icnt ;ic++)
						{
							if(child.gameObject.name == hideData[ic])
							{
								bsearch = true;
								break;
							}
						}
						
						if(bsearch == true)
						{
							child.gameObject.SetActive(false);
						}
					}
				}
			}						
		}
		
		//view
		int ip=0;
		
		Ctrans = SObj.GetComponentsInChildren<Transform>();
		// Bounds start at the first active renderer's center, then grow to cover each later
		// renderer's bounds.
		Bounds Bnds = new Bounds(Vector3.zero,Vector3.zero);
		
		foreach (Transform child in Ctrans)
		{
			if(child.gameObject.renderer != null)
			{
				if(ip==0)
				{
					Bnds = new Bounds(child.gameObject.renderer.bounds.center, Vector3.zero);
				}
				else
				{
					Bnds.Encapsulate(child.gameObject.renderer.bounds);
				}
				ip++;
			}
		}
	
		// Zoom fits the bounds with a 1.2 margin: width 1080 over a 540 px span gives 2/1.2 =
		// 1.67, height 1920 over 800 px gives 2.4/1.2 = 2; the smaller, 1.67, puts the camera at z
		// = -5/1.67 = -3.
		Vector3 p1 = Camera.main.WorldToScreenPoint(new Vector3(Bnds.min.x, Bnds.min.y, 0.0f));
		Vector3 p2 = Camera.main.WorldToScreenPoint(new Vector3(Bnds.max.x, Bnds.max.y, 0.0f));
		
		float deltay = Mathf.Abs(p2.y-p1.y);
		float deltax = Mathf.Abs(p2.x-p1.x);
		
		float fzoomx = Screen.width/deltax;
		fzoomx = fzoomx/1.2f;
		float fzoomy = Screen.height/deltay;
		fzoomy = fzoomy/1.2f;
		float fzoomf = Mathf.Min(fzoomx,fzoomy);
		
		Vector3 camPos = Bnds.center;
		
		camPos.z = -5.0f/fzoomf;
	
		mTransform.ResetAll();
		
		mTransform.SetQuizCamera(camPos);
		
		mShowBox = false;
		QuizMode = true;
		QuizStep = true;
		mShowName = true;
		mShowUpName1 = false;
		mShowUpName2 = false;
		QuizNum = QuizNames.Length;
		QuizCount = 0;
		if(mLang == 0)
		{
			mObjName = QuizNames[QuizCount];
		}
		else
		{
			mObjName = TranslateQuizName(QuizNames[QuizCount]);
		}
		ResultString = "Quiz "+(QuizCount+1)+"/"+QuizNum;
		QuizResultBox = false;
		QuizBoxInfo = false;
		QuizResult = -1;
		QuizCorrCount = 0;
	}
	
	/// <summary>
	/// Scores the current question: the pick's name, without its side suffix and lowercased, must
	/// equal the question name. A correct pick counts up and returns 1. A wrong or missing pick is
	/// painted red, every renderer with the right base name is highlighted with its material saved,
	/// and 0 is returned.
	/// </summary>
	private int CheckQuizResult()
	{
		int i;
		
		string realName, testName;
		
		string sname = QuizNames[QuizCount].ToLower();
		
		if(mSelectedObject != null)
		{
			testName = mSelectedObject.name;
			realName = getRealString(testName).ToLower();
		}
		else
		{
			realName = "NONE";
		}
		
		
		if(sname != realName || mSelectedObject == null)
		{
			if(mSelectedObject != null)
			{
				mSelectedObject.renderer.material = RedMat;
			}
			
			Transform[] ctrans = mGORoot.GetComponentsInChildren<Transform>();
			
			i = 0;
			foreach (Transform child in ctrans)
			{				
				
				if(child.gameObject.renderer != null)
				{
					testName = child.gameObject.name;
					realName = getRealString(testName).ToLower();
					if(sname == realName)
					{
						i++;
					}
				}
			}
			
			// Two passes: the first counts matches to size the arrays, the second fills them.
			MatArray = new Material[i];
			mSelectedObjectArray = new GameObject[i];
			
			
			i = 0;
			foreach (Transform child in ctrans)
			{
				if(child.gameObject.renderer != null)
				{
					testName = child.gameObject.name;
					realName = getRealString(testName).ToLower();
					
					
					if(sname == realName)
					{
						mSelectedObjectArray[i] = child.gameObject;
                    	MatArray[i] = child.gameObject.renderer.material;
						child.gameObject.renderer.material = HighlightedMat;
						i++;
					}
				}
			}
			
			return 0;
		}
		
		QuizCorrCount++;
		return 1;
	}
	
	/// <summary>
	/// Restores the colors of the last check: the picked object gets oldMats back and the
	/// highlighted answers their MatArray entries.
	/// </summary>
	private void ClearQuizObjects()
	{
		if(mSelectedObject != null)
		{
			mSelectedObject.renderer.materials = oldMats;
			mSelectedObject = null;
		}
		
		int i=0;
		if(mSelectedObjectArray != null)
		{
			foreach(GameObject child2 in mSelectedObjectArray)
			{                                
				child2.renderer.material = MatArray[i];
				i++;
			}                    
			mSelectedObjectArray = null;
		}
	}	
	
	/// <summary>
	/// Strips a side suffix: a name ending in L or R loses its last two characters ("Femur L"
	/// becomes "Femur"), a trailing space is dropped, and any other name is returned unchanged. The
	/// check is case-sensitive.
	/// </summary>
	private string getRealString(string testName)
	{
		string realName=string.Empty;
		char ch = testName[testName.Length-1];
		//right left
		if(ch== 'L' || ch == 'R')
		{
			realName = testName.Substring(0,testName.Length-2);
		}
		else if(ch == ' ')
		{
			realName = testName.Substring(0,testName.Length-1);
		}
		else
		{
			realName = testName;
		}
		
		return realName;
	}
	
	/// <summary>
	/// Fills the info title and text for the selection. It finds the system by walking up to a root
	/// named child, then matches mObjName against that system's table: bones by exact base name and
	/// then by containment, muscles by exact base name, other systems and the ear by exact,
	/// suffix-stripped and then contained name.
	/// </summary>
	private void DisplayInfo()
	{
		string strTemp;
		int i, iTexts;
		
		string sname = mObjName.ToLower();
		int iList,iFound;
		GameObject child = null;

		scrollPosition = Vector2.zero;
		
		//for selected object array
		child = mSelectedObject;
		if(mSelectedObject != null)
		{
			child = mSelectedObject;
		}
		if(mSelectedObjectArray != null)
		{
			child = mSelectedObjectArray[0];
		}
		if(child==null)
		{
			mdetail = "information is not available!"; 
			return;
		}
		
		GameObject child1;
		GameObject mobj = child;
		iTexts = -1;
		// Walk up until a parent has a system name; iTexts stays -1 if none is found, which leads
		// to the fallback text.
		while(true)
		{
			if(mobj.transform.parent == null)
				break;
			child1 = mobj.transform.parent.gameObject;
			if(child1.name == "Skeletal")
			{
				iTexts = 0;
				break;
			}
			else if(child1.name == "Muscular")
			{
				iTexts = 1;
				break;
			}
			else if(child1.name == "Circulatory")
			{
				iTexts = 2;
				break;
			}
			else if(child1.name == "Digestive")
			{
				iTexts = 3;
				break;
			}
			else if(child1.name == "Nervous")
			{
				iTexts = 4;
				break;
			}	
            else if (child1.name == "Respiratory")
            {
                iTexts = 6;
                break;
            }
			else if(child1.name == "Urogenital")
			{
				iTexts = 7;
				break;
			}
			else if(child1.name == "ear")
			{
				iTexts = 8;
				break;
			}
			mobj = child1;
		}
		
		// Bones: exact base-name match first; otherwise the first table name contained in the full
		// lowercased name, so "left femur head" would match "femur".
		if(iTexts == 0)
		{	
			iFound = -1;
			
			iList = boneinfo.names.Length;
			strTemp = getRealString(mObjName).ToLower();
			for(i= 0; i < iList; i++)
			{
				string boname = boneinfo.names[i].ToLower();
				if(strTemp == boname)
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				mBoxTitle = boneinfo.names[iFound];
				mdetail = boneinfo.details[iFound];
				
				return;
			}
			
			for(i= 0; i < iList; i++)
			{
				string boname = boneinfo.names[i].ToLower();
				if(sname.Contains(boname))
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				mBoxTitle = boneinfo.names[iFound];
				mdetail = boneinfo.details[iFound];
				
				return;
			}
		}
		
		if(iTexts == 1)
		{
			iFound = -1;
			
			iList = muscleinfo.names.Length;
			strTemp = getRealString(mObjName).ToLower();
			for(i= 0; i < iList; i++)
			{
				string boname = muscleinfo.names[i].ToLower();
				if(strTemp == boname)
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				mBoxTitle = muscleinfo.names[iFound];
				mdetail = muscleinfo.details[iFound];
				
				return;
			}
		}
		
		// Codes above 1 all use the organ table, the ear (8) included.
		if(iTexts > 1)
		{
			iFound = -1;
			
			iList = organinfo.names.Length;
			for(i= 0; i < iList; i++)
			{
				string boname = organinfo.names[i].ToLower();
				if(sname == boname)
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				mBoxTitle = organinfo.names[iFound];
				mdetail = organinfo.details[iFound];
				
				return;
			}
			
			iList = organinfo.names.Length;
			char ss;
			// The name is already lowercase here, so the side letters are checked as l and r; the
			// two-character strip mirrors getRealString.
			ss = sname[sname.Length-1];
			if(ss == 'l' || ss == 'r')
			{
				strTemp = sname.Substring(0,sname.Length-2);
			}
			else if(ss == ' ')
			{
				strTemp = sname.Substring(0,sname.Length-1);
			}
			else
			{
				strTemp = sname;
			}
			for(i= 0; i < iList; i++)
			{
				string boname = organinfo.names[i].ToLower();
				if(strTemp == boname)
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				mBoxTitle = organinfo.names[iFound];
				mdetail = organinfo.details[iFound];
				
				return;
			}			
			
			for(i= 0; i < iList; i++)
			{
				string boname = organinfo.names[i].ToLower();
				if(sname.Contains(boname))
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				mBoxTitle = organinfo.names[iFound];
				mdetail = organinfo.details[iFound];
				
				return;
			}
		}
		
		mBoxTitle = sname;
		mdetail = "information is not available!"; 
		
	}
	
	/// <summary>
	/// Replaces the single selection with every renderer under its grandparent. Each original
	/// material goes into MatArray; faded ones get TransSelectMat and the rest HighlightedMat.
	/// mSelectedObject is cleared so the side buttons act on the group.
	/// </summary>
	private void SelectUpObjTwo()
	{
		int iy;
		int imax;
		bool bfind;
		Transform[] Mtranss;
		
		mShowName = false;
		mShowUpName1 = false;
		if(mSelectedObject == null)
			return;
		
		
		// recover color
		mSelectedObject.renderer.materials = oldMats;
		
		// change color
        GameObject partparentObj = mSelectedObject.transform.parent.parent.gameObject;
        Mtranss = partparentObj.GetComponentsInChildren<Transform>();

        imax = 0;
        foreach (Transform child in Mtranss)
		{
			if(child.gameObject.renderer != null)
			{
				imax++;
			}
		}
		
		MatArray = new Material[imax];
		mSelectedObjectArray = new GameObject[imax];
		
		imax = 0;
		foreach (Transform child in Mtranss)
		{
			if(child.gameObject.renderer != null)
			{
				mSelectedObjectArray[imax] = child.gameObject;
				MatArray[imax] = child.gameObject.renderer.material;
				
				int TransCnt = TransObjArr.Count;
				bfind = false;
				for(iy = 0;iy < TransCnt;iy++)
				{
					if(child.gameObject.name == TransObjArr[iy].name)
					{
						bfind = true;
						break;
					}
				}
				if(bfind == true)
				{
					child.gameObject.renderer.material = TransSelectMat;
				}
				else
				{
					child.gameObject.renderer.material = HighlightedMat;
				}				
				
				imax++;
			}
		}
		
		
		mSelectedObject = null;
	}
	
	/// <summary>
	/// Like SelectUpObjTwo but for the parent group; only the name button is hidden, so the
	/// grandparent button stays.
	/// </summary>
	private void SelectUpObjOne()
	{
		int iy;
		int imax;
		bool bfind;
		Transform[] Mtranss;
		mShowName = false;
		if(mSelectedObject == null)
			return;
		
		
		// recover color
		mSelectedObject.renderer.materials = oldMats;
		
		// change color
        GameObject partparentObj = mSelectedObject.transform.parent.gameObject;
        Mtranss = partparentObj.GetComponentsInChildren<Transform>();

        imax = 0;
        foreach (Transform child in Mtranss)
		{
			if(child.gameObject.renderer != null)
			{
				imax++;
			}
		}
		
		MatArray = new Material[imax];
		mSelectedObjectArray = new GameObject[imax];
		
		imax = 0;
		foreach (Transform child in Mtranss)
		{
			if(child.gameObject.renderer != null)
			{
				mSelectedObjectArray[imax] = child.gameObject;
				MatArray[imax] = child.gameObject.renderer.material;
				
				int TransCnt = TransObjArr.Count;
				bfind = false;
				for(iy = 0;iy < TransCnt;iy++)
				{
					if(child.gameObject.name == TransObjArr[iy].name)
					{
						bfind = true;
						break;
					}
				}
				if(bfind == true)
				{
					child.gameObject.renderer.material = TransSelectMat;
				}
				else
				{
					child.gameObject.renderer.material = HighlightedMat;
				}
				
				imax++;
			}
		}
		
		mSelectedObject = null;
	}
	
	/// <summary>
	/// Deactivates the selection or every object in the selected group; ResetObject or a search
	/// brings them back.
	/// </summary>
	private void HideObject()
	{
		int imax;
		if(mSelectedObject != null)
		{
			mSelectedObject.SetActive(false);
		}
		if(mSelectedObjectArray != null)
		{
			imax = 0;

			foreach(GameObject child2 in mSelectedObjectArray)
			{
                child2.SetActive(false);

			   imax++; 
			}
			
		}
	}
	
	/// <summary>
	/// Reactivates the selection and undoes fading. A faded object gets the highlight, and its
	/// saved original material replaces the Transparency entry in oldMats or MatArray, so
	/// deselecting shows it opaque; its entry then leaves TransObjArr and TransMatArr.
	/// </summary>
	private void ShowObject()
	{
		int imax, iy;
		int ip = 0;
		imax = 0;
        if (mSelectedObject != null)
        {
            mSelectedObject.SetActive(true);
            mSelectedObject.renderer.material = HighlightedMat;
            int TransCnt = TransObjArr.Count;
			bool bfind = false;
            for (iy = 0; iy < TransCnt; iy++)
            {
                if (mSelectedObject.name == TransObjArr[iy].name)
                {
					bfind = true;
					ip = iy;
					break;
                }
            }
			if(bfind == true)
			{
                Material[] mats = mSelectedObject.renderer.materials;
                int ist;
                for (ist = 0; ist < mats.Length; ist++)
                {
                    mats[ist] = HighlightedMat;
					oldMats[ist] = TransMatArr[ip];
                }
				mSelectedObject.renderer.materials = mats;
				
                TransObjArr.RemoveAt(ip);
                TransMatArr.RemoveAt(ip);
			}
        }
        if (mSelectedObjectArray != null)
        {
			imax = 0;

			foreach(GameObject child2 in mSelectedObjectArray)
			{
                child2.SetActive(true);

                int TransCnt = TransObjArr.Count;
				bool bfind = false;
				for(iy = 0;iy < TransCnt;iy++)
				{
					if(child2.name == TransObjArr[iy].name)
					{
						bfind = true;
						ip = iy;
						break;
					}
				}
				if(bfind == true)
				{
					child2.renderer.material = HighlightedMat;
					MatArray[imax] = TransMatArr[ip];

					TransObjArr.RemoveAt(ip);
					TransMatArr.RemoveAt(ip);
				}
				
				imax++;
			}
        }

	}
	
	/// <summary>
	/// Fades the selection or group. Objects not yet faded are listed with their original material
	/// (only the first of oldMats for a single object). They are painted with TransSelectMat while
	/// selected, and Transparency is stored as their restore material so deselection leaves them
	/// faded.
	/// </summary>
	private void FadeObject()
	{
		int imax, iy;
        imax = 0;
        if (mSelectedObject != null)
        {
            mSelectedObject.SetActive(true);
			
			int TransCnt = TransObjArr.Count;
			bool bfind = true;
			for(iy = 0;iy < TransCnt;iy++)
			{
				if(mSelectedObject.name == TransObjArr[iy].name)
				{
					bfind = false;
					break;
				}
			}
			if(bfind == true)
			{
				TransObjArr.Add(mSelectedObject);
				TransMatArr.Add(oldMats[0]);
			}
            
			Material[] mats = mSelectedObject.renderer.materials;
            int ist;
            for (ist = 0; ist < mats.Length; ist++)
            {
                mats[ist] = TransSelectMat;
				
				oldMats[ist] = Transparency;
            }
			mSelectedObject.renderer.materials = mats;
			
			
        }
        if (mSelectedObjectArray != null)
        {
            

                foreach (GameObject child2 in mSelectedObjectArray)
                {
                    child2.SetActive(true);
					
					int TransCnt = TransObjArr.Count;
					bool bfind = true;
					for(iy = 0;iy < TransCnt;iy++)
					{
						if(child2.name == TransObjArr[iy].name)
						{
							bfind = false;
							break;
						}
					}
					if(bfind == true)
					{
						TransObjArr.Add(child2);
						TransMatArr.Add(MatArray[imax]);
					}
					
					
					child2.renderer.material = TransSelectMat;
					
					MatArray[imax] = Transparency;
					
					imax++;
						
                }
            
        }
    }
    
	/// <summary>
	/// Returns the scene to its default look: selection materials and every faded object are
	/// restored, the lists are cleared, the skeleton and all loaded systems are fully reactivated,
	/// and the view is reset. If the ear is active, its subtree is shown and the skeleton hidden
	/// instead.
	/// </summary>
	public void ResetObject()
    {
		int imax, iy;
        if (mSelectedObject != null)
        {
            mSelectedObject.renderer.materials = oldMats;
        }

        if (mSelectedObjectArray != null)
        {
            imax = 0;

            foreach (GameObject child2 in mSelectedObjectArray)
            {
                child2.renderer.material = MatArray[imax];
				imax++;
            }

        }

		int TransCnt = TransObjArr.Count;
		for(iy = 0;iy < TransCnt;iy++)
		{
			TransObjArr[iy].renderer.material = TransMatArr[iy];
		}
		mSelectedObject = null;
        mSelectedObjectArray = null;
		TransObjArr.Clear();
		TransMatArr.Clear();
		
		mGORoot.transform.FindChild("Skeletal").gameObject.SetActiveRecursively(true);
		if(mMuscleSystemLoad == true)
		{
			MySetActiveRecursively(mGORoot.transform.FindChild("Muscular").gameObject,true);
		}
		if(mCirSystemLoad == true)
		{
			MySetActiveRecursively(mGORoot.transform.FindChild("Circulatory").gameObject,true);
		}
		if(mDigSystemLoad == true)
		{
			MySetActiveRecursively(mGORoot.transform.FindChild("Digestive").gameObject,true);
		}
		if(mNevSystemLoad == true)
		{
			MySetActiveRecursively(mGORoot.transform.FindChild("Nervous").gameObject,true);
		}
		if(mResSystemLoad == true)
		{
			MySetActiveRecursively(mGORoot.transform.FindChild("Respiratory").gameObject,true);
		}
		if(mUroSystemLoad == true)
		{
			MySetActiveRecursively(mGORoot.transform.FindChild("Urogenital").gameObject,true);
		}

		//ear
		GameObject earTop = mGORoot.transform.FindChild("ear").gameObject;
		if(earTop.activeSelf == true)
		{
			earTop.SetActiveRecursively(true);
			
			GameObject skelObj = mGORoot.transform.FindChild("Skeletal").gameObject;
			skelObj.SetActive(false);
		}
		
		//reset translate, rotate
		mTransform.ResetAll();
		
        
    }
	
	/// <summary>
	/// Sets the flag on every descendant as well as the root, so children deactivated one by one
	/// earlier come back too.
	/// </summary>
	public static void MySetActiveRecursively(GameObject rootObject, bool active)
	{
		rootObject.SetActive(active);
		
		foreach (Transform childTransform in rootObject.transform)
		{
			MySetActiveRecursively(childTransform.gameObject, active);
		}
	}
    
    
    /// <summary>
    /// Drops from TransObjArr, and the same index of TransMatArr, every object with an ancestor
    /// named sysname, keeping the order of the rest. Materials are not restored, since callers are
    /// about to destroy or hide that system.
    /// </summary>
    public void ClearTransObj(string sysname)
    {
		int i, icnt;
		
		GameObject earObj,earObj1;
		
		bool bfind = false;
		
		List<GameObject> iObj = null;
		List<Material> iMat = null;
		
		iObj = new List<GameObject>();
		iMat = new List<Material>();		
			
			
			icnt = TransObjArr.Count;
			
			
			int ik = 0;
			
			for(i=0 ; i < icnt ; i++)
			{
				
				earObj = TransObjArr[i];
				bfind = false;
				while(true)
				{
					if(earObj.transform.parent == null)
					{
						break;
					}
					earObj1= earObj.transform.parent.gameObject;
					if(earObj1.name == sysname)
					{
						bfind = true;
						break;
					}
					earObj = earObj1;
				}
				
				if(bfind == false)
				{
					iObj.Add(TransObjArr[i]);
					iMat.Add(TransMatArr[i]);
					
					ik++;
				}
			}
			
			
			TransObjArr.Clear();
			TransMatArr.Clear();
			
			icnt = iObj.Count;
			for(i=0 ; i < icnt ; i++)
			{
				TransObjArr.Add(iObj[i]);
				TransMatArr.Add(iMat[i]);
			}
					
		
		
		iObj.Clear();
		iMat.Clear();

    }
    
    
    
    
    /// <summary>
    /// Mouse version of picking, for up to 1000 units, through the SelectedObject setter; it also
    /// logs the hit's position.
    /// </summary>
    private void SelectObjectByMousePos()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, 1000))
        {
        	Debug.Log((SelectedObject = hit.collider.gameObject).transform.position.ToString ());
        }
    }
    
    /// <summary>
    /// Picks the first collider hit within 1000 units at the touch point. On a miss it retries 2
    /// pixels left, right, below and above, so thin parts are easier to hit.
    /// </summary>
    private void SelectObjectByTouchPos()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, 1000))
        {
            GameObject tobj = hit.collider.gameObject;
            SelectedObject = tobj;
			return;
        }
        
        // extra touch bone
        Vector2 TouchPos;
        Vector2 TPos;
        
        TouchPos = Input.GetTouch(0).position;
        TPos.x = TouchPos.x - 2.0f;
        TPos.y = TouchPos.y;
        
        ray = Camera.main.ScreenPointToRay(TPos);        

        if (Physics.Raycast(ray, out hit, 1000))
        {
            GameObject tobj = hit.collider.gameObject;
            SelectedObject = tobj;
			return;
        }
        
        TPos.x = TouchPos.x + 2.0f;
        TPos.y = TouchPos.y;
        
        ray = Camera.main.ScreenPointToRay(TPos);        

        if (Physics.Raycast(ray, out hit, 1000))
        {
            GameObject tobj = hit.collider.gameObject;
            SelectedObject = tobj;
			return;
        }
        
        TPos.x = TouchPos.x;
        TPos.y = TouchPos.y-2.0f;
        
        ray = Camera.main.ScreenPointToRay(TPos);        

        if (Physics.Raycast(ray, out hit, 1000))
        {
            GameObject tobj = hit.collider.gameObject;
            SelectedObject = tobj;
			return;
        }
        
        TPos.x = TouchPos.x;
        TPos.y = TouchPos.y+2.0f;
        
        ray = Camera.main.ScreenPointToRay(TPos);        

        if (Physics.Raycast(ray, out hit, 1000))
        {
            GameObject tobj = hit.collider.gameObject;
            SelectedObject = tobj;
			return;
        }
    }
    
    /// <summary>
    /// One muscle load step: on multiples of 10 it instantiates group count/10, names it, and
    /// parents it under Muscular. When the count reaches the end, mMuscleLoaded is set so later
    /// toggles only re-enable.
    /// </summary>
    private void LoadMuscleObjects()
    {
        if (mLoadIndex % 10 != 0) return;
		
        GameObject partparentObj;
		int ind = mLoadIndex / 10;
        if (ind >= mMaxIndex)
        {
			mMuscleLoaded = true;
            return;
        }
		if(mMuscleLoaded == true) return;
		
		partparentObj = GameObject.Instantiate(Resources.Load(musclefilenames[ind])) as GameObject;
        partparentObj.transform.eulerAngles = new Vector3(0, 180, 0);
		partparentObj.name = musclegroupnames[ind];
        // Resetting the root before parenting aligns its rotation with the part's, which also
        // discards any rotation the user gave the root.
        mGORoot.transform.rotation = originalRotation;        

		partparentObj.transform.parent = mGORoot.transform.FindChild("Muscular").transform;
		
	}
        
	/// <summary>
	/// One re-enable step: on multiples of 10 it reactivates Muscular's child at index count/10,
	/// relying on children keeping load order.
	/// </summary>
	private void EnableMuscleObject()
	{
        if (mLoadIndex % 10 != 0) return;

        GameObject MuscleObj;
        Transform MuscleTrans;
        int ind = mLoadIndex / 10;
        if (ind >= mMaxIndex)
        {
            return;
        }

        MuscleObj = mGORoot.transform.FindChild("Muscular").gameObject;

        MuscleTrans = MuscleObj.transform.GetChild(ind);
		
		MySetActiveRecursively(MuscleTrans.gameObject,true);
		
	}
	
	/// <summary>
	/// Deactivates every muscle group while keeping it in the scene for EnableMuscleObject.
	/// </summary>
	public void UnLoadMuscleObjects()
	{
		GameObject MuscleObj;
		MuscleObj = mGORoot.transform.FindChild("Muscular").gameObject;
		
		foreach(Transform child1 in MuscleObj.transform)
		{
			child1.gameObject.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// One load step for whichSystem 2 to 7: on multiples of 10 it instantiates group count/10 from
	/// that system's list, names it, and parents it under its root. Any other code uses the
	/// circulatory list.
	/// </summary>
	private void LoadObjects()
    {
        if (mLoadIndex % 10 != 0) return;
		
        GameObject partparentObj;
		int ind = mLoadIndex / 10;
        if (ind >= mMaxIndex)
        {
            return;
        }
		
		if(whichSystem == 2)
		{
			partparentObj = GameObject.Instantiate(Resources.Load(circufilenames[ind])) as GameObject;
			partparentObj.name = circugroupnames[ind];
		}
		else if(whichSystem == 3)
		{
			partparentObj = GameObject.Instantiate(Resources.Load(digestfilenames[ind])) as GameObject;
			partparentObj.name = digestgroupnames[ind];
		}
		else if(whichSystem == 4)
		{
			partparentObj = GameObject.Instantiate(Resources.Load(nervousfilenames[ind])) as GameObject;
			partparentObj.name = nervousgroupnames[ind];
		}
		else if(whichSystem == 6)
		{
			partparentObj = GameObject.Instantiate(Resources.Load(respfilenames[ind])) as GameObject;
			partparentObj.name = respgroupnames[ind];
		}
		else if(whichSystem == 7)
		{
			if(mGender)
			{
				partparentObj = GameObject.Instantiate(Resources.Load(urompfilenames[ind])) as GameObject;
				partparentObj.name = urompgroupnames[ind];
			}
			else
			{
				partparentObj = GameObject.Instantiate(Resources.Load(urofpfilenames[ind])) as GameObject;
				partparentObj.name = urofpgroupnames[ind];
			}
		}
		else
		{
			partparentObj = GameObject.Instantiate(Resources.Load(circufilenames[ind])) as GameObject;
			partparentObj.name = circugroupnames[ind];
		}
		
		
        partparentObj.transform.eulerAngles = new Vector3(0,180,0);
        mGORoot.transform.rotation = originalRotation;        
		
		if(whichSystem == 2)
		{
			partparentObj.transform.parent = mGORoot.transform.FindChild("Circulatory").transform;
		}
		else if(whichSystem == 3)
		{
			partparentObj.transform.parent = mGORoot.transform.FindChild("Digestive").transform;
		}
		else if(whichSystem == 4)
		{
			partparentObj.transform.parent = mGORoot.transform.FindChild("Nervous").transform;
		}
		else if(whichSystem == 6)
		{
			partparentObj.transform.parent = mGORoot.transform.FindChild("Respiratory").transform;
		}
		else if(whichSystem == 7)
		{
			partparentObj.transform.parent = mGORoot.transform.FindChild("Urogenital").transform;
		}
		else
		{
			partparentObj.transform.parent = mGORoot.transform.FindChild("Circulatory").transform;
		}
		
	}
	
	/// <summary>
	/// Destroys every group under the root of whichSystem, then asks Unity to free assets nothing
	/// uses any more. Callers set whichSystem first.
	/// </summary>
	public void UnLoadObjects()
	{
		GameObject waterparentObj;
		
		if(whichSystem == 2)
		{
			waterparentObj = mGORoot.transform.FindChild("Circulatory").gameObject;
		}
		else if(whichSystem == 3)
		{
			waterparentObj = mGORoot.transform.FindChild("Digestive").gameObject;
		}
		else if(whichSystem == 4)
		{
			waterparentObj = mGORoot.transform.FindChild("Nervous").gameObject;
		}
		else if(whichSystem == 6)
		{
			waterparentObj = mGORoot.transform.FindChild("Respiratory").gameObject;
		}
		else if(whichSystem == 7)
		{
			waterparentObj = mGORoot.transform.FindChild("Urogenital").gameObject;
		}
		else
		{
			waterparentObj = mGORoot.transform.FindChild("Circulatory").gameObject;
		}
        
		foreach(Transform child1 in waterparentObj.transform)
		{
			GameObject.Destroy(child1.gameObject);
		}
		
		Resources.UnloadUnusedAssets();
	}
    
	/// <summary>
	/// Setting picks an object: the name row is updated (translated when mLang is not 0), info is
	/// refreshed when open in English, and the object is highlighted after earlier colors are
	/// restored. Setting the already selected object deselects it.
	/// </summary>
	public GameObject SelectedObject
    {
        get
        {
            return mSelectedObject;
        }
        set
        {
            GameObject child = mSelectedObject;
            mSelectedObject = value;
			if(QuizMode == false)
			{
				if(mLang == 0)
				{
					mObjName = mSelectedObject.name;
				}
				else
				{
					mObjName = TranslateName();
				}
			}

			
			if(mShowBox && mInfoMode == 0 && mLang == 0)
			{
				DisplayInfo();
			}

			if(QuizMode == false)
			{
				mShowName = true;
			}
			// Parent and grandparent names are stored even in quiz mode; only showing them is
			// skipped there.
			GameObject child1 = mSelectedObject.transform.parent.gameObject;
			mObjUpName1 = child1.name;
			if(QuizMode == false)
			{
				mShowUpName1 = true;
			}
			GameObject child2 = child1.transform.parent.gameObject;
			mObjUpName2 = child2.name;
			if(QuizMode == false)
			{
				mShowUpName2 = true;			
			}

			
            // Second tap on the same object: restore its materials and clear the selection.
            if (child == mSelectedObject)
            {
                mSelectedObject.renderer.materials = oldMats;
				mSelectedObject = null;
                return;
				
            }


            if (child != null)
            {
                child.renderer.materials = oldMats;
            }
			
			
			
			int i = 0;
			if(mSelectedObjectArray != null)
			{
				foreach(GameObject selObj in mSelectedObjectArray)
				{                                
					selObj.renderer.material = MatArray[i];
					i++;
				}
				
				mSelectedObjectArray = null;
			}
			
			
			if(mSelectedObject != null)
            {
                Material[] mats = mSelectedObject.renderer.materials;
				oldMats = mSelectedObject.renderer.materials;
				
				
				// With the right Control key held, the picked object is hidden instead of
				// highlighted.
				if(Input.GetKey(KeyCode.RightControl))
				{
					mSelectedObject.SetActive(false);
				}
				else
				{
					int TransCnt = TransObjArr.Count;
					bool bfind = false;
					for(i = 0;i < TransCnt;i++)
					{
						if(mSelectedObject.name == TransObjArr[i].name)
						{
							bfind = true;
							break;
						}
					}
					if(bfind == true)
					{
						for(i = 0; i < mats.Length ; i++)
	                    {
	                        mats[i] = TransSelectMat;
	                    }
					}
					else
					{
						for(i = 0; i < mats.Length ; i++)
	                    {
	                        mats[i] = HighlightedMat;
	                    }
					}
					
				}
				
                mSelectedObject.renderer.materials = mats;
            }
				
			
        }
    }
    
    
	/// <summary>
	/// Asks mTranslate for the selection's name and detail in mLang and puts them in the window
	/// title and text.
	/// </summary>
	private string TranslateName()
	{
		scrollPosition = Vector2.zero;
        string[] result = mTranslate.TranslateName(mSelectedObject,mLang);
		mBoxTitle = result[0];
		mdetail = result[1];
		return mBoxTitle;
	}
	
	/// <summary>
	/// Translates a quiz answer name using the quiz system and language, and shows it as the title.
	/// </summary>
	private string TranslateQuizName(string testName)
	{
		scrollPosition = Vector2.zero;
		string result = mTranslate.TranslateQuizName(testName,QuizSystemID,mLang);
		mBoxTitle = result;
		return mBoxTitle;
	}
	
	/// <summary>
	/// Finds the clip name for a bone pick: the lowercased base name on an exact table match,
	/// otherwise the first table name contained in the name. It returns "None" for no selection, a
	/// non-bone, or no match.
	/// </summary>
	private string CheckSoundName()
	{
		string resultSoundName="None";
		string strTemp;
		int i, iTexts;
		
		string objName;
		int iList,iFound;

		GameObject child;
		
		child = mSelectedObject;
		if(child==null)
		{
			return resultSoundName;
		}
		objName = mSelectedObject.name;
		
		GameObject child1;
		GameObject mobj = child;
		iTexts = -1;
		
		mCurSysID = -1;
		
		while(true)
		{
			if(mobj.transform.parent == null)
				break;
			child1 = mobj.transform.parent.gameObject;
			if(child1.name == "Skeletal")
			{
				iTexts = 0;
				mCurSysID = 0;
				break;
			}
			mobj = child1;
		}
		
		if(iTexts == 0)
		{	
			string[] alllist = boneinfo.names;
			iFound = -1;
			
			
			iList = alllist.Length;
			strTemp = getRealString(objName).ToLower();
			for(i= 0; i < iList; i++)
			{
				string boname = alllist[i].ToLower();
				if(strTemp == boname)
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				resultSoundName = strTemp;
				
				return resultSoundName;
			}
			
			for(i= 0; i < iList; i++)
			{
				string boname = alllist[i].ToLower();
				if(objName.ToLower().Contains(boname))
				{
					iFound = i;
					break;
				}
			}
			if(iFound >= 0)
			{
				resultSoundName = alllist[iFound].ToLower();
				
				return resultSoundName;
			}
		}
		else
		{
			return resultSoundName;
			
		}
		
		return resultSoundName;
	}
	
	
	/// <summary>
	/// True when the selection lies under Skeletal. As a side effect it sets mCurSysID to 0 in that
	/// case and to -1 otherwise.
	/// </summary>
	private bool BoneSelected()
	{
		GameObject child=null;
		int iTexts;
		
		//for selected object array
		child = mSelectedObject;
		if(child==null)
		{
			return false;
		}
		
		GameObject child1;
		GameObject mobj = child;
		iTexts = -1;
		
		mCurSysID = -1;
		
		while(true)
		{
			if(mobj.transform.parent == null)
				break;
			child1 = mobj.transform.parent.gameObject;
			if(child1.name == "Skeletal")
			{
				iTexts = 0;
				mCurSysID = 0;
				break;
			}
			mobj = child1;
		}
		
		if(iTexts == 0)
		{	
			return true;
		}
		
		return false;
	}

}
