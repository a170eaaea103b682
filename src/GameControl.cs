/*
 * A single Unity MonoBehaviour (split across partial files) holds most of the game's state: scene
 * object references, sound objects, GUI styles, textures and many static flags that other scripts
 * read through the class name. SharedInstance gives lazy singleton access to the scene's
 * GameControl. On Awake it starts a Flurry analytics session and loads each persisted setting from
 * PlayerPrefs: high scores, score, achievement data, and the sound, music, buy and redeem flags.
 * When a key is missing it writes a default instead. It then asks InteractiveConsole to initialise
 * Facebook. flurryEventFun logs one named event inside its own session start and end.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameControl : MonoBehaviour
{
	private const float inertiaDuration_Flappy_Bird = 0.1f;


	public float BTN_POSX,BTN_POSY,BTN_WIDTH,BTN_HEIGHT,Start_POS_X,Start_POS_Z,End_POS_X,End_POS_Z,Swipe_Distance;
	public Vector3 Start_POS,End_POS,randomPos,TempPos,UIjumppos;
	public Vector3 DiamondPOS,StarPOS,RubyPOS,CharacterPOS, FoodItemPOS;

	/// <summary>
	/// Static, so the values are shared by every GameControl and by other scripts, and they survive
	/// scene reloads within the process. The speeds rise in steps of 0.5, from Wood at 3 to Rocket
	/// at 4.5.
	/// </summary>
	public static float Wood_Speed = 3f,Rock_Speed = 3.5f,Iron_Speed = 4f,Rocket_Speed = 4.5f;
	/// <summary>
	/// Static counters that all start at 1. They are not reset when a scene reloads, so any code
	/// that restarts a level has to set them itself.
	/// </summary>
	public static int no = 1,noOfObstacles = 1,LevelCounter = 1,windowNos = 1;
	public static float tempTime1 = 5f;
	public static bool PlayAnimation = true;
	public string Achievementname;

	public GameObject Player,Ten,FirstMsg,MushroomMsg,Tongue,HanggingFrog,Leaves_L,Leaves_R,Mushrooms,Diamond,Star,Ruby,EvilWitch;
	public GameObject ButtonClickSound, GameOverSound, InGameSound, FrogDieLaserSound, FrogDieArrowSound;
	/// <summary>
	/// The initializer only supplies a default length of 8. Once Unity has serialized this public
	/// array, the length saved in the scene or prefab takes over.
	/// </summary>
	public GameObject[] obstacles = new GameObject[8]; 
	/// <summary>
	/// Character and FoodItem both default to 25 slots, the same as EmptyTexture below.
	/// </summary>
	public GameObject[] Character = new GameObject[25];
	public GameObject[] FoodItem = new GameObject[25];
	/// <summary>
	/// These lists are private and have no SerializeField, so Unity does not serialize them. They
	/// start empty on every load.
	/// </summary>
	List<float> xpos = new List<float>();
	List<float> correspondingZPos = new List<float>();
	public List<GameObject> tempObstaclesCount = new List<GameObject>();
	public List<GameObject> laserlist = new List<GameObject>();
	public List<GameObject> arrowObstaclesCount = new List<GameObject>();
	public List<GameObject> BirdCount = new List<GameObject>();
	public List<GameObject> ButterflyCount = new List<GameObject>();
	public List<GameObject> MushroomCount = new List<GameObject>();
	public List<GameObject> FishCount = new List<GameObject>();
	public List<int> Close_Call_Count = new List<int>();

	int BirdScore = 300;
	int BirdTarget = 300;
	int Target = 50;
	public float Bird_Speed = 1.5f;
	public float RayCastedObj_PosX,RayCastedObj_PosY,RayCastedObj_PosZ;
	public float PosX_Diff,PosY_Diff,PosZ_Diff;

	public GameObject RayCastedObj,Player_Cover,Previous_RaycastedObj;
	public Vector3 PlayerPOS,Player_Initial_POS,currentUIpos;
	public float X_POS_Diff,Z_POS_Diff;
	public float playerPosX,playerPosz,Swipe_DiffX,Swipe_DiffZ;
	public float playerPosX1,playerPosz1;
	public List<Vector3> usedCharacterPOSList = new List<Vector3>();
	public List<Vector3> usedPOSList = new List<Vector3>();
	public List<Vector3> CharacterPOSList = new List<Vector3>();
	public List<Vector3> FoodItemPOSList = new List<Vector3>();
	public List<Vector3> DiamondPOSList = new List<Vector3>();
	public List<Vector3> mushroomPosList = new List<Vector3>();
	public List<GameObject> box = new List<GameObject>();
	public List<Texture2D> CharacterIcon = new List <Texture2D>();
	public List<Texture2D> FoodItemIcon = new List <Texture2D>();
	public List<Texture2D> CharacterMsgList = new List<Texture2D>();
	public List<string> AcheivementList = new List<string>();
	public List<Texture2D> MsgList = new List<Texture2D>();
	public List<Texture2D> AnimalNameList = new List<Texture2D>();
	public List<Texture2D> FoodcounterList = new List<Texture2D>();
	public List<GameObject> baseobject = new List<GameObject>();
	public List<Vector3> menuPlayerPosList = new List<Vector3>();
	public List<Vector3> IntroFoodPosList = new List<Vector3>();
	/// <summary>
	/// Defaults to 25 entries, matching the Character and FoodItem arrays.
	/// </summary>
	public Texture2D[] EmptyTexture = new Texture2D[25];

	public GameObject WitchGUI;
	public GameObject ArrowGUI;
	public GameObject WoodIntro;

	public int ForceIntroValue1;

	//Rect
	public Rect DisplayCordSprite = new Rect(0, 0, 100, 100);
	public Rect DisplayCordSprite1 = new Rect(0, 0, 100, 100);
	public int rowCount = 1;
	public int colCount = 1;
	public float framePerSeconds = 1.2f;
	Vector2 size; Vector2 size1;
	public Vector2 offset;
	
	
	Vector2 scaleFactor;Vector2 scaleFactor1;
	
	private int z;
	// ---------------------------
	// Vars
	// ---------------------------
	
	public bool isTarget,isInGame;
	public static bool isdelete;
	public static bool isachieved;
	public static int counter1;
	public static int IntroFoodNo;
	public static int index;
	public static bool isBirdMove;
	public static int currentscore;
	private GameObject tempObstacle;
	private GameObject tempButterfly;
	private GameObject arrowtempobstacle;
	private GameObject lasertempobstacle;
	private GameObject mushroomTemp;
	private GameObject FoodItemTemp;
	private GameObject tempFish;
	public bool isBirdTarget;
	public bool playit;
	public bool israycastclear;
	
	public int p,q,r,s,t,u,v,w;
	
	
	public bool isGameOverFlurry;
	public int PLayer_Animation_No; public int Animation_index;  public int counter;
	
	int previousScore;
	
	private Touch touch;
	
	public GameObject MaincubeUI,Base3,Base4,Player1,Irons2;
	
	public Texture2D Frog;
	/// <summary>
	/// Static timing values, shared and kept across scene reloads like the other statics.
	/// </summary>
	public static float TempTime,currentTime;
	/// <summary>
	/// These flags are static, so Awake's PlayerPrefs switches can leave them holding values from
	/// an earlier scene load. Any other script can also set them.
	/// </summary>
	public static bool isSoundOFF, isMusicOFF, IsSwipeOff,isRetry,onlyOnce3,isTapBird,isBuyClicked;
	private int highscore1,highscore2,highscore3, mushroomcount2, soundState, MusicState, SwipeState, buykey, achievementrecord, record, redeemState ,redeemStatus ,diamondState, savekey, achievedanimal;
	public string AchievementKeyStatus;
	private int flurry_missionno;
	
	public float newdir_x = 0;
	public float newdir_z = 0;
	public float newdir_y = 0;
	public float newdir_x1 = 0;
	public float newdir_z1 = 0;
	public float newdir_y1 = 0;
	
	
	
	public int xpos1,ypos1,ypos2;
	public bool backKeyPress,isQuit;
	
	
	public bool onceLoop,isScroll,onceLoop1,isbubblepermit,isAchievement,isStar,isRuby,isWitchON,isDisplayLBL,ispuff,ispufffinished;
	Vector3 Swiped_POS;
	
	public int c,a,b,d,e,j,k,l,m;
	private float FishPositionX,FishPositionZ,FishRandomPos;
	private float randomZpos,randomXPos;
	public bool BubbleState,isDiamond,isCharacter,isFoodItem,isMushroomMsg,iskilled,isGameOver,isInterruptIntro,scrollAdd,scrollAdd1;
	public static int Achievementcounter;
	public int loadRandomXpos;
	
	public int obstacleType;
	public int randomObstacleCount;
	public static bool isMushroom,isdiamondgenerate;
	
	public Texture2D spriteTexture;
	
	/// <summary>
	/// Passed as the session key to every FlurryAndroid.onStartSession call in this class, both in
	/// Awake and in flurryEventFun.
	/// </summary>
	public string flurryID = "YOUR_FLURRY_API_KEY";
	public int depthOfGUI,g,h;
	int totalcell;
	float width,width1;
	float height,height1;
	
	public GUIStyle IntroStyle;
	public bool IsPauseButton;
	public bool isIntroMsg2,isDrawIntro,isArrow,isArrowGUI,isArrowGUI1,isGreatMsg,isIntroAnimal,isIntroRabbit;
	public Vector3 IntroFoodPOS;
	
	static float waitTime;
	/// <summary>
	/// Cache behind SharedInstance. It stays null until the first access to the property.
	/// </summary>
	private static GameControl _instance;
	public static int revealedCount;
	bool revealStepped;

	
	/// <summary>
	/// Static, so every script reads and writes one game state no matter which GameControl instance
	/// is active.
	/// </summary>
	public static Gamestates gameState;
	
	
	//Audio Clips
	public AudioClip MissionClip,ObstaclePoofClip;
	public int BirdTapcounter;

	public bool conditionFlag ;
	public bool IsButterfly,IsFish;
	/// <summary>
	/// Lazy lookup: on first access, or after the cached object is destroyed, FindObjectOfType
	/// searches the loaded scene and caches the result. Unity's overloaded == treats a destroyed
	/// object as null, so the search runs again. If no GameControl exists, the property returns
	/// null.
	/// </summary>
	public static GameControl SharedInstance
	{
		get
		{
			if (_instance == null)
				_instance = FindObjectOfType(typeof (GameControl)) as GameControl;
			
			return _instance;
		}
		
	}

	public bool isInterrupt;
	public bool issoundpause;
	public bool isMsg,ismsgdisplay,isredeem,isgenerate,isredeemedonce;
	
	
	// ---------------------------
	// GUIStyle
	// ---------------------------
	
	public GUIStyle Play_BTN,Settings_BTN,Resume_BTN,Retry_BTN,Pause_BTN,MainMenu_BTN,SettingsON_BTN,SettingsOFF_BTN,
	Yes_BTN,No_BTN,Facebook_BTN,Back_BTN,Credit_BTN,Next_BTN,Rescue_BTN,Achievement_BTN,Help_BTN,BuyCancel_BTN,
	Restart_BTN,Reply_BTN,Cross_BTN,BackText_BTN,Resurrect_BTN,Buy_BTN,Menu_BTN;

	public GUIStyle First_LBL,Second_LBL,Third_LBL,HighestScores_LBL,GamePaused_LBL,Score_LBL,Score_BG_LBL,Score1_BG_LBL,Sound_LBL,Music_LBL,Quit_LBL,FRIENDS_UNLOCKED_LBL,
	MISSION_PANEL_LBL,MISSION_LBL,MISSION_PANEL1_LBL,
	Have_Hearts_LBL,Heart5_LBL,Heart15_LBL,Heart30_LBL,Dollar1_LBL,Dollar2_LBL,Dollar3_LBL,Retry_Text_LBL,Ooops_LBL,ScoreDigits;

	public GUIStyle YouHaveA_LBL,HeartTxt_LBL,ThisIsYou_LBL,ThisIsYourLand_LBL,Froogy_LBL,You_Have_Rescued_LBL,TheseAreYourFriends_LBL,
	FindAllFriends_LBL,FeedThemToUnlock_LBL,DodgeAllObstacles_LBL,IfYouDie_LBL,YouWillLose_LBL,Unless_LBL,Pink1_LBL,Pink2_LBL,Pink3_LBL,Pink4_LBL,
	WitchText_LBL,ThisIsEvil_LBL,WitchText1_LBL,WitchText2_LBL,WitchText3_LBL,You_Find_The_LBL,Achievement_LBL,Resurrection_LBL,Still_LBL,Use_LBL,
	Friend_LBL,MushroomHelp_LBL,IntroBackL_BTN,IntroBackR_BTN,Credit_LBL;
	
	
	// ---------------------------
	// Background Texture
	// ---------------------------
	public Texture2D BackGroundStyle,Black_BackGround,ScoreBackground,SettingsBackground,BoardBackground,DividerLine,
	QuitBackground,Credits,DiamondIcon,TickIcon,Panel,Lock,Unlocked,GREAT_LBL,AMAZING_LBL, WONDERFUL_LBL,AWESOME_LBL,Nextmission,BuyPanel;
	public Texture2D Intro_Frame1,Intro_Frame2,Intro_Frame3,AchievementPanel,Black_Gradient,EvilWitchTexture;
	
	public Texture2D Win_Screen_Tex;
	Vector2  scrollPosition;
	int LabelNo;
	
	public static bool loopOnce,loopOnce1,loopOnceScreen,loopOnceMenu,firstPlay;
	
	
	/// <summary>
	/// Unity calls Awake before Start, so the stored settings are in place before any Start method
	/// reads these fields. Each key follows the same pattern: if the key exists, its value is read
	/// into a field. Otherwise a default is written and the field keeps its declared value.
	/// </summary>
	void Awake()
	{
		// Opens an analytics session for the whole scene. flurryEventFun opens and closes its own
		// separate sessions.
		FlurryAndroid.onStartSession(flurryID, true, true);
		if(PlayerPrefs.HasKey("highscore1")){
			
			// Only the read path assigns the field. On a first run, highscore1 stays at its
			// default of 0, which matches the value written below.
			highscore1=PlayerPrefs.GetInt("highscore1");
			
		}else{
			
			PlayerPrefs.SetInt("highscore1",0);
		}
		
		if(PlayerPrefs.HasKey("highscore2")){
			
			highscore2=PlayerPrefs.GetInt("highscore2");
			
		}else{
			
			PlayerPrefs.SetInt("highscore2",0);
			
		}        
		
		if(PlayerPrefs.HasKey("highscore3")){
			
			highscore3=PlayerPrefs.GetInt("highscore3");
			
		}else{
			
			PlayerPrefs.SetInt("highscore3",0);
			
		}        
		//------------------------         
		if(PlayerPrefs.HasKey("score")){
			
			// The loaded score is also copied into ColliderScript.Score, so both start from the
			// same saved value.
			currentscore=PlayerPrefs.GetInt("score");
			ColliderScript.Score=currentscore;
			
		}else{
			
			PlayerPrefs.SetInt("score",0);
			
		}        

		if(PlayerPrefs.HasKey("AchievementKey")){
			
			AchievementKeyStatus=PlayerPrefs.GetString("AchievementKey");
			
		}else{
			
			PlayerPrefs.SetString("AchievementKey",null);
			
		} 

		if(PlayerPrefs.HasKey("achievementrecord")){
			
			// Stored as a plain integer with no switch mapping, unlike the flag keys.
			achievementrecord=PlayerPrefs.GetInt("achievementrecord");
			
		}else{
			
			PlayerPrefs.SetInt("achievementrecord",0);
			
		} 
		
		//----------------------
		if(PlayerPrefs.HasKey("SoundKey")){
			
			soundState=PlayerPrefs.GetInt("SoundKey");
			// Stored states are 1 for true and 2 for false; the default written on first run is 0,
			// which matches neither case, so isSoundOFF keeps whatever value the static already
			// holds until a 1 or 2 is saved.
			switch(soundState)
			{
			case 1:
				isSoundOFF=true;
				break;

			case 2:
				isSoundOFF=false;
				break;
			}
			
		}else{
			
			PlayerPrefs.SetInt("SoundKey",0);
			
		} 
		
		//----------------------
		if(PlayerPrefs.HasKey("RedeemKey5")){
			
			// Uses the same 1 for true and 2 for false encoding as SoundKey. The first-run 0
			// leaves isredeem at false.
			redeemState=PlayerPrefs.GetInt("RedeemKey5");
			switch(redeemState)
			{
			case 1:
				isredeem=true;
				break;
				
			case 2:
				isredeem=false;
				break;
			}
			
		}else{
			
			PlayerPrefs.SetInt("RedeemKey5",0);
			
		} 
		
		//---------------------
		
		if(PlayerPrefs.HasKey("ForceIntroValue1")){
			
			// Copied as-is into a public field. Any other value written in the inspector is
			// replaced when the key exists.
			ForceIntroValue1=PlayerPrefs.GetInt("ForceIntroValue1");
			
		}else{
			
			PlayerPrefs.SetInt("ForceIntroValue1",0);
			
		} 
		
		
		//----------------------
		if(PlayerPrefs.HasKey("RedeemedOnce2")){
			
			// Case 1 sets both isredeemedonce and the static isdiamondgenerate to true, and case 2
			// clears both. A stored 0 changes neither.
			redeemStatus=PlayerPrefs.GetInt("RedeemedOnce2");
			switch(redeemStatus)
			{
			case 1:
				isredeemedonce=true;
				isdiamondgenerate=true;
				break;
				
			case 2:
				isredeemedonce=false;
				isdiamondgenerate=false;
				break;
			}
			
		}else{
			
			PlayerPrefs.SetInt("RedeemedOnce2",0);
			
		} 
		
		
		
		
		if(PlayerPrefs.HasKey("DiamondKey")){
			
			// Read into diamondState with no mapping to a flag in this method.
			diamondState=PlayerPrefs.GetInt("DiamondKey");
			
		}else{
			
			PlayerPrefs.SetInt("DiamondKey",0);
			
		}        
		//-----------------------
		if(PlayerPrefs.HasKey("buykey")){
			
			buykey=PlayerPrefs.GetInt("buykey");
			// Same 1 true, 2 false encoding as SoundKey; the first-run 0 leaves isBuyClicked
			// unchanged.
			switch(buykey)
			{
			case 1:
				isBuyClicked=true;
				break;
				
			case 2:
				isBuyClicked=false;
				break;
			}
			
		}else{
			
			PlayerPrefs.SetInt("buykey",0);
			
		} 
		
		//------------------------
		if(PlayerPrefs.HasKey("achievedanimal1")){
			
			// Read from the key achievedanimal1, while the field name has no suffix. Code that
			// saves this value has to use the same key.
			achievedanimal=PlayerPrefs.GetInt("achievedanimal1");
		
		}else{
			
			PlayerPrefs.SetInt("achievedanimal1",0);
			
		}        
		//---------------
		if(PlayerPrefs.HasKey("MusicKey")){
			
			MusicState=PlayerPrefs.GetInt("MusicKey");
			// Same encoding for music; 0 leaves isMusicOFF at its current value, which for a static
			// persists across scene reloads within the same process.
			switch(MusicState)
			{
			case 1:
				isMusicOFF=true;
				break;
				
			case 2:
				isMusicOFF=false;
				break;
			}
			
		}else{
			
			PlayerPrefs.SetInt("MusicKey",0);
			
		} 
		
		// Runs last, after every stored value has been loaded or defaulted.
		InteractiveConsole.SharedInstance.CallFBInit();
	}
	

	/// <summary>
	/// This group of fields drives a touch-scrolled list: a touch area, a scroll velocity, the time
	/// the last touch ended, and row and margin sizes. The public ones can be set in the inspector.
	/// </summary>
	Rect touchZone_Flappy_Bird;	
	float scrollVelocity_Flappy_Bird;
	float timeTouchPhaseEnded_Flappy_Bird;
	
	/// <summary>
	/// Starts at -1, which cannot be a valid list position.
	/// </summary>
	int selected_Flappy_Bird = -1;
	public Vector2 scrollPosition_Flappy_Bird;
	public Vector2 playerScrollPosition_Flappy_Bird;
	public int numRows_Flappy_Bird;
	public Vector2 rowSize_Flappy_Bird;
	public Vector2 windowMargin_Flappy_Bird;
	public Vector2 listMargin_Flappy_Bird;
	/// <summary>
	/// Defaults to 850 units, and the inspector can override it.
	/// </summary>
	public float Yposition_Flappy_Bird = 850f;
	// ----------------------------
    // Methods
    // ----------------------------
	
	
	
	public void flurryEventFun(string flurryStr)
	{
		FlurryAndroid.onStartSession(flurryID, true, true);
		FlurryAndroid.logEvent(flurryStr);
		FlurryAndroid.onEndSession();
	}
	
}
