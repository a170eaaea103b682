/*
 * Draws the immediate-mode GUI for GameControl and steps its state machine: each OnGUI call
 * branches on gameState, draws that screen and may move gameState on. The in-game branch reads
 * static counters on other classes (ColliderScript.Score, FoodItemScript.FoodItemCounter,
 * DiamondScript.DiamondCounter, MushroomScript.mushroomCounter) and uses flags such as loopOnce,
 * isDiamond, isMushroom and isStar so that one-shot actions fire once rather than on every call. A
 * completed mission is spread over time with Invoke: tilerotate after one second and Statechange
 * after two, which switches to the character-achieved screen. LoadIcon fills the parallel texture
 * lists that GenerateIcon and the other screens index by Achievementcounter minus one.
 */
using System;
using UnityEngine;


public partial class GameControl : MonoBehaviour 
{
	void OnGUI()
	{
		// Every Rect below is in a fixed 1024x768 layout, and this matrix scales it to the real
		// screen. On a 2048x1536 screen the scale is (2, 2, 1), so Rect(0, 0, 1024, 768) fills the
		// display.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, 
		                            Quaternion.identity,
		                            new Vector3(Screen.width/1024.0f,Screen.height/768.0f, 1.0f)); 

		switch (gameState)
		{
		case Gamestates.SPLASH_SCREEN_STATE :
			// Time.time counts seconds since startup, so the splash shows only during the first
			// three seconds of the run, whatever the frame rate.
			if (Time.time < 3) 
			{
				GUI.DrawTexture(new Rect(0, 0, 1024, 768), BackGroundStyle);
				// Once the splash frog animation reaches index 15, the puff flag is raised and the
				// cut-scene component on the "HeartGUI" object is switched on. This check repeats
				// on every call while the index stays at 15.
				if (SplashScreenFrogJump.index == 15)
				{
					ispuff = true;
					GameObject.Find("HeartGUI").GetComponent<Frog1IdealCutSceneScript>().enabled = true;

				}
			}			
			else 
			{
				// Clearing loopOnceMenu lets the menu's one-time setup run again after the splash.
				ispuff = false;
				loopOnceMenu = false;
				gameState = Gamestates.MAIN_MENU_STATE;
			}
			
			// currentTime is refreshed on every splash call, so it holds the time of the last
			// splash frame.
			currentTime = Time.time;						
			break;

        case Gamestates.INTRO_STATE :

            // Both player objects are hidden for the whole intro, and cutSceneFunction is called
            // on every GUI pass, even while the pause overlay is up.
            Player.SetActive(false);
            Player1.SetActive(false);
            cutSceneFunction();
            if (isInterruptIntro == true)
            {
                // A timeScale of 0 freezes the intro while the pause overlay is shown. Resume
                // restores it to 1, and so does the menu when the help is left.
                Time.timeScale = 0;

                GUI.DrawTexture(new Rect(0, 0, 1024, 768), Black_BackGround);
                GUI.Label(new Rect(250, 250, 542, 71), "", GamePaused_LBL);
                if (GUI.Button(new Rect(BTN_POSX + 30, BTN_POSY + 330, 256, 128), "", Resume_BTN))
                {

					if (!isSoundOFF)
					{
						ButtonClickSound.GetComponent<AudioSource>().Play();
					}
                    isInterruptIntro = false;
                    Time.timeScale = 1;
                }  
                                      
            }
            break;

		case Gamestates.MAIN_MENU_STATE :
            // These resets run on every menu call. Returning here from any state therefore clears
            // the in-game, killed and intro-pause flags and restores normal time.
            isInGame = false;
            iskilled = false;
            isInterruptIntro = false;
            Time.timeScale = 1;
            Player1.SetActive(true);
            MaincubeUI.GetComponent<MeshRenderer>().enabled = true; 
            UIFrogJump();            
            Menu();    
			break;

        case Gamestates.FORCE_INTRO_STATE:       
                DrawIntro();
                break;

        case Gamestates.INGAME_STATE:
                        
			// Turns off the PlayerAnimation on Player1, the object the menu switches on, while a
			// level is played.
			Player1.GetComponent<PlayerAnimation>().enabled = false;
			// loopOnce keeps the heart tween from restarting on each OnGUI call of the level.
			if (!loopOnce)
			{
				LeanTweenManager.SharedInstance.LeanTweens("INGAME_HEART");
				loopOnce = true;
			}
                // The mission icons appear only above a score of 10 and while isgenerate is true.
                // Mission completion clears isgenerate.
                if (ColliderScript.Score > 10 && isgenerate == true)
                {
                    GenerateIcon();
                }

                // When the diamond count is 0, "buykey" is stored as 2 and buying is blocked. The
                // next test can't also pass at 0, so the two never fight.
                if (DiamondScript.DiamondCounter == 0)
                {
                    isBuyClicked = false;
                    PlayerPrefs.SetInt("buykey", 2);
                }

                 // Because && binds tighter than ||, this reads as (count > 0 && isredeemedonce)
                 // || count >= 5. With 3 diamonds, buying opens only after a redeem; with 5 it
                 // opens regardless.
                 if (DiamondScript.DiamondCounter > 0 && isredeemedonce == true || DiamondScript.DiamondCounter >= 5)
                    {
                        isBuyClicked = true;
                        PlayerPrefs.SetInt("buykey", 1);
                    }
                
                
                // A new mission starts only when none is active (isCharacter false), no food item
                // is live and no food has been counted. It also needs a score of at least 10 with
                // icon generation enabled.
                if (ColliderScript.Score >= 10 && isCharacter == false && isFoodItem == false && FoodItemScript.FoodItemCounter == 0 && isgenerate == true)
                {

                    // Missions run from 1 to 25. A counter of 24 becomes 25. At 25, that value is
                    // saved as "achievementrecord", the counter wraps to 1, and the achievement
                    // and message lists are reloaded.
                    if (Achievementcounter < 25)
                    {
                        Achievementcounter += 1;
                        usedCharacterPOSList.Clear();
                        isStar = false;
                        // A new mission drops the star flag and frees the star's position, so a
                        // later mission can place a new star.
                        usedPOSList.Remove(StarPOS);
                    }
                    else
                    {
						usedCharacterPOSList.Clear();
                        PlayerPrefs.SetInt("achievementrecord", Achievementcounter);
                        Achievementcounter = 1;
                        LoadAcheivementList();
                        LoadMsgList();
                    }

                    CharacterPositions();
					// The mission number sent here is the one just chosen, so after the wrap above
					// it reports 1.
					flurryEventFun("Froggy Frog Start Mission: " + Achievementcounter);
                    generateCharacter(Achievementcounter);
                    isCharacter = true;
                    isMsg = false;
                }

                // Five counted food items end the mission. The counter is reset to 0 below even
                // when isAchievement is false, so food counted without a matching achievement is
                // discarded.
                if (FoodItemScript.FoodItemCounter == 5)
                {
                    isdelete = true;
                    // isAchievement is set by CheckAchievement when the touched object's name
                    // matches a pending entry in AcheivementList.
                    if (isAchievement == true)
                    {
                        CharacterPOSList.Clear();
                        ColliderScript.generatecounter = 0;
                        isgenerate = false;
                        loopOnce1 = false;
                        if (iskilled == false)
                        {
                            ispuff = true;
                        }
                        PlayerPrefs.SetInt("achievementrecord", Achievementcounter);
                        PlayerPrefs.SetString("AchievementKey", Achievementname);
                        // The mission number and key are saved to PlayerPrefs and then read back,
                        // so flurry_missionno and AchievementKeyStatus match what was stored.
                        flurry_missionno = PlayerPrefs.GetInt("achievementrecord");
                        AchievementKeyStatus = PlayerPrefs.GetString("AchievementKey");
                        isCharacter = false;
                        flurryEventFun("Froggy Frog Completed Mission: " + flurry_missionno);
                        // The delayed steps are queued only when the pause button isn't active.
                        // tilerotate clears isAchievement after one second, so this block stops
                        // repeating once it has run.
                        if (SharedInstance.IsPauseButton == false)
                        {
                            Invoke("tilerotate", 1);
                        }
                        // The switch to the achieved screen waits for ispufffinished, and then
                        // comes two seconds later through Statechange.
                        if (ispufffinished == true)
                        {
							if (SharedInstance.IsPauseButton == false)
							{
                            	Invoke("Statechange", 2);
							}
                        }

                        PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Lick_State;
                    }

                    FoodItemScript.FoodItemCounter = 0;
                }
                
                if (DiamondScript.DiamondCounter != 0)
                {
                    // btnRect[46] is the tweened spot of the diamond panel. The Rects inside the
                    // group are relative to that point, so moving the tween moves the whole panel.
                    GUI.BeginGroup(new Rect(LeanTweenManager.SharedInstance.btnRect[46].x, LeanTweenManager.SharedInstance.btnRect[46].y, 150, 170));
                    GUI.Label(new Rect(0, 100, 115, 63), "", Score1_BG_LBL);
                    GUI.DrawTexture(new Rect(10, 110, 50, 50), DiamondIcon);
                    Fonts.drawFont(83, 120, 30, 30, "" + DiamondScript.DiamondCounter, "center");
                    GUI.EndGroup();
                }

                // isDiamond is set before generateDiamond runs, so one diamond is spawned per
                // qualifying run of the condition rather than one per GUI call.
                if (ColliderScript.Score >= 50 && isredeem == false && isredeemedonce == false && isDiamond == false && DiamondScript.DiamondCounter < 5)
                {                    
                    isDiamond = true;
                    generateDiamond();                 
                }

                // isdiamondgenerate turns on at 5 diamonds and off only at 0. From 1 to 4 it keeps
                // its last value, so spending from 5 down to 3 leaves it true.
                if (DiamondScript.DiamondCounter >= 5)
                {
                    isdiamondgenerate = true;
                }

                if (DiamondScript.DiamondCounter == 0)
                {
                    isdiamondgenerate = false;
                }
               

                isInGame = true;
                Level_Declaration();

                isGameOver = false;
				// The pause button is withheld once the player is killed.
				if(iskilled == false)
				{
                PauseButton();
				}
				
				// A mushroom count of 1 is consumed at once: it plays the two child sounds, starts
				// the lick animation and is set back to 0, so the effect fires only once.
				if (MushroomScript.mushroomCounter == 1)
				{
					BubbleState = true;
					if (!isSoundOFF)
					{
						Player.transform.GetChild (7).GetComponent<AudioSource>().Play();
					}
					if (!isSoundOFF)
					{
						Player.transform.GetChild (0).GetComponent<AudioSource>().Play();
					}
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Lick_State;
					MushroomScript.mushroomCounter = 0;
				}
				
				// From a score of 120, with no bubble, puff or death active, generateMushrooms is
				// queued five seconds ahead. isMushroom stops it from being queued again on later
				// calls.
				if ((BubbleState == false) && ((ColliderScript.Score >= 120) && (isMushroom == false)) && (ispuff == false) && (iskilled == false))
				{
					Invoke("generateMushrooms", 5);
					isMushroom = true;
				}


                // A star spawns on missions 3, 6, 9 and so on, once each, because isStar is
                // cleared only when the next mission starts.
                if (Achievementcounter > 1 && (Achievementcounter % 3 == 0) && isStar == false && ispuff == false)
                {
                    isStar = true;
                    generateStar();
                }

                // isSoundOFF being true mutes the button clicks.
                if (isSoundOFF)
                {
                    ButtonClickSound.GetComponent<AudioSource>().mute = true;
                }
                else if (!isSoundOFF)
                {
                    ButtonClickSound.GetComponent<AudioSource>().mute = false;
                }
                        
                break;

		case Gamestates.SETTINGS_STATE:
            Settings();
            break;

		case Gamestates.CREDITS_STATE:
            Credit();
            break;

		case Gamestates.QUIT_STATE:
            Quit();
            break;

		case Gamestates.ACHIEVEMENT_STATE:
            
            Achievement();
			break;

        case Gamestates.REDEEM_STATE:
            if (tempObstaclesCount.Count == 0)
            {
                Redeem();
            }
            break;

        case Gamestates.PURCHASE_STATE:
            if (tempObstaclesCount.Count == 0)
            {
                Purchase();
            }
            break;

        case Gamestates.PRE_PURCHASE_STATE:
            if (tempObstaclesCount.Count == 0)
            {
                Pre_Purchase();
            }
            break;        

        case Gamestates.BUY_CONFIRMATION_STATE:
            Confirmation();
            break;

        case Gamestates.INITIAL_MISSION_STATE:
            Initial_mission();
            break;

        case Gamestates.CHARACTER_ACHIEVED_STATE:
            if (tempObstaclesCount.Count == 0)
            {
                if (isDisplayLBL == false)
                {
                    // Random.Range with int arguments excludes the upper bound, so LabelNo is 1 to
                    // 4. isDisplayLBL holds that choice steady across GUI calls.
                    LabelNo = UnityEngine.Random.Range(1, 5);
                    isDisplayLBL = true;
                }

                if (tempObstaclesCount.Count == 0)
                {
                    Character_achieved();
                }
            }
            break;

        case Gamestates.NEXT_CHARACTER_ACHIEVEMENT_STATE:
            Next_Character_Achievement();
            break;

        case Gamestates.WIN_SCREEN_STATE:
            Win_Screen();
            break;

		case Gamestates.GAMEOVER_STATE:
                // Game over locks buying ("buykey" 2) and ends the mission. CancelInvoke drops
                // every pending Invoke on this component, such as tilerotate, Statechange and
                // generateMushrooms, so none of them fire after death.
                isBuyClicked = false;
                PlayerPrefs.SetInt("buykey", 2);
                isGameOver = true;
                isCharacter = false;
                CancelInvoke();
                // isGameOverFlurry allows one game-over event per game over, even though this
                // branch runs on every GUI call.
                if (!isGameOverFlurry)
                {
                    flurryEventFun("Froggy Frog GameOver");
                    isGameOverFlurry = true;
                }
                if (isMusicOFF == false)
                {
                    if (isGameOver)
                    {
                        InGameSound.GetComponent<AudioSource>().mute = true;
                    }
                    else
                    {
                        InGameSound.GetComponent<AudioSource>().mute = false;
                    }
                }

                // The same reset as tilerotate: touched objects are turned back to 180 degrees on
                // Y and the list is emptied. The achievement list is emptied too.
                if (CharacterScript.raycastobj.Count != 0)
                {
                    for (int i = 0; i < CharacterScript.raycastobj.Count; i++)
                    {
                        CharacterScript.raycastobj[i].transform.rotation = Quaternion.Euler(0, 180, 0);
                    }

                    CharacterScript.raycastobj.Clear();
                }
				AcheivementList.Clear();
                // Like the redeem, purchase and achieved screens, the score screen is drawn only
                // once tempObstaclesCount is empty.
                if (tempObstaclesCount.Count == 0)
                {
                    Score();
                }

		    break;
		}
	}
    /// <summary>
    /// Runs one second after mission completion through Invoke. It turns each touched object to 180
    /// degrees on Y, empties the list and clears isAchievement, which stops the completion block
    /// from repeating.
    /// </summary>
    void tilerotate()
    {
        for (int i = 0; i < CharacterScript.raycastobj.Count; i++)
        {
            CharacterScript.raycastobj[i].transform.rotation = Quaternion.Euler(0, 180, 0);
        }

        CharacterScript.raycastobj.Clear();
        isAchievement = false;
    }
    /// <summary>
    /// Looks up CharacterScript.nameOfObject in the pending achievements. On a match it sets
    /// isAchievement, records the name and removes that entry, so the same achievement is consumed
    /// once.
    /// </summary>
    public void CheckAchievement()
    {
            for (int i = 0; i < AcheivementList.Count; i++)
            {
                if (AcheivementList[i] == CharacterScript.nameOfObject)
                {
                    isAchievement = true;
                    Achievementname = AcheivementList[i];
                    AcheivementList.RemoveAt(i);
                }
            }
    }

    private void LoadIcon()
    {
        // Loads 20 counter textures named "1" to "20". GenerateIcon draws entry FoodItemCounter -
        // 1, so a count of 1 uses index 0. A missing or non-texture asset gives a null entry.
        for (int i = 1; i <= 20; i++)
        {
            FoodcounterList.Add(Resources.Load("Textures/FONTS1/" + i) as Texture2D);
        }

        // The character, food and name lists each hold 25 entries in the same mission order. The
        // entry at index n belongs to mission n + 1, which is how GenerateIcon and the other
        // screens pair them up.
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Rabbit") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Dog") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Cat") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Rat") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Parrot") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Squirel") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Hen") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Snail") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Pig") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Anteater") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Fox") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Monkey") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Tortoise") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Owl") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Shark") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Lemur") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Penguin") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Bear") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Ostrich") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Hippo") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Panda") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Zebra") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Elephant") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Tiger") as Texture2D);
        CharacterIcon.Add(Resources.Load("Textures/CharacterIcon/Lion") as Texture2D);        

        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Carrot") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Bone") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Milk") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Cheese") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Chilli") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Acorn") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Worm") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Apple") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Cabbage") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Ant") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Grapes") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Banana") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Tomatoes") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Fruits") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Sharkfish") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Pineapple") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Penguinfish") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Honey") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Leaves") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Watermelon") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Bamboo") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Grass") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Coconut") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Sausage") as Texture2D);
        FoodItemIcon.Add(Resources.Load("Textures/FoodIcon/Meat") as Texture2D);

        // Characters Name

        AnimalNameList.Add(Resources.Load("Textures/AnimalName/1Rabbit_Lucy") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/2Dog_Tommy") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/3Cat_Barney") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/4Rat_Max") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/5Parrot_Timmothy") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/6Squirrel_Perry") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/7Hen_Emma") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/8Snail_Jeff") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/9Pig_Harry") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/10Anteater_Emma") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/11Fox_Joe") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/12Monkey_Robin") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/13Tortoise_Turtle") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/14Owl_William") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/15Shark_Shaggy") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/16Lemur_Michelle") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/17Penguin_Eugine") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/18Bear_Buff") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/19Ostrich_Jhonny") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/20Hippo_Tammy") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/21Panda_Tuff") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/22Zebra_Zelda") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/23Elephant_Ele") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/24Tiger_Timon") as Texture2D);
        AnimalNameList.Add(Resources.Load("Textures/AnimalName/25Lion_Leo") as Texture2D);
    }

    /// <summary>
    /// loopOnce1 plays the icon tween once per mission; mission completion clears it.
    /// </summary>
    void GenerateIcon()
    {
        if (loopOnce1 == false)
        {
            LeanTweenManager.SharedInstance.LeanTweens("INGAME_ICON_SCENE");
            loopOnce1 = true;
        }

        // Only the index matching Achievementcounter is drawn. A counter of 3 shows
        // CharacterIcon[2] and FoodItemIcon[2], and a counter outside 1 to 25 draws nothing.
        for (int i = 0; i < 25; i++)
        {
            if (Achievementcounter == (i + 1))
            {
                GUI.DrawTexture(new Rect(LeanTweenManager.SharedInstance.btnRect[44].x, LeanTweenManager.SharedInstance.btnRect[44].y, 112, 128), CharacterIcon[i]);
                GUI.DrawTexture(new Rect(LeanTweenManager.SharedInstance.btnRect[45].x, LeanTweenManager.SharedInstance.btnRect[45].y, 112, 128), FoodItemIcon[i]);
            }
        }

        // While an achievement is pending, a tick is drawn, plus the matching counter texture once
        // food has been counted.
        if (isAchievement == true)
        {
            GUI.Label(new Rect(905, 0, 38, 38), TickIcon);
            if (FoodItemScript.FoodItemCounter != 0)
                GUI.DrawTexture(new Rect(905, 128, 35, 30), FoodcounterList[FoodItemScript.FoodItemCounter - 1]);

        }
    }

    void GenerateMsg()
    {

        // Shows the message for the current mission and queues CharacterMsg four seconds ahead on
        // each call that draws it. isMsg is set false again when a new mission starts.
        for (int i = 0; i < 25; i++)
        {
            if (Achievementcounter == (i + 1))
            {
                GUI.DrawTexture(new Rect(380, 200, 230, 60), CharacterMsgList[i]);
                Invoke("CharacterMsg", 4);
            }
        }
    }
   
    void CharacterMsg()
    {
        isMsg = true;
    }

    /// <summary>
    /// loopOnceScreen is cleared so the next screen's one-time setup runs. The state moves to the
    /// achieved screen only if the player wasn't killed in the two-second delay.
    /// </summary>
    public void Statechange()
    {
        loopOnceScreen = false;
        if (iskilled == false)
        {
            gameState = Gamestates.CHARACTER_ACHIEVED_STATE;
        }
    }
    /// <summary>
    /// Clears isGreatMsg. It takes no parameters, so Invoke can call it by name.
    /// </summary>
    void GreatMsgOff()
    {
        isGreatMsg = false;
    }
}
