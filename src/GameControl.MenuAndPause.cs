/*
 * Draws the menu-side screens of a partial GameControl with immediate-mode GUI calls: the main
 * menu, the pause overlay, the achievements gallery, the quit prompt and the diamond-for-life
 * resurrection screen. Each screen method redraws its whole layout on every call and must run
 * inside the GUI pass. A button press is acted on by changing gameState, which selects the next
 * screen. The achievements and resurrection screens share scrollPosition_Flappy_Bird, record and
 * the scrollAdd flags: they set a starting scroll offset once per visit from record, then let a
 * single-finger drag move it. The Flappy_Bird_Window helpers draw 25 icons in a scroll view and
 * lock every icon from index record on.
 */
using System;
using UnityEngine;

public partial class GameControl : MonoBehaviour
{
    /// <summary>
    /// Runs on every main-menu GUI pass, so the resets before the first button are repeated each
    /// frame, including the GameObject.Find lookups and the Destroy call.
    /// </summary>
    private void Menu()
    {
        isQuit = false;
		// loopOnceMenu limits the menu tween to once per visit; Achievement's Back and Quit's No
		// clear it so the tween plays again when the menu returns.
		if(!loopOnceMenu)
		{
			LeanTweenManager.SharedInstance.LeanTweens ("MAINMENUSCENE");
			loopOnceMenu = true;
		}
		isWitchON = false;
		Player.SetActive(true);
		// Hidden on every pass; the Help button turns DummyPlayer back on just before it leaves
		// for the intro.
		LeanTweenManager.DummyPlayer.SetActive(false);
		GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled = false;
		GameObject.Find("HeartGUI").GetComponent<Frog1IdealCutSceneScript>().enabled = false;
		GameObject.Find("HeartGUI").GetComponent<Frog1CutSceneScript>().enabled = false;
		GameObject.Find("HeartGUI").GetComponent<SplashScreenIdle>().enabled = false;
		GameObject.Find("HeartGUI").GetComponent<SplashScreenFrogJump>().enabled = false;

		Destroy(GameObject.Find("Irons2(Clone)"));

        GameObject.Find("MushroomGUI").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("MushroomGUI").GetComponent<SpritePlay>().enabled = false;

		// Restores the inertia wait, scroll offset and sprite coordinates; the Help button repeats
		// these five assignments so the intro also starts from them.
		waitTime = inertiaDuration_Flappy_Bird;
		offset.x = 0;
		offset.y = 0;
		DisplayCordSprite.x = 142;
		DisplayCordSprite.y = 30;

        Ten = GameObject.Find("Ten");
        Ten.GetComponent<MeshRenderer>().enabled = false;
		// GUI.Button returns true only on the pass that completes the click, so each block below
		// runs once per press; the button positions come from btnRect slots 36 to 40, which the
		// tween manager fills.
		if (GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[36].x, LeanTweenManager.SharedInstance.btnRect[36].y, BTN_WIDTH, BTN_HEIGHT), string.Empty, Play_BTN))
        {
			Resources.UnloadUnusedAssets();

			if(!isSoundOFF)
			{
				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}
			
			Player1.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
			Player1.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = false;
			Player1.GetComponent<MeshRenderer>().enabled = false;
			Player1.GetComponent<PlayerAnimation>().enabled = false;

			MaincubeUI.GetComponent<MeshRenderer>().enabled = false;
			Player.transform.position = Player_Initial_POS;

            DummyObstacleScript.isCutScene = false;
			// The entering sound needs sound on and gameState already INGAME_STATE; either way the
			// player is put in the idle animation at the start position.
			if (isInGame)
            {
                if(!isSoundOFF && gameState == Gamestates.INGAME_STATE)
                {
                    /******Player Entering Sound*********************************/
                    Player.transform.GetChild (0).GetComponent<AudioSource> ().Play ();
                }
                PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Idle_State;
                Player.transform.position = Player_Initial_POS;
            }

            Player_Cover = GameObject.Find("Player/Player_Cover");
            // Material.color returns a Color struct, so the alpha is changed on a copy and the
            // copy written back; setting alpha on the returned value alone would change nothing.
            var _color = Player_Cover.renderer.material.color;
            _color.a = 0f;
            Player_Cover.renderer.material.color = _color;
			// Without a purchase the level is reset; after a purchase the achievement counter is
			// restored from achievementrecord and the list is trimmed instead.
			if(!isBuyClicked)
			{
            	Level_Reset();
			}

			else
			{
				Achievementcounter = achievementrecord;
				LoadAcheivementList();
				
				// A match at index i removes i+1 entries from the front, the match and everything
				// before it: [a,b,c,d] with key c at i=2 calls RemoveAt(0) three times and leaves
				// [d], and the loop then ends because i=3 is not below the new count of 1.
				for(int i = 0;i<AcheivementList.Count;i++)
				{
					if(AcheivementList[i]==AchievementKeyStatus)
					{
						for(int n = i;n>=0;n--)
						AcheivementList.RemoveAt(0);
					}
				}
			}
            loadObstacles();

			// Clearing loopOnceScreen lets Redeem play its resurrection tween again in this run.
			loopOnceScreen = false;

			if(!isSoundOFF)
				audio.PlayOneShot(MissionClip);
			gameState = Gamestates.INITIAL_MISSION_STATE;
        }

		// Only plays the click and switches state; Achievement sets its own scroll offset when it
		// first draws.
		if (GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[37].x, LeanTweenManager.SharedInstance.btnRect[37].y, BTN_WIDTH, BTN_HEIGHT), string.Empty, Achievement_BTN))
		{
			Resources.UnloadUnusedAssets();

			if(!isSoundOFF)
			{
				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}
			
			gameState = Gamestates.ACHIEVEMENT_STATE;
        }

		if (GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[38].x, LeanTweenManager.SharedInstance.btnRect[38].y, BTN_WIDTH, BTN_HEIGHT), string.Empty, Settings_BTN))
		{
			Resources.UnloadUnusedAssets();

			
			if(!isSoundOFF)
			{
				
				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}
			
			gameState = Gamestates.SETTINGS_STATE;

        }


		if (GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[39].x, LeanTweenManager.SharedInstance.btnRect[39].y, BTN_WIDTH, BTN_HEIGHT), string.Empty, Help_BTN))
		{
            Resources.UnloadUnusedAssets();

			if(!isSoundOFF)
			{

				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}

			MaincubeUI.GetComponent<MeshRenderer>().enabled = false;
			
            GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled = false;
            LoadAnimalPics();
            ypos2 = 410;
            windowNos = 1;

            isWitchON = false;

            waitTime = inertiaDuration_Flappy_Bird;
            offset.x = 0;
            offset.y = 0;
            DisplayCordSprite.x = 142;
            DisplayCordSprite.y = 30;

			// Cancels every running LeanTween, including the menu tween, before the intro starts.
			// revealedCount and the loop flags are cleared so the intro runs from its first step.
			LeanTween.reset();
			revealedCount = 0;
			// The intro shows DummyPlayer and hides the idle object, the reverse of what the menu
			// does on each pass.
			LeanTweenManager.DummyPlayer.SetActive(true);
			LeanTweenManager.idleObj.SetActive(false);
			GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled = false;
			GameObject.Find("HeartGUI").GetComponent<Frog1IdealCutSceneScript>().enabled = false;
			GameObject.Find("HeartGUI").GetComponent<Frog1CutSceneScript>().enabled = false;

    
			loopOnce = false;
			firstPlay = false;
			
			gameState = Gamestates.INTRO_STATE;
        }

		if (GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[40].x, LeanTweenManager.SharedInstance.btnRect[40].y, BTN_WIDTH, BTN_HEIGHT), string.Empty, Credit_BTN))
		{
			Resources.UnloadUnusedAssets();
			
            // Credits switches state without the click sound; ypos1 is reset to 288 first.
            ypos1 = 288;
           
            gameState = Gamestates.CREDITS_STATE;
        }

    }

    //First Ten Seconds 
    private void FirstMsgOFF()
    {
        // Random.Range with int arguments excludes the upper bound, so randomObstacleCount is 1 or
        // 2; x positions are loaded for that count, then z positions, then the count is checked,
        // in that order.
        isgenerate = true;
        FirstMsg.GetComponent<MeshRenderer>().enabled = false;
        randomObstacleCount = UnityEngine.Random.Range(1, 3);
        loadXPos(randomObstacleCount);
        CorrespondingZpos();

					checkObstacleCount();
	
    }

	/// <summary>
	/// Spawns the obstacles[5] prefab at (5, 1.5, 2), turned 180 degrees about Y, only while
	/// BirdCount is empty and the score is above 300 (300 itself never triggers). An exact multiple
	/// such as 600 sets BirdTarget to 900 and BirdScore to 600. A score that skips the multiple,
	/// such as 899 then 901, takes the else branch: 901 is above 900 and differs from BirdScore, so
	/// the target becomes 1201 and a bird spawns if none is alive.
	/// </summary>
	private void powerup()
	{
		if(ColliderScript.Score > 300)
		{
			if(ColliderScript.Score % 300 == 0)
			{
				BirdTarget = ColliderScript.Score + 300;
				
				if(BirdCount.Count == 0)
				{
					BirdCount.Add(Instantiate(obstacles[5], new Vector3(5f, 1.5f, 2f), Quaternion.Euler(0f , 180f, 0f)) as GameObject);
				}

				BirdScore = ColliderScript.Score;
			}
			else
			{
				if(ColliderScript.Score > BirdTarget && ColliderScript.Score != BirdScore)
				{
					BirdTarget = ColliderScript.Score + 300;
					if(BirdCount.Count == 0)
						BirdCount.Add(Instantiate(obstacles[5], new Vector3(5f, 1.5f, 2f), Quaternion.Euler(0f , 180f, 0f)) as GameObject);
					
					BirdScore = ColliderScript.Score;
				}
			}
		}

	}

    //For PauseGame & Resume Game 

    private void PauseButton()
    {
        // Mutes in-game music while paused and unmutes it on resume, but only when music is
        // enabled; the score panel is drawn whether or not the game is paused.
        if (!isMusicOFF)
        {
            if (IsPauseButton)
                InGameSound.GetComponent<AudioSource>().mute = true;
            else
                InGameSound.GetComponent<AudioSource>().mute = false;
        }
        GUI.Label(new Rect(40 - 40f, 728 - 20, 180, 60), string.Empty, Score_BG_LBL);
        Fonts.drawFont(90, 720, 32, 37, string.Empty + ColliderScript.Score, "center");

        if (!IsPauseButton)
        {
            // Pausing happens on the button or on isInterrupt, which is cleared here so one
            // interrupt pauses once. Time.timeScale 0 stops time-scaled updates while the GUI
            // keeps drawing.
            if (GUI.Button(new Rect(0, 0, 100, 100), string.Empty, Pause_BTN) || isInterrupt)
            {
                if (!isSoundOFF)
                {
                    /***************ButtonClick Sound************/
                    ButtonClickSound.GetComponent<AudioSource>().Play();
                }
                Time.timeScale = 0;
                isInterrupt = false;
                IsPauseButton = true;
            }
        }
        else
        {
            
            GUI.DrawTexture(new Rect(0, 0, 1024, 768), Black_BackGround);
            GUI.Label(new Rect(280 - 30, 20 + 20, 542, 71), string.Empty, GamePaused_LBL);

            // backKeyPress resumes like the button; timeScale goes back to 1 only on this path,
            // the main-menu path below or elsewhere.
            if (GUI.Button(new Rect(BTN_POSX + 30, BTN_POSY + 40, 256, 128), string.Empty, Resume_BTN) || backKeyPress)
            {
                Resources.UnloadUnusedAssets();
				
				if(!isSoundOFF)
				{
					/***************ButtonClick Sound************/
					ButtonClickSound.GetComponent<AudioSource>().Play ();
				}

                IsPauseButton = false;
                Time.timeScale = 1;
            }

            if (GUI.Button(new Rect(BTN_POSX + 30, BTN_POSY + 200, 256, 128), string.Empty, Settings_BTN))
            {
                Resources.UnloadUnusedAssets();
				
				if(!isSoundOFF)
				{
					/***************ButtonClick Sound************/
					ButtonClickSound.GetComponent<AudioSource>().Play ();
				}
				
				// Going to settings from the pause overlay leaves timeScale at 0 and IsPauseButton
				// true.
				gameState = Gamestates.SETTINGS_STATE;
            }

            if (GUI.Button(new Rect(BTN_POSX + 30, BTN_POSY + 350, 256, 128), string.Empty, MainMenu_BTN))
            {
                Resources.UnloadUnusedAssets();
				
				if(!isSoundOFF)
				{
					/***************ButtonClick Sound************/
					ButtonClickSound.GetComponent<AudioSource>().Play ();
				}

                // The diamond count is stored under DiamondKey before the scene reload.
                // Time.timeScale is static and survives the load, so it is reset to 1 to keep the
                // new scene from starting frozen.
                windowNos = 1;
                CharacterScript.raycastobj.Clear();
				PlayerPrefs.SetInt("DiamondKey",DiamondScript.DiamondCounter);
                Application.LoadLevel("FroggyFrog");
                Time.timeScale = 1;
            }

        }
    }

	/// <summary>
	/// record comes from achievedanimal, which Flappy_Bird_Window5 refreshes from PlayerPrefs later
	/// in this pass, so the first pass uses the previous value.
	/// </summary>
	private void Achievement()
    {
		record = achievedanimal;
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), AchievementPanel);
        GUI.Label(new Rect (130, 20, 764 , 222),string.Empty, Achievement_LBL);
		// scrollAdd makes the starting offset apply once per visit. Buckets: 0-4 give 0, 5-8 give
		// 821, 9-12 give 1642, 13-16 give 2466, 17-20 give 3281, 21-22 give 4098, and 23 or more
		// give 4296. A negative record matches none and leaves scrollAdd false.
		if(record>=0 && record <5 && !scrollAdd)
		{
			scrollPosition_Flappy_Bird.x = 0;
			scrollAdd = true;
		}
		// A separate if chain; when the first block has just set scrollAdd, every test below
		// fails.
		if(record >= 5 && record <9 && !scrollAdd)
		{
			scrollPosition_Flappy_Bird.x = 0;
			scrollPosition_Flappy_Bird.x += 820 + 1;
			scrollAdd = true;	
		}
		else if(record >= 9 && record <13 && !scrollAdd)
		{
			scrollPosition_Flappy_Bird.x = 0;
			scrollPosition_Flappy_Bird.x += 1640 + 2;
			scrollAdd = true;	
		}
		else if(record >= 13 && record < 17 && !scrollAdd)
		{
			scrollPosition_Flappy_Bird.x = 0;
			scrollPosition_Flappy_Bird.x += 2462 + 4;
			scrollAdd = true;	
		}
		else if(record >= 17 && record < 21 && !scrollAdd)
		{
			scrollPosition_Flappy_Bird.x = 0;
			scrollPosition_Flappy_Bird.x += 3278 + 3;
			scrollAdd = true;	
		}
		else if(record >= 21 && record < 23 && !scrollAdd)
		{
			scrollPosition_Flappy_Bird.x = 0;
			scrollPosition_Flappy_Bird.x += 4096 + 2;
			scrollAdd = true;	
		}
		else if(record > 22 && !scrollAdd)
		{
			scrollPosition_Flappy_Bird.x = 0;
			scrollPosition_Flappy_Bird.x += 4294 + 2;
			scrollAdd = true;	
		}
		
		// The group shifts the scroll view so its coordinates start at (18,111) on screen.
		GUI.BeginGroup(new Rect(18,111, 897 , 576));
        Flappy_Bird_Window5(0);
        GUI.EndGroup();

        GUI.Label(new Rect(90, 600 + 5, 90, 70), string.Empty, Score1_BG_LBL);
        Fonts.drawFont(138, 620, 35, 45, string.Empty + record, "center");

        GUI.Label(new Rect(170, 600, 440, 92 ), string.Empty, FRIENDS_UNLOCKED_LBL);
		if (GUI.Button(new Rect(640, 600, 340, 98), string.Empty, BackText_BTN))
        {
            Resources.UnloadUnusedAssets();
			
			if(!isSoundOFF)
			{
				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}
			
				
			// Both scroll flags are cleared so Achievement and Redeem recompute their starting
			// offsets on their next visit.
			scrollAdd = false;
			scrollAdd1 = false;
			loopOnceMenu = false;
			gameState = Gamestates.MAIN_MENU_STATE;
        }

        touchZone_Flappy_Bird = new Rect(95, 150, 695, 475);

        // Single-touch drag: Began selects a row and stops velocity. Moved, when gui.Contains_POS
        // accepts the touch zone, subtracts deltaPosition.x times deltaTime times 60, so a
        // 10-pixel move at 1/60 s lowers scroll x by 10. Zero touches or two or more touches clear
        // the selection.
        if (Input.touchCount == 1)
        {

            Touch touch = Input.touches[0];

            if (touch.phase == TouchPhase.Began)
            {
                selected_Flappy_Bird = TouchToRowIndex_Flappy_Bird(touch.position);
                scrollVelocity_Flappy_Bird = 0;
            }
            else if (touch.phase == TouchPhase.Canceled)
            {
                selected_Flappy_Bird = -1;
            }
            else if (touch.phase == TouchPhase.Moved && gui.Contains_POS(touchZone_Flappy_Bird))
            {
                selected_Flappy_Bird = -1;
                scrollPosition_Flappy_Bird.x -= touch.deltaPosition.x * Time.deltaTime * 60;
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                scrollVelocity_Flappy_Bird = 0;
            }
        }
        else
        {
            selected_Flappy_Bird = -1;
        }

	}

	private void Flappy_Bird_Window5(int Window) {

		// PlayerPrefs.GetInt returns 0 when the key is missing, which leaves every icon locked.
		achievedanimal = PlayerPrefs.GetInt("achievedanimal1");
		record = achievedanimal;
		
		int iconX = -112;
		int tickX = -113;
		
		int lockX = -112;
		var view_pageWindow5 = new Rect(88, 4, 826, 481);
		var scroll_pageWindow5 = new Rect(89, 0, 5106, 466);
		scrollPosition_Flappy_Bird = GUI.BeginScrollView(view_pageWindow5, scrollPosition_Flappy_Bird, scroll_pageWindow5);

		// Icons are 205 units apart, from x=93 for index 0 up to x=5013 for index 24;
		// CharacterIcon needs at least 25 entries.
		for(int i=0;i<25;i++)
		{
			iconX = iconX + 205; 
			GUI.DrawTexture(new Rect(iconX,180,192,217),CharacterIcon[i]);
		}
		
		// One tick per unlocked icon, from x=80, 13 units left of each icon.
		for(int j=0;j<record;j++)
		{
			tickX = tickX + 205; 
			GUI.DrawTexture(new Rect(tickX-15+3,174,50,50),TickIcon);
		}
		
		// Locks cover indices record to 24; the first overlay sits at 205*record+109, 16 units
		// inside that icon's left edge (205*record+93). GUI.color is set to half alpha for the
		// dark square and restored so the lock draws opaque.
		if(record != 0)
		{
            lockX = record * 205;
            for (int i = record; i < 25; i++)
			{
                GUI.color = new Color(1, 1, 1, 0.5f);
                GUI.DrawTexture(new Rect(lockX + 109, 198, 159, 131), Black_BackGround);
                GUI.color = new Color(1, 1, 1, 1.0f);
                GUI.DrawTexture(new Rect(lockX + 136, 214, 112, 100), Lock);
                lockX = lockX + 205;
            }
		}
		else
		{
            lockX = record * 205;
            for (int i = record; i < 25; i++)
			{
				GUI.color = new Color(1,1,1,0.5f);
                GUI.DrawTexture(new Rect(lockX + 109, 198, 159, 131), Black_BackGround);
				GUI.color = new Color(1,1,1,1.0f);
                GUI.DrawTexture(new Rect(lockX + 136, 214, 112, 100), Lock);
				lockX = lockX + 205;
			}
		}
		GUI.EndScrollView();
    }


    // Quitting Function 
    private void Quit()
    {
        // isQuit stays true until Menu clears it on its next pass.
        isQuit = true;

        GUI.DrawTexture(new Rect(0, 0, 1024, 768), QuitBackground);
        GUI.BeginGroup(new Rect(0, 0, 1024, 768));

        GUI.Label(new Rect(256, BTN_POSY, 512, 47), string.Empty, Quit_LBL);
        if (GUI.Button(new Rect(BTN_POSX + 32, BTN_POSY + 150, 256, 90), string.Empty, Yes_BTN))
        {
            Resources.UnloadUnusedAssets();
			
			if(!isSoundOFF)
			{
				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}
			
            Application.Quit();
        }
        // No returns to the game when isInGame is set; otherwise it goes to the main menu and
        // clears loopOnceMenu so the menu tween replays.
        if (GUI.Button(new Rect(BTN_POSX + 32, BTN_POSY + 250, 256, 90), string.Empty, No_BTN))
        {
            if(!isSoundOFF)
			{
				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}
			
            if (isInGame)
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

	/// <summary>
	/// Called by name through Invoke from Redeem, 0.2 seconds after a redeem.
	/// </summary>
	void resurrect()
	{
		PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Resurrect_State;
	}

	/***********************For REDEEM SCREEN********************/
    private void Redeem()
    {
		// A pending ispuff is turned into isgenerate once; iskilled and record are refreshed on
		// every pass.
		if(ispuff)
		{
			ispuff = false;
			isgenerate = true;
		}
		
        // The resurrection tween starts once per visit; Menu's Play button clears loopOnceScreen.
        if (!loopOnceScreen)
		{
			LeanTweenManager.SharedInstance.LeanTweens("RESURRECTION_SCENE");
			loopOnceScreen = true;
		}
		iskilled = false;
		record = PlayerPrefs.GetInt("achievementrecord");
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), Black_BackGround);

        // The diamond count group is placed at btnRect slot 57, which the tween manager fills.
        GUI.BeginGroup(new Rect(LeanTweenManager.SharedInstance.btnRect[57].x, LeanTweenManager.SharedInstance.btnRect[57].y, 150,150));
        GUI.Label(new Rect(0, 20 + 40, 145, 90), string.Empty, Score1_BG_LBL);
		GUI.Label(new Rect(0, 25 + 45, 100, 76 ), DiamondIcon);
		Fonts.drawFont(60+50, 30 + 60, 35, 35, string.Empty + DiamondScript.DiamondCounter, "center");
        GUI.EndGroup();
			
        GUI.Label(new Rect(284, 58, 462, 117), string.Empty, Resurrection_LBL);
		
		GUI.DrawTexture(new Rect(0 , 0, 1024, 850), Panel);

        GUI.DrawTexture(new Rect(0, 255 + 3, 363, 334), Black_Gradient);
        
        
         GUI.DrawTexture(new Rect(-121, 128 + 52, 453, 483), EvilWitchTexture);

        // scrollAdd1 limits this block to once until Yes, or Achievement's Back, clears it;
        // scrollAdd, shared with Achievement, must also be false. Buckets: 0-4 give 0, 5-8 give
        // 727, 9-12 give 1444, 13-16 give 2153, 17-20 give 2871, and 21 or more give 3580.
        if (!scrollAdd1)
		{
			if(record>=0 && record <5 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollAdd = true;
			}
			if(record >4 && record <9 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 727;
				scrollAdd = true;	
			}
			else if(record >8 && record <13 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 1444;
				scrollAdd = true;	
			}
			else if(record >12 && record <17 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 2153;
				scrollAdd = true;	
			}
			else if(record >16 && record <21 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 2871 ;
				scrollAdd = true;	
			}
			else if(record > 20 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 3580;
				scrollAdd = true;	
			}
			else if(record > 21 && !scrollAdd)
			{
				scrollPosition_Flappy_Bird.x = 0;
				scrollPosition_Flappy_Bird.x += 3751;
				scrollAdd = true;	
			}
			scrollAdd1 = true;
		}

		GUI.BeginGroup(new Rect(285 - 16, 313 + 15, 980, 290));
        Flappy_Bird_Window4(0);
        GUI.EndGroup();  


        GUI.Label(new Rect(200 - 95, 250 - 36, 926, 172), string.Empty, Still_LBL);
        GUI.Label(new Rect(155 + 59, 327 - 58, 96, 68), string.Empty, Score1_BG_LBL);
		// Shows how many of the 25 friends are still locked; record 7 shows 18.
		Fonts.drawFont(265 ,275+15, 30, 35, string.Empty +(25-record), "center");
		GUI.DrawTexture(new Rect(507, 490 + 3, 58, 67), DiamondIcon);
		GUI.Label(new Rect(291, 459, 686, 172), string.Empty, Use_LBL);
        // Yes spends one diamond and saves it; reaching zero sets isredeem and RedeemKey5=1.
        // Example: 1 diamond becomes 0 and triggers both.
        if (GUI.Button(new Rect(200 + 20, 610 + 45, 256, 90), string.Empty, Yes_BTN))
        {
            Resources.UnloadUnusedAssets();
			
			if(!isSoundOFF)
			{
				/***************ButtonClick Sound************/
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			}
			
			Player.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
			scrollAdd = false;
			scrollAdd1 = false;
            isredeemedonce = true;
			DiamondScript.DiamondCounter--;
			PlayerPrefs.SetInt("DiamondKey",DiamondScript.DiamondCounter);
			
			
			PlayerPrefs.SetInt("RedeemedOnce2",1);
			
			if(DiamondScript.DiamondCounter == 0)
			{
				isredeem = true;
				PlayerPrefs.SetInt("RedeemKey5",1);
			}
			flurryEventFun("Froggy Frog Heart Redeemed");
			loopOnce = false;
			loopOnce1 = false;
			gameState = Gamestates.INGAME_STATE;

				// Invoke uses scaled time and looks methods up by name on this component;
				// resurrect fires after 0.2 s and StartGeneration after 2 s, and neither is
				// scheduled while paused.
				if(!SharedInstance.IsPauseButton)
				{
					Invoke("StartGeneration",2);
					Invoke("resurrect",0.2f);
				}

		}
        else if (GUI.Button(new Rect(570, 610 + 45, 256, 90), string.Empty, No_BTN))
		{
			
			Resources.UnloadUnusedAssets();

				if(!isSoundOFF)
				{
					/***************ButtonClick Sound************/
					ButtonClickSound.GetComponent<AudioSource>().Play ();
				}
			
					 // Declining stores RedeemKey5=2 and saves diamonds; a record above 0 leads to
					 // the buy confirmation, and 0 goes straight to game over.
					 isredeem = false;
					PlayerPrefs.SetInt("RedeemKey5",2);
					PlayerPrefs.SetInt("DiamondKey",DiamondScript.DiamondCounter);
					
					if(record > 0)
					{
						gameState = Gamestates.BUY_CONFIRMATION_STATE;
					}
					else
					{
						gameState = Gamestates.GAMEOVER_STATE;
					}
			}
			
			
		// The same drag handling as Achievement, so both screens move the shared
		// scrollPosition_Flappy_Bird the same way.
		touchZone_Flappy_Bird = new Rect(95, 150, 695, 475);

		if(Input.touchCount==1){
		Touch touch = Input.touches[0];
		
		if(touch.phase == TouchPhase.Began)
		{
			selected_Flappy_Bird = TouchToRowIndex_Flappy_Bird(touch.position);
			scrollVelocity_Flappy_Bird = 0;
		}
		else if(touch.phase == TouchPhase.Canceled)
		{
			selected_Flappy_Bird = -1;
		}
		else if(touch.phase == TouchPhase.Moved && gui.Contains_POS(touchZone_Flappy_Bird))
		{
			selected_Flappy_Bird = -1;
			scrollPosition_Flappy_Bird.x-= touch.deltaPosition.x * Time.deltaTime * 60;
		}
		else if(touch.phase == TouchPhase.Ended)
		{
			scrollVelocity_Flappy_Bird = 0;
		}
		
		}
		else
		{
			selected_Flappy_Bird = -1;
		}

	}


	/*********************SCROLLVIEW*******************************/
	
	private void Flappy_Bird_Window4(int Window) {
		// Uses the record field set by Redeem. Icons are 178 units apart from x=66, with no ticks;
		// the vertical scrollbar is always shown. The first lock overlay sits at 178*record+77, 11
		// units inside that icon.
		int iconX = -112;
		int lockX=-112;
		var view_pageWindow4 = new Rect(0, -199, 771, 476);

		var scroll_pageWindow4 = new Rect(0, 0, 4506, 460);

		scrollPosition_Flappy_Bird = GUI.BeginScrollView(view_pageWindow4,scrollPosition_Flappy_Bird, scroll_pageWindow4, false, true);

		for(int i=0;i<25;i++)
		{
			iconX = iconX + 178; 
			GUI.DrawTexture(new Rect(iconX,220,128,145),CharacterIcon[i]);
		}
		if(record != 0)
		{
            lockX = record * 178;
            for (int i = record; i < 25; i++)
            {
                GUI.color = new Color(1, 1, 1, 0.5f);
                GUI.DrawTexture(new Rect(lockX + 77, 232, 106, 88), Black_BackGround);
                GUI.color = new Color(1, 1, 1, 1.0f);
                GUI.DrawTexture(new Rect(lockX + 75, 223, 112, 100), Lock);
                lockX = lockX + 178;
            }
		}
		else
		{
            lockX = record * 178;
            for (int i = record; i < 25; i++)
            {
                GUI.color = new Color(1, 1, 1, 0.5f);
                GUI.DrawTexture(new Rect(lockX + 77, 232, 106, 88), Black_BackGround);
                GUI.color = new Color(1, 1, 1, 1.0f);
                GUI.DrawTexture(new Rect(lockX + 77, 223, 112, 100), Lock);
                lockX = lockX + 178;
            }
		}
		GUI.EndScrollView();

	}
}
