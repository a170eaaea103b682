/*
 * Start prepares the game controller in one pass. It starts in-app billing, finds scene objects by
 * name, loads prefabs, textures and a font from Resources into fields and GUI styles, and sets the
 * game state to the splash screen. It then fills position lists from the Box and Base scene
 * objects. Its last steps work out per-cell sprite sizes from a sheet split into rowCount by
 * colCount cells, scaled to the DisplayCordSprite sizes. The position helpers all append to the
 * shared box list, and LoadMsgList depends on textures that Start loads before calling it.
 */
using UnityEngine;

public partial class GameControl : MonoBehaviour {
		
	void Start () {
			
		// Resources.Load returns null when no asset exists at the path, and the "as" cast also
		// gives null when the asset is of another type, so every field loaded this way can end up
		// null without an error here.
		Irons2 = Resources.Load("Prefabs/Irons2")as GameObject;		
	
		string InAppBillingKey ="YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		// Billing is initialized with the key before the inventory query below, so the query is
		// made after setup has been started.
		GoogleIAB.init(InAppBillingKey);	
			
		// These product identifiers are passed as they stand to the inventory query; any purchase
		// code elsewhere has to use the same strings.
		string[] Inv = { "buy5hearts","15_hearts","30_hearts."};
	        GoogleIAB.queryInventory(Inv);
		
		
		IntroFoodNo = 1;
		// Creating an empty GameObject keeps this field non-null before any raycast has hit
		// something. It also adds an empty object to the scene.
		Previous_RaycastedObj = new GameObject();
		
		// Copies the controller's diamondState into the static counter on DiamondScript, so other
		// scripts read that starting value through the static.
		DiamondScript.DiamondCounter = diamondState;
		
		ypos2 = 410;
		
		// With multi-touch off, Unity reports only one touch at a time, so touch handling deals
		// with a single finger.
		Input.multiTouchEnabled = false;
		newdir_x = 0.0f;
		newdir_y = 0.0f;
		newdir_z = 0.0f;
		
		newdir_x1 = 3.3f;
		newdir_y1 = 2.0f;
		newdir_z1 = -2.0f;
			
		
		// Records Time.time, the seconds since the game started, at the moment Start runs.
		currentTime = Time.time;
		
		counter1 = 0;
		
		// GameObject.Find searches only active objects by exact name and returns null otherwise.
		// Any of these lookups that misses will throw later, when its transform or a component is
		// used.
		MaincubeUI 	= GameObject.Find("MainCubeUI");
		Base3 		= GameObject.Find("Base3");
		Base4 		= GameObject.Find("Base4");
		Player1 	= GameObject.Find("PlayerUI");
		
		// Keeps the PlayerUI position as it stood at startup, so that spot can be reused after the
		// object has moved.
		currentUIpos = Player1.transform.position;
		
		// This background is assigned again further down, with the same texture path.
		Score_BG_LBL.normal.background= Resources.Load("Textures/LBL_SCORE_BG")as Texture2D;
		
		ButtonClickSound 		= GameObject.Find("ButtonClickSound");
		GameOverSound 			= GameObject.Find("GameOverSound");
		InGameSound 			= GameObject.Find("IngameSound");
		FrogDieArrowSound 		= GameObject.Find("FrogDieArrowSound");
		FrogDieLaserSound 		= GameObject.Find("FrogDieLaserSound");
		
		TempTime = Time.time;
		
		
		BTN_WIDTH = 256;
		BTN_HEIGHT = 128;
		BTN_POSX = 352.0f;
		BTN_POSY = 100.0f;
					
		
		
		Black_BackGround = Resources.Load("Textures/TEX_BLACKSCREEN1") as Texture2D;
		ScoreDigits.alignment 		= TextAnchor.MiddleCenter;
		ScoreDigits.fontSize 		= 45;
		ScoreDigits.normal.textColor  = Color.white;
		ScoreDigits.fontStyle 		= FontStyle.Bold;
		IntroStyle.font 			= Resources.Load("Textures/FontStyle")as Font;
		IntroStyle.fontSize 		= 40;
		IntroStyle.normal.textColor = Color.white;
		
		
		counter = 0;
	
		DiamondIcon 	= Resources.Load("Textures/Heart") as Texture2D;
		WoodIntro 		= Resources.Load("Prefabs/WoodIntro")as GameObject;
		Pause_BTN.normal.background = Resources.Load("Textures/BTN_PAUSE")as Texture2D;
		
		
		MainMenu_BTN.normal.background = Resources.Load("Textures/BTN_MAINMENU")as Texture2D;
		MainMenu_BTN.active.background = Resources.Load("Textures/BTN_MAINMENU_PRESSED")as Texture2D;
		
		Resume_BTN.normal.background = Resources.Load("Textures/BTN_RESUME")as Texture2D;
		Resume_BTN.active.background = Resources.Load("Textures/BTN_RESUME_PRESSED")as Texture2D;
	
		GamePaused_LBL.normal.background = Resources.Load("Textures/LBL_GAME_PAUSED")as Texture2D;
		
		Frog = Resources.Load("Textures/froggy")as Texture2D;
		
		Swipe_Distance = 1.5f;
		
		// Player must be found while it is still active, because Find cannot see inactive objects.
		// Deactivating it first would make this lookup return null.
		Player = GameObject.Find("Player");
		
		Player.SetActive(false);
		
		// A deactivated object's transform can still be read, so the initial position is taken
		// after SetActive(false).
		Player_Initial_POS = Player.transform.position;
		
		Mushrooms 	=  Resources.Load("Prefabs/Mushroom")as GameObject;	
		Diamond 	=  Resources.Load("Prefabs/Diamond")as GameObject;	
		Star = Resources.Load("Prefabs/Star")as GameObject;	
		Ruby = Resources.Load("Prefabs/Ruby")as GameObject;	
		
		
		EvilWitch 	=  Resources.Load("Prefabs/Evilwitch")as GameObject;
		ArrowGUI 	=  Resources.Load("Prefabs/ArrowGUI")as GameObject;
		
		WitchGUI = GameObject.Find("WitchGUI");
		// Hiding the renderer, rather than deactivating the object, keeps WitchGUI active. It
		// stays findable by name and can be shown again by re-enabling the renderer. The same
		// applies to MushroomMsg and FirstMsg.
		WitchGUI.GetComponent<MeshRenderer>().enabled = false;
		
		MushroomMsg = GameObject.Find("MushroomMsg");
		MushroomMsg.GetComponent<MeshRenderer>().enabled = false;
		
		FirstMsg = GameObject.Find("FirstMsg");
		FirstMsg.GetComponent<MeshRenderer>().enabled = false;
		
		Leaves_L = GameObject.Find("Leaves_L");
		Leaves_R = GameObject.Find("Leaves_R");
		
		isTapBird = true;
	
		// Background music starts only when isMusicOFF is false at this point, so its value at
		// startup decides whether the in-game sound plays at once.
		if(!isMusicOFF)
			InGameSound.GetComponent<AudioSource>().Play();
	
	
		// The game opens on the splash screen state, and the idle component on HeartGUI is
		// switched on to go with it.
		gameState = Gamestates.SPLASH_SCREEN_STATE;
	
		
		
		GameObject.Find("HeartGUI").GetComponent<SplashScreenIdle>().enabled = true;
		
		{
		
			// This braced block only groups the main menu button styles. Each button gets a normal
			// texture and, where given, a pressed texture for its active state.
			Play_BTN.normal.background= Resources.Load("Textures/BTN_PLAY")as Texture2D;
			Play_BTN.active.background= Resources.Load("Textures/BTN_PLAY_PRESSED")as Texture2D;
			
			
			
			
			Settings_BTN.normal.background= Resources.Load("Textures/BTN_SETTINGS")as Texture2D;
			Settings_BTN.active.background= Resources.Load("Textures/BTN_SETTINGS_PRESSED")as Texture2D;
			
		
			
			Credit_BTN.normal.background= Resources.Load("Textures/BTN_CREDIT")as Texture2D;
			Credit_BTN.active.background= Resources.Load("Textures/BTN_CREDIT_PRESSED")as Texture2D;
			
		
			
			Achievement_BTN.normal.background= Resources.Load("Textures/BTN_ACHIEVEMENT")as Texture2D;
			Achievement_BTN.active.background= Resources.Load("Textures/BTN_ACHIEVEMENT_PRESSED")as Texture2D;
			
	
			
			Help_BTN.normal.background=Resources.Load("Textures/BTN_HELP")as Texture2D;
			Help_BTN.active.background= Resources.Load("Textures/BTN_HELP_PRESSED")as Texture2D;
		}
		
		BackGroundStyle = Resources.Load("Textures/TEX_SPLASH_SCREEN")as Texture2D;
		
		FRIENDS_UNLOCKED_LBL.normal.background =  Resources.Load("Textures/LBL_FRIENDSUNLOCKED")as Texture2D;
		
		Score1_BG_LBL.normal.background =   Resources.Load("Textures/LBL_SCORE1_BG")as Texture2D;
		
		AchievementPanel = Resources.Load("Textures/TEX_ACHIEVEMENT_PANEL")as Texture2D;
		
		Achievement_LBL.normal.background =  Resources.Load("Textures/LBL_ACHIEVEMENT")as Texture2D;
		
		BackText_BTN.normal.background= Resources.Load("Textures/BTN_BACK_TEXT")as Texture2D;
		BackText_BTN.active.background= Resources.Load("Textures/BTN_BACK_TEXT_PRESSED")as Texture2D;
		
		BuyPanel = Resources.Load("Textures/BuyPanel")as Texture2D;
		
		Retry_Text_LBL.normal.background = Resources.Load("Textures/LBL_RETRY_TEXT")as Texture2D;
		
		BuyCancel_BTN.normal.background= Resources.Load("Textures/BTN_BUYCANCEL")as Texture2D;
		BuyCancel_BTN.active.background= Resources.Load("Textures/BTN_BUYCANCEL_PRESSED")as Texture2D;
	
		
		Restart_BTN.normal.background= Resources.Load("Textures/BTN_RESTART")as Texture2D;
		Restart_BTN.active.background= Resources.Load("Textures/BTN_RESTART_PRESSED")as Texture2D;
		
		Menu_BTN.normal.background= Resources.Load("Textures/BTN_MENU")as Texture2D;
		Menu_BTN.active.background= Resources.Load("Textures/BTN_MENU_PRESSED")as Texture2D;
		
		Win_Screen_Tex = Resources.Load("Textures/TEX_WIN_SCREEN")as Texture2D;
		
		Panel = Resources.Load("Textures/Panel")as Texture2D;
		
		Ooops_LBL.normal.background =Resources.Load("Textures/LBL_OUT_OF_HEARTS")as Texture2D;
		
		Buy_BTN.normal.background= Resources.Load("Textures/BTN_BUY")as Texture2D;
		Buy_BTN.active.background= Resources.Load("Textures/BTN_BUY_PRESSED")as Texture2D;
		
		Have_Hearts_LBL.normal.background= Resources.Load("Textures/LBL_HAVE_HEART")as Texture2D;
		
		Dollar1_LBL.normal.background = Resources.Load("Textures/LBL_DOLLAR1")as Texture2D;
		Dollar2_LBL.normal.background = Resources.Load("Textures/LBL_DOLLAR2")as Texture2D;
		Dollar3_LBL.normal.background = Resources.Load("Textures/LBL_DOLLAR3")as Texture2D;
		Heart5_LBL.normal.background = Resources.Load("Textures/LBL_HEART5")as Texture2D;
		Heart15_LBL.normal.background = Resources.Load("Textures/LBL_HEART15")as Texture2D;
		Heart30_LBL.normal.background = Resources.Load("Textures/LBL_HEART30")as Texture2D;
		
		MISSION_PANEL_LBL.normal.background= Resources.Load("Textures/LBL_MISSIONPANEL")as Texture2D;
		
		MISSION_LBL.normal.background = Resources.Load("Textures/LBL_MISSION")as Texture2D;
		
		Rescue_BTN.normal.background= Resources.Load("Textures/BTN_RESCUE")as Texture2D;
		Rescue_BTN.active.background= Resources.Load("Textures/BTN_RESCUE_PRESSED")as Texture2D;
		
		Nextmission = Resources.Load("Textures/Nextmission")as Texture2D;
		
		Lock = Resources.Load("Textures/Lock")as Texture2D;
		
		TickIcon = Resources.Load("Textures/TickIcon")as Texture2D;
		
		// These four textures must be loaded before LoadMsgList runs further down, because that
		// method adds the field values as they stand. Calling it earlier would add nulls.
		AMAZING_LBL = Resources.Load("Textures/LBL_AMAZING")as Texture2D;
		GREAT_LBL = Resources.Load("Textures/LBL_GREAT")as Texture2D;
		AWESOME_LBL = Resources.Load("Textures/LBL_AWESOME")as Texture2D;
		WONDERFUL_LBL = Resources.Load("Textures/LBL_WONDERFUL")as Texture2D;
		
		You_Have_Rescued_LBL.normal.background = Resources.Load("Textures/LBL_YOU_HAVE_RESCUED")as Texture2D;
		
		Unlocked =Resources.Load("Textures/Unlocked")as Texture2D;
	
		
		Next_BTN.normal.background= Resources.Load("Textures/BTN_NEXT")as Texture2D;
		Next_BTN.active.background= Resources.Load("Textures/BTN_NEXT_PRESSED")as Texture2D;
		
		Resurrection_LBL.normal.background = Resources.Load("Textures/LBL_RESURRECTION")as Texture2D;
		
		Still_LBL.normal.background = Resources.Load("Textures/LBL_STILL")as Texture2D;
		
		Use_LBL.normal.background = Resources.Load("Textures/LBL_USE")as Texture2D;
		
		EvilWitchTexture = Resources.Load("Textures/TEX_WITCH")as Texture2D;
		
		Black_Gradient = Resources.Load("Textures/TEX_BLACK_GRADIENT")as Texture2D;
		
		
		Yes_BTN.normal.background= Resources.Load("Textures/BTN_YES")as Texture2D;
		Yes_BTN.active.background= Resources.Load("Textures/BTN_YES_PRESSED")as Texture2D;
		
		No_BTN.normal.background= Resources.Load("Textures/BTN_NO")as Texture2D;
		No_BTN.active.background= Resources.Load("Textures/BTN_NO_PRESSED")as Texture2D;
		
		
		Credits= Resources.Load("Textures/TEX_CREDITS")as Texture2D;
		
		Back_BTN.normal.background= Resources.Load("Textures/BTN_BACK")as Texture2D;
		Back_BTN.active.background= Resources.Load("Textures/BTN_BACK_PRESSED")as Texture2D;
		
		Credit_LBL.normal.background = Resources.Load("Textures/LBL_CREDIT")as Texture2D;
		
		QuitBackground = Resources.Load("Textures/TEX_QUIT_BG")as Texture2D;
		Quit_LBL.normal.background = Resources.Load("Textures/LBL_QUIT_MSG")as Texture2D;
		
		
		Intro_Frame2 = Resources.Load("Textures/TEX_INTRO_FRAME2")as Texture2D;
		Intro_Frame3 = Resources.Load("Textures/TEX_INTRO_FRAME3")as Texture2D;
		YouHaveA_LBL.normal.background = Resources.Load("Textures/LBL_YOU_HAVE_A")as Texture2D;
		
		HeartTxt_LBL.normal.background = Resources.Load("Textures/LBL_HEART")as Texture2D;
		
		ThisIsYou_LBL.normal.background = Resources.Load("Textures/LBL_THIS_IS_YOU")as Texture2D;
		
		ThisIsYourLand_LBL.normal.background = Resources.Load("Textures/LBL_THIS_IS_YOUR_LAND")as Texture2D;
		
		Froogy_LBL.normal.background = Resources.Load("Textures/LBL_FROGGY")as Texture2D;
		
		TheseAreYourFriends_LBL.normal.background = Resources.Load("Textures/LBL_THESE_ARE_YOUR_FRIENDS")as Texture2D;
		
		FindAllFriends_LBL.normal.background = Resources.Load("Textures/LBL_FIND_ALL_YOUR_FRIENDS")as Texture2D;
		
		FeedThemToUnlock_LBL.normal.background = Resources.Load("Textures/LBL_FEED_THEM_TO_UNLOCK")as Texture2D;
		
		DodgeAllObstacles_LBL.normal.background = Resources.Load("Textures/LBL_DODGE_ALL_OBSTACLES")as Texture2D;
		
		MushroomHelp_LBL.normal.background = Resources.Load("Textures/LBL_MUSHROOM_HELP")as Texture2D;
		
		IfYouDie_LBL.normal.background = Resources.Load("Textures/LBL_IF_YOU_DIE")as Texture2D;
		
		YouWillLose_LBL.normal.background =Resources.Load("Textures/LBL_YOU_WILL_LOOSE_ALL")as Texture2D;
		
		Unless_LBL.normal.background = Resources.Load("Textures/LBL_UNLESS")as Texture2D;
		
		Pink1_LBL.normal.background = Resources.Load("Textures/LBL_PINK1")as Texture2D;
		Pink2_LBL.normal.background = Resources.Load("Textures/LBL_PINK2")as Texture2D;
		Pink3_LBL.normal.background = Resources.Load("Textures/LBL_PINK3")as Texture2D;
		Pink4_LBL.normal.background = Resources.Load("Textures/LBL_PINK4")as Texture2D;
		
		ThisIsEvil_LBL.normal.background = Resources.Load("Textures/LBL_THIS_IS_AN_EVIIL_WITCH")as Texture2D;
		
		WitchText_LBL.normal.background = Resources.Load("Textures/LBL_WITCHTEXT")as Texture2D;
		
		WitchText1_LBL.normal.background = Resources.Load("Textures/LBL_WITCHTEXT1")as Texture2D;
		
		WitchText2_LBL.normal.background = Resources.Load("Textures/LBL_WITCHTEXT2")as Texture2D;
		
		WitchText3_LBL.normal.background = Resources.Load("Textures/LBL_WITCHTEXT3")as Texture2D;
		
		You_Find_The_LBL.normal.background = Resources.Load("Textures/LBL_YOU_FIND_THE_HEART")as Texture2D;
		
		Cross_BTN.normal.background= Resources.Load("Textures/BTN_CROSS")as Texture2D;
		
		IntroBackL_BTN.normal.background= Resources.Load("Textures/BTN_BACK_L")as Texture2D;
		IntroBackL_BTN.active.background= Resources.Load("Textures/BTN_BACK_L_PRESSED")as Texture2D;
		
		IntroBackR_BTN.normal.background= Resources.Load("Textures/BTN_BACK_R")as Texture2D;
		IntroBackR_BTN.active.background= Resources.Load("Textures/BTN_BACK_R_PRESSED")as Texture2D;
		
		Reply_BTN.normal.background= Resources.Load("Textures/BTN_REPLY")as Texture2D;
		Reply_BTN.active.background= Resources.Load("Textures/BTN_REPLY_PRESSED")as Texture2D;
			
		ScoreBackground = Resources.Load("Textures/TXT_SCORE")as Texture2D;
		First_LBL.normal.background = Resources.Load("Textures/LBL_FIRST")as Texture2D;
		Second_LBL.normal.background = Resources.Load("Textures/LBL_SECOND")as Texture2D;
		Third_LBL.normal.background = Resources.Load("Textures/LBL_THIRD")as Texture2D;
		
		HighestScores_LBL.normal.background =  Resources.Load("Textures/LBL_HIGHESTSCORES")as Texture2D;
		
		Score_LBL.normal.background = Resources.Load("Textures/LBL_SCORE")as Texture2D;
		Score_BG_LBL.normal.background= Resources.Load("Textures/LBL_SCORE_BG")as Texture2D;
		
		DividerLine= Resources.Load("Textures/TEX_DIVIDERLINE")as Texture2D;
		
		Retry_BTN.normal.background= Resources.Load("Textures/BTN_RETRY")as Texture2D;
		Retry_BTN.active.background= Resources.Load("Textures/BTN_RETRY_PRESSED")as Texture2D;
		
		SettingsBackground = Resources.Load("Textures/TET_SETTINGS_BG")as Texture2D;
		BoardBackground = Resources.Load("Textures/TEX_BOARD")as Texture2D;
		DividerLine = Resources.Load("Textures/TEX_DIVIDERLINE")as Texture2D;
		
		SettingsON_BTN.normal.background= Resources.Load("Textures/BTN_SETTINGS_ON")as Texture2D;
		SettingsOFF_BTN.normal.background= Resources.Load("Textures/BTN_SETTINGS_OFF")as Texture2D;
		
		Sound_LBL.normal.background = Resources.Load("Textures/LBL_SOUND")as Texture2D;
		
		Music_LBL.normal.background = Resources.Load("Textures/LBL_MUSIC")as Texture2D;
		
		// Each of these three calls appends Box1 to Box25 to the shared box list again. By the
		// time FoodItemPositions runs, box holds 75 entries.
		mushroomPositions();
		DiamondPositions();	
		FoodItemPositions();
		menutilesPositions();
		
		LoadIcon();
		LoadMsgList();
		LoadCharacters();
		LoadAnimalPics();
		
		// resetValue runs only after all the lists and assets above are in place.
		resetValue();
		
		// Total number of cells in the sprite sheet grid. For example, 4 rows and 4 columns give
		// 16.
		totalcell = rowCount * colCount;
		
		width = spriteTexture.width;
		height = spriteTexture.height;
		
		width1 = spriteTexture.width;
		height1 = spriteTexture.height;
		
		
		// One cell's size is the sheet size divided by the column and row counts. For example, a
		// 512-wide sheet with 4 columns gives a cell 128 wide. rowCount and colCount must be
		// non-zero here.
		size = new Vector2 (width/colCount,height/rowCount);
		size1 = new Vector2 (width1/colCount,height1/rowCount);
		
		// The scale factor maps one sheet cell onto the display size. For example, a display width
		// of 64 over a cell width of 128 gives 0.5.
		scaleFactor = new Vector2 (DisplayCordSprite.width / size.x, DisplayCordSprite.height / size.y);
		scaleFactor1 = new Vector2 (DisplayCordSprite1.width / size.x, DisplayCordSprite1.height / size1.y);
		
		// Scaling the sheet size by the same factor keeps it in step with the scaled cells. In the
		// example, 512 becomes 256, which is 4 columns times the display width of 64.
		width *= scaleFactor.x;
		height *= scaleFactor.y;
		
		// After scaling, size equals the DisplayCordSprite width and height: 128 × 0.5 = 64 in the
		// example.
		size.x *=scaleFactor.x;
		size.y *=scaleFactor.y;
		
		width1 *= scaleFactor1.x;
		height1 *= scaleFactor1.y;
		
		size1.x *=scaleFactor1.x;
		size1.y *=scaleFactor1.y;
		
	}
	
