/*
 * Draws the game's full-screen menus and purchase flow with Unity's immediate-mode GUI: the win
 * screen, the heart shop and its lead-in, the retry confirmation, settings, credits and the
 * mission picker. Each method redraws its screen on every call and moves to another screen by
 * assigning gameState, one of the Gamestates values declared at the end. Because drawing repeats,
 * one-shot work such as starting a tween or jumping the scroll is guarded by flags like
 * loopOnceScreen, scrollAdd and scrollAdd1. Those flags must be cleared before a screen is shown
 * again. The saved "achievementrecord" count is read from PlayerPrefs into record, and that value
 * sizes the slot grid and the mission strip. Both scroll windows share scrollPosition_Flappy_Bird,
 * so a scroll set on one screen carries over to the other.
 */
using UnityEngine;

public partial class GameControl : MonoBehaviour {

	//Achievement screen methods
	private void Win_Screen()
	{
		// This runs on every draw, before any button is pressed, so merely showing the win screen
		// zeroes the saved achievement record and clears AchievementKey.
		Achievementcounter = 0;
		PlayerPrefs.SetInt ("achievementrecord",Achievementcounter);
		PlayerPrefs.SetString ("AchievementKey", null);

		// GUI.color stays in effect for every later draw, so it is set back to opaque white before
		// the win texture is drawn over the 70% black backdrop.
		GUI.color = new Color(1,1,1,0.7f);
		GUI.DrawTexture(new Rect(0,0,1024,768),Black_BackGround);
		GUI.color = new Color(1,1,1,1);
		GUI.DrawTexture(new Rect(0,0,1024,768),Win_Screen_Tex);

		if(GUI.Button(new Rect(180,660,224,92),string.Empty,Restart_BTN))
		{
			Resources.UnloadUnusedAssets();
			LoadAcheivementList();
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			// Clearing loopOnceScreen lets the next screen run its one-time tween again.
			loopOnceScreen = false;
			gameState = Gamestates.NEXT_CHARACTER_ACHIEVEMENT_STATE;
		}
		if(GUI.Button(new Rect(600,660,224,92),string.Empty,Menu_BTN))
		{
			Resources.UnloadUnusedAssets();
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			// The achievementrecord field is reset here as well; the PlayerPrefs key of the same
			// name was already zeroed above.
			iskilled = false;
			loopOnceMenu = false;	
			achievementrecord = 0;
			gameState = Gamestates.MAIN_MENU_STATE;
		}
	}
	
	void StartGeneration()
	{
		checkObstacleCount ();
	}

	//pre-purchase method, from here you start buying hearts
	private void Pre_Purchase()
	{
		LoadAnimalPics ();
		// If a puff is pending, its scheduled Statechange call is cancelled and generation is
		// switched back on before the offer is shown.
		if(ispuff)
		{
			CancelInvoke("Statechange");
			ispuff = false;
			isgenerate = true;
		}
		// The slide-in tween starts only on the first draw, and the flag stays set until another
		// screen clears it.
		if(!loopOnceScreen)
		{
			LeanTweenManager.SharedInstance.LeanTweens ("PREPURCHASESCENE");
			loopOnceScreen = true;
		}
		iskilled = false;
		GUI.DrawTexture(new Rect(0,0,1024,768),Black_BackGround);
		// The group origin follows the tweened btnRect[49], so the panel and its buttons move
		// together while their rects stay group-relative.
		GUI.BeginGroup(new Rect(LeanTweenManager.SharedInstance.btnRect[49].x,LeanTweenManager.SharedInstance.btnRect[49].y,1024,768));
		GUI.DrawTexture(new Rect(0,0,1024,768),Panel);
		GUI.Label(new Rect(110,250,800,120),string.Empty,Ooops_LBL);
		if(GUI.Button(new Rect(600,630,224,92),string.Empty,Buy_BTN))//buy hearts
		{
			Resources.UnloadUnusedAssets();
			gameState = Gamestates.PURCHASE_STATE;
			GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled = false;
		}
		if(GUI.Button(new Rect(220,630,224,92),string.Empty,Restart_BTN))//back
		{
			Resources.UnloadUnusedAssets();
			GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled = false;
			// record here is whatever was last loaded into the field, because this method does not
			// read PlayerPrefs. With at least one saved achievement the back button leads to the
			// retry confirmation. Otherwise it plays the game-over sound and ends the game.
			if(record > 0)
			{
				gameState = Gamestates.BUY_CONFIRMATION_STATE;
			}
			else
			{
				if(!isSoundOFF)
					GameOverSound.GetComponent<AudioSource>().Play();
				gameState = Gamestates.GAMEOVER_STATE;
			}
		}
		GUI.EndGroup();
	}

