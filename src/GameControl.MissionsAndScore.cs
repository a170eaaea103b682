/*
 * Draws the immediate-mode GUI screens for rescue missions and scores, moves the player toward
 * tapped objects, and resets per-run state. The two mission screens read the rescue count `record`
 * from the PlayerPrefs key "achievementrecord" on every call and share one horizontal scroll
 * position (`scrollPosition_Flappy_Bird`) with its one-shot setup flags `scrollAdd` and
 * `scrollAdd1`. Each screen's buttons clear those flags and `loopOnceScreen`, so the next screen
 * shown recomputes its scroll offset and restarts its entry tween. `Score` merges the last run's
 * score into three persisted high scores before drawing. Its Retry and Main Menu buttons call
 * `Level_Reset`, which also writes 0 back to "achievementrecord".
 */
using UnityEngine;

public partial class GameControl : MonoBehaviour {
		
	/// <summary>
	/// Shows which character is the next rescue target, with `record` as a 0-based index into the
	/// 25 characters.
	/// </summary>
	private void Next_Character_Achievement()
	{
			
		record=PlayerPrefs.GetInt("achievementrecord");
		
		// After all 25 are rescued, the count wraps to 0 for display only and 25 is stored under
		// "achievedanimal1". The wrapped value is not written back to "achievementrecord".
		if(record==25)
		{
		   record=0;
		   PlayerPrefs.SetInt("achievedanimal1",25);
		}

		GUI.color = new Color(1, 1, 1, 0.9f);
		GUI.DrawTexture(new Rect(0,0,1024,768),Black_BackGround);
		GUI.color = new Color(1, 1, 1, 1.0f);
		

		// The entry tween starts once per visit; `Character_achieved`'s Next button and Score's
		// Retry clear `loopOnceScreen` so it can fire again.
		if(!loopOnceScreen)
		{
			LeanTweenManager.SharedInstance.LeanTweens("NEXT_MISSION_SCENE");
			loopOnceScreen=true;
		}
		// The group origin follows tweened rect 43, so every element inside moves with the entry
		// animation.
		GUI.BeginGroup (new Rect (LeanTweenManager.SharedInstance.btnRect[43].x, LeanTweenManager.SharedInstance.btnRect[43].y,1024, 768));
		GUI.Label(new Rect(250,35,420,118),"", MISSION_LBL);
		// Shows the mission number 1-based: `record` 0 displays "1".
		Fonts.drawFont(750,55,90,90,""+(record+1),"center"); 
		
		
		GUI.BeginGroup (new Rect (0, 65, 1027, 700)); 
		
		GUI.DrawTexture(new Rect(0,-67, 1024, 920), Panel);
		
		GUI.Label(new Rect(32,197,666,120),"", MISSION_PANEL_LBL);
		GUI.Label (new Rect (659, 227, 247, 72),"", Score1_BG_LBL);
		
		for(int i=0;i<25;i++)
		{
			if(record==i)
			{
				GUI.DrawTexture(new Rect(621,220,328,84),AnimalNameList[i]);
				
			}
		}
		
		// Picks the starting scroll offset once per visit. Example: `record` 8 falls in 6..11, so
		// x = 970. The first test is not part of the else chain, but it sets `scrollAdd`, so with
		// `record` 3 the later branches are skipped and x stays 0.
		if(!scrollAdd1)
		{
		if ((record >=0)&&(record <6)&&(!scrollAdd)) 
		{
			scrollPosition_Flappy_Bird.x=0;
			scrollAdd=true;
		}
		if ((record >5)&&(record <12)&&(!scrollAdd)) 
		{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=970;
				scrollAdd=true;
		}
		else if((record >11)&&(record <18)&&(!scrollAdd))
		{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=1928;
				scrollAdd=true;
		}
		else if ((record >17)&&(record <21)&&(!scrollAdd)) 
		{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=2892;
				scrollAdd=true;
		}
		else if ((record >20)&&(!scrollAdd)) 
		{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=3044;
				scrollAdd=true;
		}
		scrollAdd1=true;
		}
		
		
		
		//Flappy Bird Scroll window
		GUI.BeginGroup (new Rect (16, 250, 991, 404)); 
		Flappy_Bird_Window2 (0);
		GUI.EndGroup ();	
		
		
		
		//user specific score area
		GUI.Label (new Rect (20, 496,80,60), "", Score1_BG_LBL);
		Fonts.drawFont(60,508,35,45,""+record,"center"); 
		GUI.Label (new Rect (120, 486,400,90),"" , FRIENDS_UNLOCKED_LBL);
		
		//INGAME BTN	
		if (GUI.Button (new Rect (730, 485, 230, 90),"", Rescue_BTN)) 
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			
			// Clearing both scroll flags makes the next mission screen recompute its starting
			// offset.
			scrollAdd=false;
			scrollAdd1=false;
				
			loopOnce=false;
			loopOnce1=false;
			
				Resources.UnloadUnusedAssets();

				gameState = Gamestates.INGAME_STATE;
				
				// Obstacles are regenerated only when the pending obstacle list is empty.
				if (tempObstaclesCount.Count == 0) {
						isgenerate = true;
						checkObstacleCount ();
				}
		}
		GUI.EndGroup ();
		