	/// <summary>
	/// Clearing first means repeated calls always leave the same 25 entries. Each name ends in
	/// "(Clone)", the suffix Unity adds to the name of an instantiated prefab copy, so these
	/// entries can be compared against the names of spawned objects.
	/// </summary>
	public void LoadAcheivementList()
	{
		AcheivementList.Clear();
		
		AcheivementList.Add("Rabbit(Clone)");	
		AcheivementList.Add("Dog(Clone)");
		AcheivementList.Add("Cat(Clone)");
		AcheivementList.Add("Rat(Clone)");
		AcheivementList.Add("Parrot(Clone)");
		AcheivementList.Add("Squirel(Clone)");
		AcheivementList.Add("Hen(Clone)");
		AcheivementList.Add("Snail(Clone)");
		AcheivementList.Add("Pig(Clone)");
		
		
		
		AcheivementList.Add("CAnteater(Clone)");
		
		AcheivementList.Add("Fox(Clone)");
		AcheivementList.Add("Monkey(Clone)");
		AcheivementList.Add("Tortoise(Clone)");
		AcheivementList.Add("Owl(Clone)");
		AcheivementList.Add("Shark(Clone)");
		AcheivementList.Add("Lemur(Clone)");
		AcheivementList.Add("Penguin(Clone)");
		AcheivementList.Add("CBear(Clone)");
		AcheivementList.Add("Ostrich(Clone)");
		AcheivementList.Add("Hippo(Clone)");
		
		
		
		AcheivementList.Add("Panda(Clone)");
		AcheivementList.Add("Zebra(Clone)");
		AcheivementList.Add("Elephant(Clone)");
		AcheivementList.Add("Tiger(Clone)");	
		
		AcheivementList.Add("Lion(Clone)");
	}
	