	//at this state, game will check whether the achievement record is zero or not
	private void Purchase()
	{
		// The record is re-read on every draw, so the cancel branch below decides between
		// confirmation and game over using the saved value.
		record = PlayerPrefs.GetInt("achievementrecord");

		GUI.DrawTexture(new Rect(0,0,1024,768),Black_BackGround);
		GUI.DrawTexture(new Rect(-58f,-30f,1148f,844f),BuyPanel);
		GUI.Label (new Rect(236,45,558,155),string.Empty,Have_Hearts_LBL);
		GUI.Label (new Rect(100,210,256,174),string.Empty,Heart5_LBL);
		GUI.Label (new Rect(380,210,256,174),string.Empty,Heart15_LBL);
		GUI.Label (new Rect(660,210,256,174),string.Empty,Heart30_LBL);
		
		GUI.Label (new Rect(115,375,232,95),string.Empty,Dollar1_LBL);
		GUI.Label (new Rect(395,375,232,95),string.Empty,Dollar2_LBL);
		GUI.Label (new Rect(675,375,232,95),string.Empty,Dollar3_LBL);
		
		if(GUI.Button(new Rect(118,470,224,92),string.Empty,Buy_BTN))
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			// Clicking only requests the product. The screen does not change here, so it stays up
			// until the player cancels.
			InAppManager.SharedInstance.purchaseProduct("buy5hearts");
		}
		if(GUI.Button(new Rect(398,470,224,92),string.Empty ,Buy_BTN))
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			InAppManager.SharedInstance.purchaseProduct("15_hearts");
		}
		if(GUI.Button(new Rect(678,470,224,92),string.Empty,Buy_BTN))
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			InAppManager.SharedInstance.purchaseProduct("30_hearts.");
		}
		if(GUI.Button(new Rect(680,600,225,90),string.Empty,Restart_BTN))
		{
			// The cancel is reported through flurryEventFun before the same record test that
			// Pre_Purchase uses.
			flurryEventFun("Froggy Frog Buy Cancled");
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			if(record > 0)
			{
				gameState = Gamestates.BUY_CONFIRMATION_STATE;
			}
			else
			{
				if(!isSoundOFF)
					GameOverSound.GetComponent<AudioSource>().Play();
				gameState = Gamestates.GAMEOVER_STATE;
			}
		}
	}
	
	private void Confirmation()
	{
		GUI.color = new Color(1,1,1,0.9f);
		GUI.DrawTexture(new Rect(0,0,1024,768),Black_BackGround);
		GUI.color = new Color(1,1,1,1);
		GUI.BeginGroup(new Rect(0,0,1024,786));
		GUI.DrawTexture(new Rect(-58f,-30f,1148f,844f),BuyPanel);
		GUI.Label (new Rect(115,82,791,131),string.Empty,Retry_Text_LBL);
		record = PlayerPrefs.GetInt("achievementrecord");

		GUI.BeginGroup(new Rect(27,220,990,322));
		Flappy_Bird_Window3(0);
		GUI.EndGroup();

		// This button acts only while playit is false, that is, before the reveal animation has
		// started. It resets the wait timer, the sprite offset and the reveal group's position
		// (74, 225). It then opens the shop if DiamondScript.DiamondCounter is 0 and the redeem
		// screen otherwise.
		if(GUI.Button(new Rect(205,475,286,121),string.Empty,BuyCancel_BTN))
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			if(!playit)
			{
				waitTime = inertiaDuration_Flappy_Bird;
				offset.x = 0f;
				offset.y = 0f;
				DisplayCordSprite1.x = 74;
				DisplayCordSprite1.y = 225;
				if(DiamondScript.DiamondCounter==0)
				{
					gameState = Gamestates.PURCHASE_STATE;
				}
				else
				{
					gameState = Gamestates.REDEEM_STATE;
				}
			}
		}
		if(GUI.Button(new Rect(519,475,286,121),string.Empty,Restart_BTN))
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			waitTime = inertiaDuration_Flappy_Bird;
			offset.x = 0f;
			offset.y = 0f;
			DisplayCordSprite1.x = 74;
			DisplayCordSprite1.y = 225;
			// The same resets are made here, and playit is set to start the reveal drawn in
			// Flappy_Bird_Window3; buykey is stored as 2.
			playit = true;
			isBuyClicked = false;
			PlayerPrefs.SetInt("buykey",2);
		}
		GUI.EndGroup();

		touchZone_Flappy_Bird = new Rect(95f,150f,695f,475);
		// Touch is read after drawing, and only single-finger input counts; with any other number
		// of touches the selection is cleared.
		if (Input.touchCount != 1)
		{
			selected_Flappy_Bird = -1;
			return;
		}
		
		Touch touch=Input.touches[0];
		
		if (touch.phase == TouchPhase.Began)
		{
			selected_Flappy_Bird = TouchToRowIndex_Flappy_Bird1(touch.position);
			scrollVelocity_Flappy_Bird = 0f;
		}
		else if(touch.phase==TouchPhase.Canceled)
		{	
			selected_Flappy_Bird=-1;
		}
		else if (touch.phase == TouchPhase.Moved && gui.Contains_POS(touchZone_Flappy_Bird))
		{			
			selected_Flappy_Bird = -1;
			// Vertical drag is scaled by deltaTime*60, so at 60 fps the list moves about one unit
			// per pixel of finger travel. For example, a delta of 12 at a 1/60 s frame adds 12.
			scrollPosition_Flappy_Bird.y += touch.deltaPosition.y * Time.deltaTime * 60f;
		}
		else if(touch.phase==TouchPhase.Ended){
			scrollVelocity_Flappy_Bird = 0f;
		}
	}
	
	/// <summary>
	/// Turns a screen touch into a list row by converting it to a distance from the top, removing
	/// the scroll and both margins, then dividing by the row height.
	/// </summary>
	private int TouchToRowIndex_Flappy_Bird1(Vector2 touchPos)
	{		
		// Touch y runs from the bottom, so it is flipped against the screen's height.
		float offsetY = (Screen.height) - touchPos.y;
		
		offsetY +=  -scrollPosition_Flappy_Bird.y;
		offsetY -= windowMargin_Flappy_Bird.y;
		offsetY -= listMargin_Flappy_Bird.y;
		
		// Worked case: a screen height of 768 and touch y of 468 give 300. With scroll 0 and
		// margins of 20 and 10 this becomes 270, and a row height of 100 gives row 2. The int cast
		// truncates toward zero, and only the upper end is clamped.
		int index = (int)((offsetY) / (rowSize_Flappy_Bird.y));
		
		index = Mathf.Min(index, numRows_Flappy_Bird);
		
		return index;
	}
	
	void Flappy_Bird_Window3(int Window)
	{
		// The box and content rects are shifted by the fields p, q, r, s, t, v, w and c.
		Rect rectBox = new Rect(77+p, 28+q, 824+r, 291+s);
		Rect rectContainer = new Rect(64+t, 251+v, 796+w, 815+c);
		// scrollAdd1 is cleared on every call, so while playit is true the fixed scroll below is
		// reapplied on every draw and overrides any drag.
		scrollAdd1=false;
		scrollPosition_Flappy_Bird = GUI.BeginScrollView(rectBox, scrollPosition_Flappy_Bird,rectContainer,false,false);

		int x = 80;
		int y = 246;
		record = PlayerPrefs.GetInt("achievementrecord");
		
		// Draws one slot per saved achievement, five to a row, 160 apart, with rows 173 apart. For
		// example, i = 7 lands in row 1 (y 419), column 2 (x 400).
		for(int i = 0; i < record; i++)
		{
			if(i!=0&&i%5==0)
			{
				y+=173;
				x=80;
			}
			GUI.DrawTexture(new Rect(x,y,140,140),EmptyTexture[i]);
			x+=160;
		}

		// Scales all later GUI drawing from a 960x640 layout to the current screen. It stays in
		// effect until something else assigns GUI.matrix.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 960.0f, Screen.height / 640.0f, 1.0f));
		GUI.BeginGroup(DisplayCordSprite1);
				if(playit)
				{
					// The test is <=, so when revealedCount equals record the write below indexes
					// EmptyTexture[record].
					if(revealedCount <= record)
					{
						// The assignment empties that slot of EmptyTexture and passes the null as
						// the texture, so the slot also stays empty in the grid on later draws.
						// The sprite is then drawn at the current offset.
						GUI.DrawTexture(new Rect(0,0,140,140),EmptyTexture[revealedCount] = null);
						GUI.DrawTexture(new Rect(offset.x, offset.y, width1, height1), spriteTexture);
					}
					if(!scrollAdd1)
					{
						// Bands of revealedCount pick a fixed scroll: 1–9 top, 10–19 down 350, 20–24
						// down 524; 0 and 25+ leave the scroll unchanged.
						if(revealedCount > 0 && revealedCount < 10)
						{
							scrollPosition_Flappy_Bird.y = 0;
						}
						else if(revealedCount > 9 && revealedCount < 20)
						{
							scrollPosition_Flappy_Bird.y = 0;
							scrollPosition_Flappy_Bird.y += 350;
						}
						else if(revealedCount > 19 && revealedCount < 25)
						{
							scrollPosition_Flappy_Bird.y = 0;
							scrollPosition_Flappy_Bird.y += 524;
						}
						scrollAdd1 = true;
					}
				}
		GUI.EndScrollView();
		GUI.EndGroup();
	}

	//settings' method
	private void Settings()
	{
		GUI.DrawTexture(new Rect(0,0,1024,768),SettingsBackground);

		GUI.BeginGroup(new Rect(25f,60f,1024f,768f));
		//draw the settings form's BG
		GUI.DrawTexture(new Rect(110,5,750,500),BoardBackground);
		
		// BTN_POSX and BTN_POSY anchor the settings and back buttons, so moving them shifts the
		// whole column.
		GUI.Label (new Rect(BTN_POSX - 100, 150,187,52),string.Empty, Sound_LBL);
		
		// isSoundOFF true means sound is off; every click sound plays only when it is false.
		// Stored key: 1 = muted, 2 = playing.
		if(!isSoundOFF)
		{
			if(GUI.Button(new Rect(BTN_POSX + 150, 130, 256, 99),string.Empty,SettingsON_BTN))
			{
				isSoundOFF = true;
				PlayerPrefs.SetInt("SoundKey", 1);
			}
		}
		else
		{
			if(GUI.Button(new Rect(BTN_POSX + 150, 130, 256, 99),string.Empty,SettingsOFF_BTN))
			{
				isSoundOFF = false;
				PlayerPrefs.SetInt("SoundKey", 2);
			}
		}		
		//draw line divider
		GUI.DrawTexture(new Rect(210,250,550,5),DividerLine);
		
		GUI.Label (new Rect(BTN_POSX - 100, 290,170,52),string.Empty, Music_LBL);
		
		// The same for music: isMusicOFF true mutes InGameSound.
		if(!isMusicOFF)
		{
			if(GUI.Button(new Rect(BTN_POSX + 150, 270, 256, 99),string.Empty,SettingsON_BTN))
			{
				isMusicOFF = true;
				// Muting the AudioSource takes effect at once, without stopping playback.
				InGameSound.GetComponent<AudioSource>().mute = true;
				PlayerPrefs.SetInt("MusicKey", 1);
			}
		}
		else
		{
			if(GUI.Button(new Rect(BTN_POSX + 150, 270, 256, 99),string.Empty, SettingsOFF_BTN))
			{
				isMusicOFF = false;
				InGameSound.GetComponent<AudioSource>().mute = false;
				// Turning music back on also calls Play, so a track that had stopped starts again.
				InGameSound.GetComponent<AudioSource>().Play();
				PlayerPrefs.SetInt("MusicKey", 2);
			}
		}
		if(GUI.Button(new Rect(BTN_POSX - 300,BTN_POSY + 420,100f,80),string.Empty,Back_BTN))
		{
			Resources.UnloadUnusedAssets();
			// Back returns to the running game if settings were opened from it, and otherwise to
			// the main menu with its setup flag cleared.
			if(isInGame)
			{
				gameState = Gamestates.INGAME_STATE;
			}
			else
			{
				loopOnceMenu = false;	
				gameState = Gamestates.MAIN_MENU_STATE;
			}
		}
		GUI.EndGroup();
	}

	//credit scene of the game, scrolls on its own
	void Credit()
	{
		GUI.DrawTexture(new Rect(0,0,1024,768),AchievementPanel);
		GUI.Label (new Rect(225,0,570,256), string.Empty, Credit_LBL);
		if(!isScroll)
		{
			// While the mouse button is not held, the credits move up one unit per call. Past
			// -1000 they jump back to 345, so the text loops; holding the button pauses it.
			if(ypos1 > -1000)
			{
				ypos1--;
			}
			else
			{
				ypos1 = 345;
			}
		}
		if(Input.GetMouseButtonDown(0))
			isScroll = true;
		if(Input.GetMouseButtonUp(0))
			isScroll = false;

		GUI.BeginGroup(new Rect(282, 220,399,355));
		
		//the scrollable portion
		GUI.BeginGroup(new Rect(1, ypos1, 698, 2700));
		
		GUI.Label(new Rect(67,0,698,2700), Credits);	
		
		GUI.EndGroup();
		
		GUI.EndGroup();
		
		//back to main menu
		if(GUI.Button(new Rect(BTN_POSX-250,BTN_POSY+495,100,80),string.Empty,Back_BTN))
		{
			loopOnceMenu = false;
			Resources.UnloadUnusedAssets();
			gameState = Gamestates.MAIN_MENU_STATE;
		}
	}

	//when this method is initialized, record gamestage will be retrieved from player prefs
	private void Initial_mission()
	{
		record = PlayerPrefs.GetInt("achievementrecord");
		// A record of 25 means every mission is done, so the screen wraps to the first mission.
		// Only the field changes, not PlayerPrefs.
		if(record == 25)
		{
			record=0;
		}

		GUI.color = new Color(1,1,1,0.9f);
		GUI.DrawTexture(new Rect(0,0,1024,768),Black_BackGround);
		GUI.color = new Color(1,1,1,1);

		if(!loopOnceScreen)
		{
			LeanTweenManager.SharedInstance.LeanTweens ("INITIAL_MISSION_SCENE");
			loopOnceScreen = true;
		}

		GUI.BeginGroup(new Rect(LeanTweenManager.SharedInstance.btnRect[41].x, LeanTweenManager.SharedInstance.btnRect[41].y, 1024f, 768f));
		GUI.Label(new Rect(250,35,420,118),string.Empty, MISSION_LBL);
		
		// The number shown is record + 1, because record counts finished missions.
		Fonts.drawFont (750f, 55f, 90, 90, "" + (record + 1),"center");
		
		GUI.BeginGroup(new Rect(0f,65f,1027f,700));

		GUI.DrawTexture(new Rect(0,-67,1024,920),Panel);
		
		GUI.Label(new Rect(32,197,666,120),string.Empty, MISSION_PANEL_LBL);
		GUI.Label(new Rect(659,227,247,72),string.Empty, Score1_BG_LBL);
		
		for(int i = 0; i < 25; i++)
		{
			if(record == i)
			{
				GUI.DrawTexture(new Rect(621,220,328,84), AnimalNameList[i]);
				
			}
		}
		
		// Jumps the strip once per visit to the band holding the current mission: 0–5 to 0, 6–11
		// to 970, 12–17 to 1928, 18–20 to 2892, and 21 or more to 3044. For example, record 14
		// scrolls to 1928. scrollAdd and scrollAdd1 hold this jump until Rescue clears them.
		if(!scrollAdd1)
		{			
			if(record >= 0 && record < 6 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollAdd = true;
			}
			if(record >= 6 && record < 12 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 970;
				scrollAdd = true;
			}
			else if(record > 11 && record < 18 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 1928;
				scrollAdd = true;
			}
			else if(record > 17 && record < 21 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 2892;
				scrollAdd = true;
			}
			else if(record > 20 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 3044;
				scrollAdd = true;
			}
			scrollAdd1 = true;
		}
		
		GUI.BeginGroup(new Rect(16,250f,991,404));
		Flappy_Bird_Window(0);
		GUI.EndGroup();
		
		GUI.Label(new Rect(20,496,80,60),string.Empty,Score1_BG_LBL);
		Fonts.drawFont (60, 508, 35, 45, "" + record,"center");
		
		GUI.Label(new Rect(120,486,400,90),string.Empty,FRIENDS_UNLOCKED_LBL);
		
		if(GUI.Button(new Rect(730, 485, 230, 90),string.Empty,Rescue_BTN))
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play();
			// The scroll and loop flags are cleared so the next visit to this and other screens
			// repeats its one-time setup.
			scrollAdd = false;
			scrollAdd1 = false;
			loopOnce = false;
			loopOnce1 = false;
			Resources.UnloadUnusedAssets();
			
			// PlayerPrefs.GetInt returns 0 for a missing key, so a first launch takes the forced
			// intro. It spawns WoodIntro and enables the intro player script.
			if(PlayerPrefs.GetInt("ForceIntroValue1") == 0)
			{
				Instantiate(WoodIntro, new Vector3 (5,0.3f,0),Quaternion.identity);
				Player.GetComponent<IntroPlayerScript>().enabled = true;
				gameState = Gamestates.FORCE_INTRO_STATE;
			}else{
				gameState = Gamestates.INGAME_STATE;
				if(!SharedInstance.IsPauseButton)
				{
					// Unless the pause button is active, FirstMsgOFF is scheduled to run after 2
					// seconds.
					Invoke("FirstMsgOFF",2);
				}
			}
		}
		GUI.EndGroup();
		GUI.EndGroup();
		touchZone_Flappy_Bird = new Rect(95f,150f,695f,475);
		if (Input.touchCount != 1)
		{
			selected_Flappy_Bird = -1;
			return;
		}
		
		Touch touch=Input.touches[0];
		
		if (touch.phase == TouchPhase.Began)
		{
			selected_Flappy_Bird = TouchToRowIndex_Flappy_Bird(touch.position);
			scrollVelocity_Flappy_Bird = 0f;
		}
		else if(touch.phase==TouchPhase.Canceled)
		{	
			selected_Flappy_Bird=-1;
		}
		else if (touch.phase == TouchPhase.Moved && gui.Contains_POS(touchZone_Flappy_Bird))
		{			
			selected_Flappy_Bird = -1;
			// Horizontal drag subtracts the finger's x movement, so dragging left moves the strip
			// toward later missions.
			scrollPosition_Flappy_Bird.x -= touch.deltaPosition.x * Time.deltaTime * 60f;
		}
		else if(touch.phase==TouchPhase.Ended){
			scrollVelocity_Flappy_Bird = 0f;
		}
	}
	
	void Flappy_Bird_Window(int Window)
	{
		int iconX = -112;
		int tickX = -113;
		int lockX = -112;
		int highlightX = -26;
		Rect rectBox = new Rect(3,60,983,277);
		Rect rectContainer = new Rect(11, 198,4027,259);
		scrollPosition_Flappy_Bird = GUI.BeginScrollView(rectBox, scrollPosition_Flappy_Bird,rectContainer,false,false);

		for(int i=0; i < 25; i++)
		{
			// Icon i sits at x = -112 + 160*(i+1), so icon 0 is at 48 and icon 24 is at 3888. That
			// fits inside the 4027-wide content rect.
			iconX+=160;
			GUI.DrawTexture(new Rect(iconX,213,128,145),CharacterIcon[i]);
		}		

		for(int i = 0; i < record; i++)
		{
			tickX += 160;
			// One tick is drawn over each finished mission's icon, in the same 160 steps.
			GUI.DrawTexture(new Rect(tickX-15,204,50,50),TickIcon);
		}

		for(int j = 0; j < 25; j++)
		{
			if(record == j)
			{
				// The current mission is drawn larger with the Nextmission frame at -26 +
				// 160*record + 60. For example, record 3 gives x 514, around icon 3 at 528.
				GUI.DrawTexture(new Rect(highlightX+60,195, 156, 179) , CharacterIcon[record]);
				GUI.DrawTexture(new Rect(highlightX+50, 179,176,173),Nextmission);
				highlightX+=160;
			}
			else
			{
				highlightX+=160;
			}
		}

		if(record!=0)
		{
			// 25 - record lock overlays are drawn, each a half-transparent black patch under a
			// lock, starting at (record+1)*160 + 58. For record 3 that is x 698.
			lockX = (record+1)*160;
			for(int i = record; i < 25; i++)
			{
				GUI.color = new Color(1,1,1,0.5f);
				GUI.DrawTexture(new Rect(lockX+58,224,108,89),Black_BackGround);
				GUI.color = new Color(1,1,1,1);
				GUI.DrawTexture(new Rect(lockX+58,217,112,100),Lock);
				lockX+=160;
			}
		}
		else
		{
			lockX = (record+1)*160;
			for(int i = record; i < 25; i++)
			{
				GUI.color = new Color(1,1,1,0.5f);
				GUI.DrawTexture(new Rect(lockX+58,224,108,89),Black_BackGround);
				GUI.color = new Color(1,1,1,1);
				GUI.DrawTexture(new Rect(lockX+58,217,112,100),Lock);
				lockX+=160;
			}
		}
		
		GUI.EndScrollView();
	}
	
	//game states to initiate various game processes
	public enum Gamestates
	{		
		/// <summary>
		/// Members are numbered 0 to 21 in declaration order, and SETTINGS_STATE (0) is the default
		/// of an unset field. Reordering changes every member's number.
		/// </summary>
		SETTINGS_STATE,
		INGAME_STATE,
		MAIN_MENU_STATE,
		FORCE_INTRO_STATE,
		CREDITS_STATE,
		LEFT_CHARACTER_ACHIEVEMENT_STATE,
		NEXT_CHARACTER_ACHIEVEMENT_STATE,
		ACHIEVEMENT_STATE,
		LOADING_STATE,		
		INITIAL_MISSION_STATE,
		TUTORIAL_POPUP_STATE,
		STARTGEN_STATE,
		PRE_PURCHASE_STATE,
		GAMEOVER_STATE,
		PURCHASE_STATE,
		BUY_CONFIRMATION_STATE,
		REDEEM_STATE,
		SPLASH_SCREEN_STATE,
		INTRO_STATE,
		QUIT_STATE,
		CHARACTER_ACHIEVED_STATE,
		WIN_SCREEN_STATE,
	}
}