		GUI.EndGroup();
		
		touchZone_Flappy_Bird = new Rect (95,150,695,475);
		
		// A single-finger drag inside the touch zone scrolls the strip by the horizontal delta
		// times deltaTime*60. At 60 fps, a 5 px drag moves it about 5 px, and dragging right
		// lowers x. Any other finger count clears the selection.
		if (Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began)
			{
				selected_Flappy_Bird = TouchToRowIndex_Flappy_Bird( touch.position );
				scrollVelocity_Flappy_Bird = 0;
			}

			else if( touch.phase == TouchPhase.Ended )
			{
				selected_Flappy_Bird = -1; //deselect
			}
			else if( touch.phase == TouchPhase.Moved &&  gui.Contains_POS( touchZone_Flappy_Bird ) )
			{
				selected_Flappy_Bird = -1;
				scrollPosition_Flappy_Bird.x -= touch.deltaPosition.x * Time.deltaTime * 60;
			}
			else if( touch.phase == TouchPhase.Stationary )
			{
				scrollVelocity_Flappy_Bird = 0;
			}
					
		}
		else
			selected_Flappy_Bird = -1;
		
	}
	/// <summary>
	/// Maps a touch x to a column index. It measures from the right screen edge, removes the scroll
	/// offset and both margins, then divides by the column width. Example: screen 1024, touch at
	/// 824, zero offset and margins, width 100 gives 200/100 = 2. Only the upper bound is clamped,
	/// to `numRows_Flappy_Bird`.
	/// </summary>
	int TouchToRowIndex_Flappy_Bird(Vector2 touchPos)
	{
		float rowIndex = Screen.width - touchPos.x;

		rowIndex += -scrollPosition_Flappy_Bird.x;
	
		rowIndex -= windowMargin_Flappy_Bird.x;
		
		rowIndex -= listMargin_Flappy_Bird.x;

		int result = (int)(rowIndex / rowSize_Flappy_Bird.x);
		result = Mathf.Min( result, numRows_Flappy_Bird );
		return result;
	}
	
	/// <summary>
	/// Draws the 25 character icons in a horizontal scroll view. Ticks go over the first `record`
	/// icons, the next target is enlarged inside the `Nextmission` frame, and dimmed lock overlays
	/// cover later slots.
	/// </summary>
	void Flappy_Bird_Window2(int Window)
	{
		int iconX=-112;
		int tickX=-113;
		int lockX=-112;
		int highlightX=-26;
		Rect scrollViewRect = new Rect (  3, 60, 983,  277 ); 
		// The content is far wider than the view, which is what lets the strip scroll
		// horizontally.
		Rect contentRect = new Rect ( 11, 198,  4027, 259 );

		scrollPosition_Flappy_Bird = GUI.BeginScrollView (scrollViewRect, scrollPosition_Flappy_Bird, contentRect,false,false);

		for(int i =0;i<25;i++)
		{
			
			// Icon i sits at x = -112 + 160*(i+1): 48 for the first, 208 for the second.
			iconX+= 160;
			GUI.DrawTexture (new Rect(iconX,213,128,145), CharacterIcon[i]);
		}
		for(int j =0;j<record;j++)
		{
			// Tick j lands at -113 + 160*(j+1) - 15, so the first tick is at 32, just left of the
			// first icon.
			tickX+= 160;
			GUI.DrawTexture (new Rect(tickX-15,204,50,50), TickIcon);
		}
		// The highlight is drawn only at i == `record`. Example: `record` 2 gives highlightX 294,
		// drawn at 354, near icon 2 at 368.
		for(int i =0;i<25;i++)
		{
			if(record==i)
			{
				GUI.DrawTexture (new Rect(highlightX+60,195,156,179), CharacterIcon[record]);
				
				GUI.DrawTexture (new Rect(highlightX+50,179,176,173), Nextmission);
				if(Nextmission.width==176)
				{
					Nextmission.width=120;
				}
				
				highlightX+=160;
			}
			else
			{
				highlightX+=160;
			}
		}
			
		
		// Lock overlays begin one slot after the target, at (record+1)*160 + 58. Example: `record`
		// 2 puts the first at 538, near icon 3 at 528. One overlay is drawn for each j from
		// `record` to 24.
		if(record!=0)
		{
			lockX= (record+1) * 160;
			for(int j =record;j<25;j++)
			{
				GUI.color = new Color(1, 1, 1, 0.5f);
				GUI.DrawTexture (new Rect(lockX+58,224,108,89), Black_BackGround);
				GUI.color = new Color(1, 1, 1, 1.0f);
				GUI.DrawTexture(new Rect(lockX+58,217,112,100),Lock);
				
				lockX+= 160;
			}
		}
		else{
			lockX= (record+1) * 160;
			for(int j =record;j<25;j++)
			{
				GUI.color = new Color(1, 1, 1, 0.5f);
				GUI.DrawTexture (new Rect(lockX+58,224,108,89), Black_BackGround);
				GUI.color = new Color(1, 1, 1, 1.0f);
				GUI.DrawTexture(new Rect(lockX+58,217,112,100),Lock);
				
				lockX+= 160;
			}
		}
		
		GUI.EndScrollView();
		
	}
			
	/// <summary>
	/// Marks the message as shown; `Level_Reset` clears `ismsgdisplay` again.
	/// </summary>
	void msgoff()
	{
		ismsgdisplay=true;
	}
	
	/// <summary>
	/// Shown after a rescue. Here `record` counts rescued characters, so the newest one is index
	/// record-1.
	/// </summary>
	private void Character_achieved()
	{
		record=PlayerPrefs.GetInt("achievementrecord");
		
		GUI.color = new Color(1, 1, 1, 0.9f);
		GUI.DrawTexture(new Rect(0,0,1024,768),Black_BackGround);
		GUI.color = new Color(1, 1, 1, 1.0f);

		if(!loopOnceScreen)
		{
			LeanTweenManager.SharedInstance.LeanTweens("CHARACTER_ACHIEVED");
			loopOnceScreen=true;
		}
		GUI.BeginGroup (new Rect (LeanTweenManager.SharedInstance.btnRect[42].x, LeanTweenManager.SharedInstance.btnRect[42].y,1024, 768));

		GUI.BeginGroup (new Rect (0, 65, 1027, 700)); 
		
		GUI.DrawTexture(new Rect(0,-67, 1024, 920), Panel);
		
		// The ranges are shifted up by one from the next-mission screen because `record` already
		// includes the new rescue. Example: 7 scrolls to 970. With `record` 0 no branch matches
		// and the current offset is kept.
		if(!scrollAdd1)
		{
			if ((record >0)&&(record <7)&&(!scrollAdd)) 
			{
				scrollPosition_Flappy_Bird.x=0;
				scrollAdd=true;
			}
			if ((record >6)&&(record <13)&&(!scrollAdd)) 
			{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=970;
				scrollAdd=true;
			}
			else if((record >12)&&(record <19)&&(!scrollAdd))
			{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=1928;
				scrollAdd=true;
			}
			else if ((record >18)&&(record <22)&&(!scrollAdd)) 
			{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=2892;
				scrollAdd=true;
			}
			else if ((record >21)&&(!scrollAdd)) 
			{
				scrollPosition_Flappy_Bird.x=0;
				scrollPosition_Flappy_Bird.x +=3044;
				scrollAdd=true;
			}
			scrollAdd1=true;
		}
		
		GUI.BeginGroup (new Rect (16, 200, 991, 404)); 
		Flappy_Bird_Window1 (0);
		GUI.EndGroup ();	
		// `LabelNo` 1–4 chooses the headline; any other value draws none.
		switch(LabelNo)
		{
		case 1:
			GUI.Label (new Rect (190, -10, 767, 118), GREAT_LBL);
			break;
		case 2:
			GUI.Label (new Rect (190, -10, 767, 118), AWESOME_LBL);
			break;
		case 3:
			GUI.Label (new Rect (190, -10, 767, 118), WONDERFUL_LBL);
			break;
		case 4:
			GUI.Label (new Rect (190, -10, 767, 118), AMAZING_LBL);
			break;
		}

		GUI.Label (new Rect (73,227, 854, 90),"", You_Have_Rescued_LBL);
		
		
		//user specific score area
		GUI.Label (new Rect (20, 496,80,60),"", Score1_BG_LBL);
		Fonts.drawFont(60,506,35,45,""+record,"center"); 
		GUI.Label (new Rect (120, 486,400,90),"", FRIENDS_UNLOCKED_LBL);
		
		// Next clears the scroll, puff and tween flags so the following screen starts fresh. A
		// full count of 25 goes to the win screen, and anything less goes to the next-mission
		// screen.
		if (GUI.Button (new Rect (730, 485, 230, 90),"", Next_BTN)) 
		{
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			
			scrollAdd=false;
			scrollAdd1=false;
			isDisplayLBL=false;
			
			ispuff=false;
			ispufffinished=false;
			
			loopOnceScreen=false;
			
			if(!isSoundOFF)
				audio.PlayOneShot(MissionClip);
			
			
				if(record==25)
				{
					gameState=Gamestates.WIN_SCREEN_STATE;
					record=0;

				}
				else
					gameState=Gamestates.NEXT_CHARACTER_ACHIEVEMENT_STATE;
		}
		GUI.EndGroup ();
		
		GUI.EndGroup();
		
		touchZone_Flappy_Bird = new Rect (95,150,695,475);
		
		if (Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began)
			{
				selected_Flappy_Bird = TouchToRowIndex_Flappy_Bird( touch.position );
				scrollVelocity_Flappy_Bird = 0;
			}
			else if( touch.phase == TouchPhase.Ended )
			{
				selected_Flappy_Bird = -1; //deselect
			}
			else if( touch.phase == TouchPhase.Moved &&  gui.Contains_POS( touchZone_Flappy_Bird ) )
			{
				selected_Flappy_Bird = -1;
				scrollPosition_Flappy_Bird.x -= touch.deltaPosition.x * Time.deltaTime * 60;
				
			}
			else if( touch.phase == TouchPhase.Stationary )
			{
				scrollVelocity_Flappy_Bird = 0;
			}
			
		}
		else
			selected_Flappy_Bird = -1;
		
	}
	/// <summary>
	/// Same strip as `Flappy_Bird_Window2`, but it highlights the just-rescued character with the
	/// `Unlocked` frame and a tick, and locks start one slot earlier.
	/// </summary>
	void Flappy_Bird_Window1(int Window)
	{
		int iconX=-112;
		int tickX=-113;
		int lockX=-112;
		int highlightX=-26;
		Rect scrollViewRect = new Rect (  3, 70, 1003,  317 ); 
		Rect contentRect = new Rect ( 11, 158,  4032, 303 );

		scrollPosition_Flappy_Bird = GUI.BeginScrollView (scrollViewRect, scrollPosition_Flappy_Bird, contentRect,false,false);
		
		for(int i =0;i<25;i++)
		{
			
			iconX+= 160;
			GUI.DrawTexture (new Rect(iconX,213,128,145), CharacterIcon[i]);
		}
		for(int j =0;j<record ;j++)
		{
			tickX+= 160;
			GUI.DrawTexture (new Rect(tickX-15,204,50,50), TickIcon);
		}
		// i runs 1..25, so the highlight lands on slot record-1. Example: `record` 3 gives
		// highlightX 294, drawn at 353, matching icon 2.
		for(int i =1;i<=25;i++)
		{
			if(record==i)
			{
				GUI.DrawTexture (new Rect(highlightX+45+14,195,156,179), CharacterIcon[record-1]);
				
				GUI.DrawTexture (new Rect(highlightX+40+14,179,168,167), Unlocked);
				
				GUI.DrawTexture (new Rect(highlightX+34+12,181,50,50), TickIcon);
				
				highlightX+=160;
				
			}
			else
			{
				highlightX+=160;
			}
		}

		
		if(record!=0)
		{
			// The first lock covers slot `record`, the first still-unrescued character. Example:
			// `record` 3 puts it at 538.
			lockX= record * 160;
			for(int j =record;j<25;j++)
			{
				GUI.color = new Color(1, 1, 1, 0.5f);
				GUI.DrawTexture (new Rect(lockX+58,224,108,89), Black_BackGround);
				GUI.color = new Color(1, 1, 1, 1.0f);
				GUI.DrawTexture(new Rect(lockX+58,217,112,100),Lock);
				
				lockX+= 160;
			}
		}
		else{
			lockX= record * 160;
			for(int j =record;j<25;j++)
			{
				GUI.color = new Color(1, 1, 1, 0.5f);
				GUI.DrawTexture (new Rect(lockX+58,224,108,89), Black_BackGround);
				GUI.color = new Color(1, 1, 1, 1.0f);
				GUI.DrawTexture(new Rect(lockX+58,217,112,100),Lock);
				
				lockX+= 160;
			}
		}
		GUI.EndScrollView();
	}
	
	/// <summary>
	/// Merges the stored score into the top three and persists each changed slot. The tests are
	/// strict, so once the score has been placed, later calls see it equal to its slot and change
	/// nothing. Example: highs 50/30/10 and score 40 give 50/40/30, and 40 then matches no branch.
	/// </summary>
	private void Score()
	{
		
		ColliderScript.Score = PlayerPrefs . GetInt ("score");	
		
		if (ColliderScript.Score > highscore1) 
		{	
			// Second High Score Calculation
			highscore3 = highscore2;	
			PlayerPrefs.SetInt ("highscore3", highscore3);
			highscore3 = PlayerPrefs .GetInt ("highscore3");
			
			// First High Score Calculation
			highscore2 = highscore1;	
			PlayerPrefs.SetInt ("highscore2", highscore2);
			highscore2 = PlayerPrefs .GetInt ("highscore2");
			
			PlayerPrefs.SetInt ("highscore1", ColliderScript.Score);
			highscore1 = PlayerPrefs .GetInt ("highscore1");	
		} 
		else if (ColliderScript.Score < highscore1 && ColliderScript.Score > highscore2) 
		{
			// Second High Score Calculation
			highscore3 = highscore2;
			PlayerPrefs.SetInt ("highscore3", highscore3);
			highscore3 = PlayerPrefs .GetInt ("highscore3");
			
			PlayerPrefs.SetInt ("highscore2", ColliderScript.Score);
			highscore2 = PlayerPrefs.GetInt ("highscore2");	
			
		} 
		else if (ColliderScript.Score < highscore2 && ColliderScript.Score > highscore3) 
		{
			// Third High Score Calculation
			
			PlayerPrefs.SetInt ("highscore3", ColliderScript.Score);
			highscore3 = PlayerPrefs.GetInt ("highscore3");	
		}
		// Drawing starts only after the high scores are updated, so this frame already shows the
		// new ranking.
		GUI.DrawTexture(new Rect(0,0,1024,768),ScoreBackground);
		
		GUI.BeginGroup (new Rect(20,45 , 1024, 768));
		
		GUI.Label (new Rect (220, 80,210,64), "", Score_LBL);
		GUI.Label (new Rect (440, 60,323,105), "", Score1_BG_LBL);
		Fonts.drawFont			(600,90,49,53,""+ColliderScript.Score,"center"); 
		
		GUI.Label (new Rect (250, 170,521,62), "", HighestScores_LBL);
		
		GUI.DrawTexture(new Rect(140,235, 700, 5),DividerLine);
		GUI.Label (new Rect (350, 260,122,43), "", First_LBL);
		GUI.Label (new Rect (500, 245,193,65), "", Score_BG_LBL);
		Fonts.drawFont			(600,260,35,40,""+highscore1,"center");
		
		GUI.DrawTexture(new Rect(140,320, 700, 5),DividerLine);
		GUI.Label (new Rect (290, 350,183,44), "", Second_LBL);
		GUI.Label (new Rect (500, 345,193,65), "", Score_BG_LBL);
		Fonts.drawFont			(600,360,35,40,""+highscore2,"center");
		
		GUI.DrawTexture(new Rect(140,420, 700, 5),DividerLine);
		GUI.Label (new Rect (330, 440,142,43), "", Third_LBL);
		GUI.Label (new Rect (500, 435,193,65), "", Score_BG_LBL);
		Fonts.drawFont			(600,450,35,40,""+highscore3,"center");


		// Retry zeroes the score and counters, stops tap movement via `isRetry`, resets the level
		// and returns to the initial mission state.
		if (GUI.Button (new Rect (200, 500, 256, 128), "", Retry_BTN)) 
		{
			Resources.UnloadUnusedAssets();

			isGameOverFlurry=false;
			
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play ();

			isRetry = true;
			counter=0;
			ColliderScript.Score = 0;
			
			if(!isSoundOFF && gameState == Gamestates.INGAME_STATE)
				Player.transform.GetChild(0).GetComponent<AudioSource>().Play ();

			PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Idle_State;
			
			DummyObstacleScript.isCutScene=false;

			Level_Reset();
			LoadAnimalPics();
			
			loopOnceScreen=false;
			
			if(!isSoundOFF)
				audio.PlayOneShot(MissionClip);
			
			gameState = Gamestates.INITIAL_MISSION_STATE;
			
			// Put back at the origin after `Level_Reset` has already done the same.
			Player.transform.position = Vector3.zero;
		}
		
		// Main Menu resets like Retry and re-enables the renderer on the player's first child
		// before leaving for the menu.
		if (GUI.Button (new Rect (530, 507, 232, 118), "", MainMenu_BTN)) 
		{
			Resources.UnloadUnusedAssets();
			
			isGameOverFlurry=false;
			isRetry=true;
			
			loopOnceMenu = false;
			Level_Reset();
			LoadAnimalPics();
			
			Player.transform.GetChild(0).GetComponent<MeshRenderer>().enabled=true;
			
			if(!isSoundOFF)
				ButtonClickSound.GetComponent<AudioSource>().Play ();
			
			gameState = Gamestates.MAIN_MENU_STATE;
		}
		
		GUI.EndGroup();
	}
			
	/// <summary>
	/// Only "Tap" acts. A raycast from the pointer picks the target. On press, the player's start
	/// and the target position are recorded, unless the hit is a "Bird(Clone)" or the player
	/// itself, in which case the previous target is kept.
	/// </summary>
	void Swipe_Control(string touchControl)
	{
		if (touchControl == "Tap") 
		{				
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition); 
			RaycastHit hit; 
			
			if (Physics.Raycast (ray, out hit))
			{
				
				RayCastedObj = hit.collider.gameObject;
				
				if (Input.GetMouseButtonDown (0))
				{
					isRetry=false;
					onceLoop=false;
					playerPosX=Player.transform.position.x;
					playerPosz=Player.transform.position.z;

					if(RayCastedObj.name != "Bird(Clone)" && RayCastedObj.name != "Player")
					{
						RayCastedObj_PosX = RayCastedObj.transform.position.x;
						RayCastedObj_PosY = RayCastedObj.transform.position.y;
						RayCastedObj_PosZ = RayCastedObj.transform.position.z;
						
						X_POS_Diff=Player.transform.position.x-RayCastedObj_PosX ;
						Z_POS_Diff=Player.transform.position.z-RayCastedObj_PosZ ;	
					}
				}
				
			}

			// `isRetry` (set by Retry or Main Menu, cleared on the next press) keeps the player
			// from moving toward a stale target.
			if(!isRetry)
			{
				// Each call covers deltaTime*8 of the remaining distance. At 60 fps that is about
				// 0.13, so from 0 toward 10 the player moves to about 1.33. y is pinned to 0.
				newdir_x = Mathf.Lerp (Player.transform.position.x, RayCastedObj_PosX , Time.deltaTime * 8);
				
				newdir_z = Mathf.Lerp (Player.transform.position.z, RayCastedObj_PosZ , Time.deltaTime * 8);
				
				Player.transform.position = new Vector3(newdir_x, 0, newdir_z);
			}

			//postionX
				if(newdir_x < playerPosX&&!onceLoop)
			{
                if(!isSoundOFF)
					Player.transform.GetChild(1).GetComponent<AudioSource>().Play ();
			
				if(!BubbleState)
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.LeftJump_State;
				else
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.LeftJumpBubble_State;
				
				onceLoop=true;
			}
			else if(newdir_x > playerPosX&&!onceLoop)
			{
				if(!isSoundOFF)
					Player.transform.GetChild(1).GetComponent<AudioSource>().Play ();
				
				if(!BubbleState)
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.RightJump_State;
				else
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.RightJumpBubble_State;

				onceLoop=true;
			}
			//postionZ
			else if(newdir_z < playerPosz&&!onceLoop)
			{
				if(!isSoundOFF)
					Player.transform.GetChild(1).GetComponent<AudioSource>().Play ();
				
				if(!BubbleState)
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.LeftJump_State;
				else
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.LeftJumpBubble_State;

				onceLoop=true;
			}
			else if(newdir_z > playerPosz&&!onceLoop)
			{
				if(!isSoundOFF)
					Player.transform.GetChild(1).GetComponent<AudioSource>().Play ();
				
				if(!BubbleState)
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.RightJump_State;
				else
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.RightJumpBubble_State;

				onceLoop=true;
			}


		}
	}
	
	/// <summary>
	/// Restores per-run state: player position and collider, score, obstacle counts and speeds,
	/// power-up and message flags, cleared lists and the scroll flags. The mission screens restart
	/// from the first character because "achievementrecord" is written as 0.
	/// </summary>
	void Level_Reset()
	{
		playit=false;
		CharacterScript.triggerExited=false;
		Player.GetComponent<BoxCollider>().enabled = true;
		CharacterScript.raycastobj.Clear();
		LoadAcheivementList();	
		isbubblepermit=false;
		onlyOnce3=false;
		Player.transform.position = Vector3.zero;
		ColliderScript.Score = 0;
		obstacleType = 0;
		noOfObstacles = 1;
		Target = 50;
		
		Wood_Speed = 3.0f;
		Iron_Speed = 3.5f;
		Rock_Speed = 3.2f;
		Rocket_Speed = 4.0f;
		counter = 0;
		revealedCount = 0;
		
		newdir_x=0;
		newdir_y=0;
		newdir_z=0;
		
		isMushroom=false;
		BubbleState=false;
		
		isCharacter=false;
		
		isFoodItem=false;
		
		Achievementcounter=0;
		PlayerPrefs.SetInt("achievementrecord",Achievementcounter);
		PlayerPrefs.SetString("AchievementKey",null);
		FoodItemScript.FoodItemCounter=0;
		MushroomScript.mushroomCounter=0;
		
		isAchievement=false;
		isStar=false;
		isMsg=false;
		ismsgdisplay=false;
		ispuff=false;
		ispufffinished=false;
		
		laserlist.Clear ();
		
		isGameOver=false;
		
		// The diamond flag is cleared only while fewer than 5 diamonds are counted and
		// `isredeemedonce` is false.
		if(DiamondScript.DiamondCounter<5&&!isredeemedonce)
			isDiamond=false;
		usedCharacterPOSList.Clear();
		usedPOSList.Clear();
		scrollAdd=false;
		scrollAdd1=false;
		
		iskilled=false;
	}

}