	/// <summary>
	/// Nothing is cleared before adding, so each call appends the four message textures again. The
	/// list order is AWESOME, AMAZING, GREAT, WONDERFUL, so code that indexes MsgList sees that
	/// order.
	/// </summary>
	public void LoadMsgList()
	{
		MsgList.Add(AWESOME_LBL);
		MsgList.Add(AMAZING_LBL);
		MsgList.Add(GREAT_LBL);
		MsgList.Add(WONDERFUL_LBL);
	}
	
	/*--------------- Function for mushroomPositions---------*/
	
	public void mushroomPositions()
	{
		// Finds Box1 through Box25 (i runs from 1 to 25) and appends each one to the shared box
		// list, even when an entry is null.
		for(int i =1; i<26; i++)
		{
			box.Add(GameObject.Find("Box"+i));
		}
		
		// Reads indices 0 to 24, so it always uses the first 25 entries of box, whatever later
		// calls have appended.
		for(int x =0; x< 25; x++)
		{
			// These are world positions taken once, so later movement of the boxes does not change
			// the stored list.
			mushroomPosList.Add(box[x].transform.position);
		}
	}

	/*--------------- Function for DiamondPositions---------*/
	
	public void DiamondPositions()	{
		
		
		// Appends the same 25 lookups to box again, after the ones mushroomPositions already
		// added.
		for(int i =1; i<26; i++)	{
			box.Add(GameObject.Find("Box"+i));
		}
		
		
		// The indices 0 to 24 point at the entries added first, so DiamondPOSList gets the same
		// world positions as mushroomPosList.
		for(int x =0; x< 25; x++){
			DiamondPOSList.Add(box[x].transform.position);
		}
		
	}
	
	
	/*--------------- Function for CharacterPositions---------*/
	
	public void CharacterPositions()	{
		
		for(int i =1; i<26; i++)	{
			box.Add(GameObject.Find("Box"+i));
		}
		
		
		for(int x =0; x< 25; x++){
			// This list takes localPosition, which is relative to each box's parent, unlike the
			// world positions used by the other helpers. It is not called from Start.
			CharacterPOSList.Add(box[x].transform.localPosition);
		}
		
	}

	/*--------------- Function for FoodItemPositions---------*/
	
	public void FoodItemPositions()	{
		
		for(int i =1; i<26; i++)	{
			box.Add(GameObject.Find("Box"+i));
		}
		
		
		for(int x =0; x< 25; x++){
			// FoodItemPOSList also reads box entries 0 to 24, so it holds the same world positions
			// as the mushroom and diamond lists.
			FoodItemPOSList.Add(box[x].transform.position);
		}
		
	}	
	
	/*--------------- Function for menutilesPositions---------*/
	
	public void menutilesPositions()	{
		
		// Finds Base3 and Base4 (i is 3 and 4) and appends them to baseobject.
		for(int i =3; i<5; i++) {
			baseobject.Add(GameObject.Find("Base"+i));
		}	
			
		// Copies the world positions from the first two baseobject entries, so the list holds the
		// Base3 position and then the Base4 position when baseobject starts out empty.
		for(int x =0; x<2; x++){
			menuPlayerPosList.Add(baseobject[x].transform.position);
		}
	}
}
