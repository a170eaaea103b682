/*
 * Runs the tutorial overlay, the per-frame game loop and the placement of pickups and characters
 * on the board. DrawIntro draws tutorial labels and moves a single guide arrow through a fixed
 * sequence. It reads the player position and food counter, and uses the positions that
 * generateFoodItem records during FORCE_INTRO_STATE. Update keeps stored progress in PlayerPrefs,
 * steps a loading reveal, forwards taps while play is live and maps Escape to state changes. The
 * generate methods mostly follow one pattern: filter a candidate list against usedPOSList, rebuild
 * it through a Positions method when empty, pick at random, instantiate, then record the spot so
 * later spawns skip it. The star, ruby, mushroom and food spawners also reject spots in line with
 * the player.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public partial class GameControl : MonoBehaviour
{
#region splash and intro
/// <summary>
/// Advances the tutorial one step per call using flags that persist between calls, so it has to be
/// called repeatedly; GUI.Label only draws inside Unity's OnGUI pass. The steps are the tap hint
/// while the intro obstacle is at positions 1 to 3, then the locked-friends message, then, once
/// isIntroAnimal is on, two tap-here arrows and finally five food arrows.
/// </summary>
public void DrawIntro()
	{
					// isGreatMsg is raised when the fifth food item is collected in case 5 below,
					// which also schedules GreatMsgOff two seconds later.
					if(isGreatMsg)
					{
			
							GUI.Label(new Rect(430,250,200,100),"Great..!!", IntroStyle);
						}
				// Clearing isArrowGUI here leaves the arrow checks further down free to spawn a
				// fresh arrow.
				if(IntroObstacleScript.obstPos==2 || IntroObstacleScript.obstPos==3 || IntroObstacleScript.obstPos==1)
				{
						
						isIntroMsg2 = true;					
						isArrowGUI =false;
						GUI.Label(new Rect(245,100,300,200),"Tap On Any Tile To Move", IntroStyle);
				}
				// Invoke is scheduled on every call while jump4 stays true, so several IntroRabbit
				// calls can queue. The first one clears jump4, which stops further scheduling, and
				// isIntroRabbit keeps the rabbit from being spawned twice.
				if(IntroObstacleScript.jump4)
				{
						GUI.Label(new Rect(110,215,300,200),"Your friends are locked under a Tile.", IntroStyle);
						Invoke("IntroRabbit",4);		
					
				}
			if(isIntroAnimal)
				{
						// With isDrawIntro false the player is guided across two tiles: first the
						// one at x 1.1, then the one at x 0, each time with z near -0.8.
						if(!isDrawIntro)
						{
							GUI.Label(new Rect(130,80,300,200),"Jump On Tiles To Find Your Friends", IntroStyle);
							if(!isArrow)
							{
										GUI.Label(new Rect(555,350,300,200),"Tap Here", IntroStyle);
										if((!isArrowGUI))
										{
											// isArrowGUI guards this Instantiate so only one arrow
											// exists while waiting; without it a new arrow would
											// appear on every call.
											Instantiate(ArrowGUI, new Vector3(1.1f, 0.25f, -0.3f), Quaternion.Euler (0, 180, 0)); isArrowGUI=true;
										}
										// The (int) cast truncates toward zero, so x = 1.1 gives
										// 1. The player counts as on the target when the cast is 1
										// and z lies in the closed range -0.9 to -0.7.
										if((int)Player.transform.position.x == 1)
										{
												if(Player.transform.position.z<= -0.7f)
												{
													if(Player.transform.position.z>= -0.9f)
													{
														// Unity names instantiated copies with a (Clone)
														// suffix, which is how the arrow is found again.
														// isArrow then switches to the second target, and
														// isArrowGUI1 lets that branch spawn its arrow once.
														Destroy(GameObject.Find("ArrowGUI(Clone)"));
														isArrowGUI1 = true;
														isArrow=true;
													}
												}					
										}															
								}
							else
							{
										GUI.Label(new Rect(415,350,300,200),"Tap Here", IntroStyle);
										if(isArrowGUI1)
										{
											// isArrowGUI1 is cleared right after spawning so the
											// second arrow is created once. isArrowGUI is cleared
											// below so the food stage can later spawn its own
											// arrow.
											Instantiate(ArrowGUI, new Vector3(0, 0.25f, -0.3f), Quaternion.Euler (0, 180, 0));
											isArrowGUI1 = false;	
										}									
										isArrowGUI=false;								
										// Truncation maps any x strictly between -1 and 1 to 0, so
										// x = 0.4 and x = -0.6 both pass.
										if((int)Player.transform.position.x == 0)
										{
											if(Player.transform.position.z<= -0.7f)
												{
													if(Player.transform.position.z>= -0.9f)
													{
														Destroy(GameObject.Find("ArrowGUI(Clone)"));
													}
												}
										}
							}
						}
							else
							{
										GUI.Label(new Rect(270,80,300,200),"Collect the Food Blobs", IntroStyle);
										// IntroFoodNo runs from 1 to 6. Case n points the arrow at
										// IntroFoodPosList[n-1] and advances once FoodItemCounter
										// reaches n. Cases 1 to 5 therefore need IntroFoodPosList
										// to hold at least five positions.
										switch(IntroFoodNo)
										{
										case 1:
												IntroFoodPOS = IntroFoodPosList[0];
												if(!isArrowGUI) 
												{
													// The arrow sits 0.25 up and 0.4 beyond the food in
													// z; food at (2.2, y, 1.0) gives an arrow at (2.2,
													// 0.25, 1.4).
													Instantiate(ArrowGUI, new Vector3(IntroFoodPOS.x, 0.25f, IntroFoodPOS.z+0.4f), Quaternion.Euler (0, 180, 0)); isArrowGUI=true;
												}
												if(FoodItemScript.FoodItemCounter==1)
												{
														
														isArrowGUI=false;
														Destroy(GameObject.Find("ArrowGUI(Clone)"));
														IntroFoodNo=2;
												}
												
												break;
												
										case 2:
											IntroFoodPOS = IntroFoodPosList[1];
											if(!isArrowGUI) 
												{
													Instantiate(ArrowGUI, new Vector3(IntroFoodPOS.x, 0.25f, IntroFoodPOS.z+0.4f), Quaternion.Euler (0, 180, 0)); isArrowGUI=true;
												}
												if(FoodItemScript.FoodItemCounter==2)
												{
														
														isArrowGUI=false;
														Destroy(GameObject.Find("ArrowGUI(Clone)"));
														IntroFoodNo=3;
												}
											break;
										case 3:
												IntroFoodPOS = IntroFoodPosList[2];
											if(!isArrowGUI) 
												{
													Instantiate(ArrowGUI, new Vector3(IntroFoodPOS.x, 0.25f, IntroFoodPOS.z+0.4f), Quaternion.Euler (0, 180, 0)); isArrowGUI=true;
												}
												if(FoodItemScript.FoodItemCounter==3)
												{
														
														isArrowGUI=false;
														Destroy(GameObject.Find("ArrowGUI(Clone)"));
														IntroFoodNo=4;
												}
											break;
										case 4:
												IntroFoodPOS = IntroFoodPosList[3];
											if(!isArrowGUI) 
												{
													Instantiate(ArrowGUI, new Vector3(IntroFoodPOS.x, 0.25f, IntroFoodPOS.z+0.4f), Quaternion.Euler (0, 180, 0)); isArrowGUI=true;
												}
												if(FoodItemScript.FoodItemCounter==4)
												{
														
														isArrowGUI=false;
														Destroy(GameObject.Find("ArrowGUI(Clone)"));
														IntroFoodNo=5;
												}
											break;
										case 5:
												IntroFoodPOS = IntroFoodPosList[4];
											if(!isArrowGUI) 
												{
													Instantiate(ArrowGUI, new Vector3(IntroFoodPOS.x, 0.25f, IntroFoodPOS.z+0.4f), Quaternion.Euler (0, 180, 0)); isArrowGUI=true;
												}
												// On the last item the great message is shown
												// instead of a new arrow. IntroFoodNo moves to 6,
												// where every later call only removes any leftover
												// arrow.
												if(FoodItemScript.FoodItemCounter==5)
												{									
														Destroy(GameObject.Find("ArrowGUI(Clone)"));
														isArrowGUI=false;
													
														isGreatMsg = true;
														Invoke("GreatMsgOff",2);
														IntroFoodNo=6;
												}
											break;
										case 6:
												Destroy(GameObject.Find("ArrowGUI(Clone)"));
											break;
										
										}
							}
						// Achievementcounter is forced to 1 on every call, and that value is what
						// gets saved as achievementrecord below.
						Achievementcounter=1;
						GenerateIcon();
						// This block runs in the same call as case 5 above, which has already
						// moved IntroFoodNo to 6. Resetting FoodItemCounter to 0 at the end stops
						// the block from running again on the next call.
						if(FoodItemScript.FoodItemCounter==5)
						{
								isdelete=true;
								// isAchievement is cleared inside, so the save, analytics event
								// and tile rotation happen once. ispufffinished is tested only in
								// that single pass, so Statechange is scheduled only if it was
								// already true at that moment.
								if(isAchievement)
								{
									ColliderScript.generatecounter=0;
									isgenerate=false;
									loopOnce1=false;
									ispuff=true;			
									
									// The record and key are written and then read straight back
									// from PlayerPrefs, so flurry_missionno and
									// AchievementKeyStatus hold what was stored.
									PlayerPrefs.SetInt("achievementrecord",Achievementcounter);
						            PlayerPrefs.SetString("AchievementKey",Achievementname);
									flurry_missionno=PlayerPrefs.GetInt("achievementrecord"); 
									AchievementKeyStatus = PlayerPrefs.GetString("AchievementKey");
									flurryEventFun("Froggy Frog Completed Mission: "+flurry_missionno);
									Invoke("tilerotate",1);
									isAchievement=false;
									isCharacter=false;	
									
								if(ispufffinished)
									{	Invoke("Statechange",2);
										PlayerPrefs.SetInt("ForceIntroValue1",1);
										
									}
									PlayerAnimation.Animation_State=PlayerAnimation.Game_States.Lick_State;
												  		
								}
						
						// The arrow is removed and the counter reset whether or not isAchievement
						// was set.
						Destroy(GameObject.Find("ArrowGUI(Clone)"));
										FoodItemScript.FoodItemCounter = 0;
						}
						}
		
		}
		#endregion

#region onintro
	/// <summary>
	/// Runs from the Invoke in DrawIntro. It ends the locked-friends message by clearing jump4,
	/// moves DrawIntro into its tile-guide stage through isIntroAnimal, and places Character[0]
	/// once at (1.1, 0, -0.8), the spot the first tap target checks for.
	/// </summary>
	private void IntroRabbit()
	{
		IntroObstacleScript.jump4 = false;
		isIntroAnimal = true;
		if(!isIntroRabbit)
		{
					Instantiate(Character[0], new Vector3(1.1f, 0, -0.8f),Quaternion.Euler (0, 180, 180));isIntroRabbit=true;
		}
			
	}
	#endregion	

#region onupdate
	void Update () 
	{
		
		{
				// Both values are reread from PlayerPrefs every frame, and achievedanimal1 is only
				// ever raised, so it holds the highest record seen. A record of 3 over a stored 2
				// writes 3; a record of 1 leaves 2.
				record = PlayerPrefs.GetInt("achievementrecord");	
				achievedanimal = PlayerPrefs.GetInt("achievedanimal1");
		}
			if(record>achievedanimal)
				{					
					PlayerPrefs.SetInt("achievedanimal1",record);
				
				}
		 
		// playit drives a reveal that adds one sprite per loading-animation cycle until
		// revealedCount reaches the stored record.
		if(playit)
		{
		 	{record = PlayerPrefs.GetInt("achievementrecord");
				if(PlayAnimation)
			{
					// waitTime grows by a fixed 0.01 per frame rather than by Time.deltaTime, so
					// its rate follows the frame rate.
					waitTime+= 0.01f; 
					LoadingSpritePlay(); 	
			}
		 if(record>0)
                {
					if(revealedCount<=record)
					{
						// Index 19 appears to be the last loading-sprite frame. revealStepped lets
						// the count advance once per visit to that frame rather than once per
						// Update.
						if(index==19)
						{
							
							if(!revealStepped)
							{	revealedCount++;
								if(revealedCount<=record){
								// Each reveal moves the rect 150 px right and fixes its size at
								// 150 by 160. The move is skipped once the count has passed the
								// record.
								DisplayCordSprite1 = new Rect(DisplayCordSprite1.x+150f,DisplayCordSprite1.y,150f,160f);
								}			
							  // Every fifth reveal starts a new row, so rows hold five sprites.
							  // Going from 4 to 5 first shifts x by 150, then resets x to 74 and
							  // moves y down by 158.
							  if(revealedCount%5==0)
							  {
								DisplayCordSprite1.y += 158f;
								DisplayCordSprite1.x = 74f;
							  }
							}	revealStepped = true;
						}
						else
						{
							revealStepped=false;
						} 
						
					}
				}
			
				// When the count reaches the stored record, the game over sound plays once,
				// because the state check stops it from matching again.
				if(revealedCount==record && gameState != Gamestates.GAMEOVER_STATE)
				{
					// The sound plays only when isSoundOFF is false.
					if(!isSoundOFF){GameOverSound.GetComponent<AudioSource>().Play();}
					gameState = Gamestates.GAMEOVER_STATE;
				}
				
		 }
	}
		// Taps are forwarded only while play or the forced intro is live and the player is not in
		// a death, soul or resurrect animation.
		if(gameState==Gamestates.INGAME_STATE||gameState==Gamestates.FORCE_INTRO_STATE)
		{
				if(PlayerAnimation.Animation_State!=PlayerAnimation.Game_States.Die_State_Flat
					&&PlayerAnimation.Animation_State!=PlayerAnimation.Game_States.Soul_State
				    &&PlayerAnimation.Animation_State!=PlayerAnimation.Game_States.Die_State_Burn
					&&PlayerAnimation.Animation_State!=PlayerAnimation.Game_States.Resurrect_State
					&& gameState!=Gamestates.INITIAL_MISSION_STATE
					&& gameState!=Gamestates.NEXT_CHARACTER_ACHIEVEMENT_STATE)
				{
						Swipe_Control("Tap");
				}
		}
		
		// The Escape handlers are checked in order, and each reads the state just set by the one
		// before. CHARACTER_ACHIEVED is checked before NEXT_CHARACTER_ACHIEVEMENT, so Escape from
		// the next character goes back to CHARACTER_ACHIEVED and stops there.
		if (Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
					
				// Operator precedence groups each key test as Escape || (isEditor && LeftArrow),
				// so the left arrow stands in for Escape only in the editor. In game, the key
				// toggles pause by setting Time.timeScale to 0 or back to 1.
				if(gameState == Gamestates.INGAME_STATE)
					{
							if (!IsPauseButton)
							{
								Time.timeScale =0;IsPauseButton = true;
							} else {IsPauseButton = false;Time.timeScale = 1;}
							
					}
		}
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
				// Moving to QUIT_STATE here means the QUIT_STATE handler further down sees the
				// same key press in this frame. That handler only acts when isQuit is already
				// true.
				if(gameState == Gamestates.MAIN_MENU_STATE)
					{
							gameState = Gamestates.QUIT_STATE;
					}
		}
		
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		 {
					if(gameState == Gamestates.INITIAL_MISSION_STATE)
				  	{ 
							// loopOnceMenu is cleared on every transition into MAIN_MENU_STATE in
							// these handlers. No later handler matches MAIN_MENU_STATE, so this
							// change is final for the frame.
							loopOnceMenu = false ;
							gameState = Gamestates.MAIN_MENU_STATE ; 
					}
		 }
		
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		 {
					if(gameState == Gamestates.INTRO_STATE)
					{
							// Window 8 is closed through CloseScene8 before leaving the intro; no
							// other window number gets a close call here.
							if(windowNos == 8)
								CloseScene8();
							loopOnceMenu = false ;
							gameState = Gamestates.MAIN_MENU_STATE;  
					}
		 }
		
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
					// Like the main menu, this handler and the redeem handler go to QUIT_STATE.
					// The QUIT_STATE handler can carry on from there in the same frame when isQuit
					// is true.
					if(gameState == Gamestates.CHARACTER_ACHIEVED_STATE)
					{
							loopOnceScreen = false;
							gameState = Gamestates.QUIT_STATE;
					}
		}
		
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
					if(gameState == Gamestates.NEXT_CHARACTER_ACHIEVEMENT_STATE)
					{	
							loopOnceScreen = false;
							gameState = Gamestates.CHARACTER_ACHIEVED_STATE;
					}
		}
					
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		 {
					if(gameState == Gamestates.REDEEM_STATE)
					{
							loopOnceScreen = false;
							gameState = Gamestates.QUIT_STATE;
					}
		 }

		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
					// From QUIT_STATE the key returns to play when isInGame is set, leaving isQuit
					// true. Otherwise it clears isQuit and returns to the main menu.
					if(gameState == Gamestates.QUIT_STATE && isQuit==true)
					{
							if(isInGame)
							{
									gameState = Gamestates.INGAME_STATE;
							}
							else
							{
									isQuit = false;
									loopOnceMenu = false;
									gameState = Gamestates.MAIN_MENU_STATE;															
							}
					}
		}
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		 {
					if(gameState == Gamestates.SETTINGS_STATE)
					{
							// Returning to INGAME_STATE here does not pause, because the pause
							// toggle was already checked earlier in this frame.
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
		 }
		
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		 {
							if(gameState == Gamestates.GAMEOVER_STATE)
						  	{
									loopOnceMenu = false ;
									gameState = Gamestates.MAIN_MENU_STATE ; 
							}
		   
		 }
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		 {
		           			
							if(gameState == Gamestates.CREDITS_STATE)
						  	{
									loopOnceMenu = false ;
									gameState = Gamestates.MAIN_MENU_STATE ;  
							}
		  }
		
		if(Input.GetKeyDown(KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
					if(gameState == Gamestates.ACHIEVEMENT_STATE)
		         	{
							loopOnceMenu = false ;
							gameState = Gamestates.MAIN_MENU_STATE ; 
					}
        }
		
		if(Input.GetKeyDown (KeyCode.Escape) || Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))
		{
            if (gameState == Gamestates.SPLASH_SCREEN_STATE)
		    {
                        // Application.Quit has no effect in the editor, so this only closes a
                        // built player.
                        Application.Quit();
            }
        }

		// The score is copied to PlayerPrefs every frame, not only when it changes.
		PlayerPrefs.SetInt ("score", ColliderScript.Score);

		// The renderer and the WitchGUISprite component both follow isWitchON every frame, so a
		// change to the flag shows on the next frame.
		if (isWitchON == false)
		{
			WitchGUI.GetComponent<MeshRenderer>().enabled = false;
			WitchGUI.GetComponent<WitchGUISprite>().enabled = false;

		} else {
			WitchGUI.GetComponent<MeshRenderer>().enabled = true;
			WitchGUI.GetComponent<WitchGUISprite>().enabled = true;
		}

	}
#endregion	
	
#region pausescreen
	/// <summary>
	/// Unity calls this with true on pause and false on resume. The argument is not read, so the
	/// flags are set on both calls. Only a running game that is not over, or the intro, gets
	/// flagged.
	/// </summary>
	void OnApplicationPause(bool isInterrupt1)		  
		{
				if(gameState == Gamestates.INGAME_STATE && !isGameOver)
				{
					isInterrupt = true;
				}
				if(gameState==Gamestates.INTRO_STATE)
				{
					isInterruptIntro =true; 
				}
		
		}
#endregion
	
#region character
	/// <summary>
	/// Places Character[0] to Character[i-1], one per pass, so i must not exceed the length of
	/// Character. Chosen spots go into usedCharacterPOSList rather than usedPOSList, so the pickup
	/// spawners do not see them through usedPOSList.
	/// </summary>
	private void generateCharacter(int i)
	{
				for(int n=0;n<i;n++)
				{
							for(int l=0; l<usedPOSList.Count;l++)
							{  					
									for(int j=0; j<CharacterPOSList.Count;j++)
									{
											if(usedPOSList[l] == CharacterPOSList[j])	
											{
												CharacterPOSList.RemoveAt(j);
											}
									}
							}
						  if(CharacterPOSList.Count!=0)
							{
							// UnityEngine.Random.Range with int arguments excludes the upper
							// bound, so the index stays inside a non-empty list.
							CharacterPOS = CharacterPOSList[UnityEngine.Random.Range(0, CharacterPOSList.Count)];
							}
							else
							{
								// An empty pool is rebuilt by CharacterPositions and filtered
								// against both used lists, so spots given to characters in earlier
								// passes or calls are skipped.
								CharacterPositions();
								for(int l=0; l<usedPOSList.Count;l++)
							{  					
									for(int j=0; j<CharacterPOSList.Count;j++)
									{
											if(usedPOSList[l] == CharacterPOSList[j])	
											{
												CharacterPOSList.RemoveAt(j);
											}
									}
							}
							for(int k =0;k<usedCharacterPOSList.Count;k++)
							{
								for(int j=0; j<CharacterPOSList.Count;j++)
									{
											if(usedCharacterPOSList[k] == CharacterPOSList[j])	
											{
												CharacterPOSList.RemoveAt(j);
											}
									}
							}
							CharacterPOS = CharacterPOSList[UnityEngine.Random.Range(0, CharacterPOSList.Count)];
							}
								Instantiate(Character[n],new Vector3(CharacterPOS.x,CharacterPOS.y, CharacterPOS.z),Quaternion.Euler(0, 180, 180));
								// Removing the spot from the pool and adding it to
								// usedCharacterPOSList keeps later passes from choosing it again.
								CharacterPOSList.Remove(CharacterPOS);	
								usedCharacterPOSList.Add(CharacterPOS);
				}
	}
#endregion
	
#region diamond
	/// <summary>
	/// The loop body runs exactly once, since only i = 1 passes. After a rebuild through
	/// DiamondPositions, the pool is used without filtering against usedPOSList.
	/// </summary>
	private void generateDiamond()
	{
		 
		for(int i =1; i<2; i++)
		{
				for(int j=0; j<usedPOSList.Count;j++)
				{
							for(int k=0; k<DiamondPOSList.Count;k++)
							{
									if(usedPOSList[j] == DiamondPOSList[k])	
										{
											DiamondPOSList.RemoveAt(k);
										}
							}
				}
				if(DiamondPOSList.Count!=0)
				{	
					DiamondPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
				}
				else
				{
					DiamondPositions();
					DiamondPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
				}
								// The instance is raised 0.02 in y and shifted in z by
								// inertiaDuration_Flappy_Bird. The unshifted spot is what gets
								// recorded in usedPOSList for the other spawners to compare
								// against.
								Instantiate(Diamond, new Vector3(DiamondPOS.x, DiamondPOS.y+0.02f, DiamondPOS.z+inertiaDuration_Flappy_Bird), Quaternion.Euler (0,180,0));
								DiamondPOSList.Remove(DiamondPOS);	
								usedPOSList.Add(DiamondPOS);
		  
		 }
	}
#endregion
	
#region star
	/// <summary>
	/// Draws from DiamondPOSList, the same pool as generateDiamond and generateRuby, so a spot
	/// taken by one is gone for the others. The star gets one redraw when its first candidate lines
	/// up with the player.
	/// </summary>
	private void generateStar()
	{
		for(int i =1; i<2; i++)
		{					
			 	for(int j=0; j<usedPOSList.Count;j++)
				{
						for(int k=0; k<DiamondPOSList.Count;k++)
						{
								if(usedPOSList[j] == DiamondPOSList[k])	
									{
										DiamondPOSList.RemoveAt(k);
									}
						}
				}
			    if(DiamondPOSList.Count!=0)
				{	
					StarPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
				}
				else
				{
						DiamondPositions();
						for(int j=0; j<usedPOSList.Count;j++)
						{
								for(int k=0; k<DiamondPOSList.Count;k++)
								{
										if(usedPOSList[j] == DiamondPOSList[k])	
											{
												DiamondPOSList.RemoveAt(k);
											}
								}
						}
						StarPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
				}
				
				
				
				// This first test compares truncated coordinates: a candidate at x 1.1 is rejected
				// for a player at x 1.4, since both truncate to 1. A match in either x or z sends
				// the code to a single redraw.
				if((int)StarPOS.x!=(int)Player.transform.position.x)
				{
							if((int)StarPOS.z!=(int)Player.transform.position.z)
							{
									
								Instantiate(Star, new Vector3(StarPOS.x, StarPOS.y+0.02f, StarPOS.z+inertiaDuration_Flappy_Bird), Quaternion.Euler (0, 180, 0));
			
							}
							else
							{
								DiamondPOSList.Remove(StarPOS);
							if(DiamondPOSList.Count!=0)
								{	
									StarPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
								}
								else
								{
										DiamondPositions();
										for(int j=0; j<usedPOSList.Count;j++)
										{
												for(int k=0; k<DiamondPOSList.Count;k++)
												{
														if(usedPOSList[j] == DiamondPOSList[k])	
															{
																DiamondPOSList.RemoveAt(k);
															}
												}
										}
										StarPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
								}
								// The redraw compares raw floats instead, so a candidate at x 1.1
								// now passes for a player at x 1.4. If it still matches, no star
								// is made and isStar is set false.
								if(StarPOS.x!=Player.transform.position.x)
								{
											if(StarPOS.z!=Player.transform.position.z)
											{
													
														Instantiate(Star, new Vector3(StarPOS.x, StarPOS.y+0.02f, StarPOS.z+inertiaDuration_Flappy_Bird), Quaternion.Euler (0, 180, 0));
											}
											else{isStar = false;}
								}
								else{isStar = false;}
							
									
							}
				}
				else
				{
										DiamondPOSList.Remove(StarPOS);
							if(DiamondPOSList.Count!=0)
								{	
									StarPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
								}
								else
								{
										DiamondPositions();
										for(int j=0; j<usedPOSList.Count;j++)
										{
												for(int k=0; k<DiamondPOSList.Count;k++)
												{
														if(usedPOSList[j] == DiamondPOSList[k])	
															{
																DiamondPOSList.RemoveAt(k);
															}
												}
										}
										StarPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
								}
								if(StarPOS.x!=Player.transform.position.x)
								{
											if(StarPOS.z!=Player.transform.position.z)
											{
													
														Instantiate(Star, new Vector3(StarPOS.x, StarPOS.y+0.02f, StarPOS.z+inertiaDuration_Flappy_Bird), Quaternion.Euler (0, 180, 0));
											}
											else{isStar = false;}
								}
								else{isStar = false;}
							
				}
								// The chosen spot is removed from the pool and marked used even
								// when isStar was set false and nothing was instantiated.
								DiamondPOSList.Remove(StarPOS);	
								usedPOSList.Add(StarPOS);
		 }
	}
#endregion

#region ruby
	/// <summary>
	/// Follows the star's steps on DiamondPOSList, but skips filtering against usedPOSList and
	/// spawns without the z shift, using identity rotation. Its spot is removed from the pool at
	/// the end but not added to usedPOSList.
	/// </summary>
	private void generateRuby()
	{
		for(int i =1; i<2; i++)
		{
				
					if(DiamondPOSList.Count!=0)
					{	
						RubyPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
					}
					else
					{
						DiamondPositions();
						RubyPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
					}
			
			
				if((int)RubyPOS.x!=(int)Player.transform.position.x)
				{
							if((int)RubyPOS.z!=(int)Player.transform.position.z)
							{
									
								Instantiate(Ruby, new Vector3(RubyPOS.x, RubyPOS.y+0.02f, RubyPOS.z), Quaternion.identity);
			
							}
							else{
									DiamondPOSList.Remove(RubyPOS);
									if(DiamondPOSList.Count!=0)
									{	
										RubyPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
									}
									else
									{
										DiamondPositions();
										RubyPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
									}
				
				
								// As in generateStar, the redraw compares raw floats and sets
								// isRuby false when the second candidate also lines up with the
								// player.
								if(RubyPOS.x!=Player.transform.position.x)
								{
											if(RubyPOS.z!=Player.transform.position.z)
											{
													
														Instantiate(Ruby, new Vector3(RubyPOS.x, RubyPOS.y+0.02f, RubyPOS.z), Quaternion.identity);
											}
											else{isRuby = false;}
								}
								else{isRuby = false;}
		
				}
				}
				else
				{
									DiamondPOSList.Remove(RubyPOS);
									if(DiamondPOSList.Count!=0)
									{	
										RubyPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
									}
									else
									{
										DiamondPositions();
										RubyPOS = DiamondPOSList[UnityEngine.Random.Range(0, DiamondPOSList.Count)];
									}
				
				
								if(RubyPOS.x!=Player.transform.position.x)
								{
											if(RubyPOS.z!=Player.transform.position.z)
											{
													
														Instantiate(Ruby, new Vector3(RubyPOS.x, RubyPOS.y+0.02f, RubyPOS.z), Quaternion.identity);
											}
											else{isRuby = false;}
								}
								else{isRuby = false;}
		
				}

				DiamondPOSList.Remove(RubyPOS);

		 }
	}
#endregion

#region mushroom
	/// <summary>
	/// Spawns one mushroom from mushroomPosList and keeps the chosen spot in the randomPos field.
	/// generateFoodItem later reads randomPos to keep food off the mushroom's x and z.
	/// </summary>
	public void generateMushrooms()
	{
		for(int i =1; i<2; i++)
		{
				for(int j=0; j<usedPOSList.Count;j++)
				{
						for(int k=0; k<mushroomPosList.Count;k++)
						{
								if(usedPOSList[j] == mushroomPosList[k])	
									{
										mushroomPosList.RemoveAt(k);
									}
						}
				}
				if(mushroomPosList.Count!=0)
				{	
				 randomPos = mushroomPosList[UnityEngine.Random.Range(0, mushroomPosList.Count)];
				}
				else
				{
					
					mushroomPositions();
						for(int j=0; j<usedPOSList.Count;j++)
						{
								for(int k=0; k<mushroomPosList.Count;k++)
								{
										if(usedPOSList[j] == mushroomPosList[k])	
											{
												mushroomPosList.RemoveAt(k);
											}
								}
						}
					randomPos = mushroomPosList[UnityEngine.Random.Range(0, mushroomPosList.Count)];
				}
					
				if((int)randomPos.x!=(int)Player.transform.position.x)
				{
							// Besides avoiding the player, the candidate must differ from
							// CharacterScript.CharacterPosition in both x and z, compared as raw
							// floats. Sharing either with the character triggers the single
							// redraw.
							if((int)randomPos.z!=(int)Player.transform.position.z 
								&& randomPos.x!= CharacterScript.CharacterPosition.x 
								&& randomPos.z!=CharacterScript.CharacterPosition.z)
							{
								mushroomTemp = Instantiate(Mushrooms, new Vector3(randomPos.x, randomPos.y+0.02f, randomPos.z+0.2f), Quaternion.Euler (0, 180, 0)) as GameObject;
								// The spot is added to usedPOSList only when a mushroom is
								// actually instantiated, while randomPos keeps the last candidate
								// either way.
								usedPOSList.Add(randomPos);
							}
							else
							{
								 mushroomPosList.Remove(randomPos);
								 if(mushroomPosList.Count!=0)
									{	
									 randomPos = mushroomPosList[UnityEngine.Random.Range(0, mushroomPosList.Count)];
									}
									else
									{
										
										mushroomPositions();
											for(int j=0; j<usedPOSList.Count;j++)
											{
													for(int k=0; k<mushroomPosList.Count;k++)
													{
															if(usedPOSList[j] == mushroomPosList[k])	
																{
																	mushroomPosList.RemoveAt(k);
																}
													}
											}
										randomPos = mushroomPosList[UnityEngine.Random.Range(0, mushroomPosList.Count)];
									}
								if(randomPos.x!=Player.transform.position.x)
								{
											if(randomPos.z!=Player.transform.position.z
												&& randomPos.x!= CharacterScript.CharacterPosition.x 
												&& randomPos.z!=CharacterScript.CharacterPosition.z)
											{
												mushroomTemp = Instantiate(Mushrooms, new Vector3(randomPos.x, randomPos.y+0.02f, randomPos.z + 0.2f), Quaternion.Euler (0, 180, 0)) as GameObject;
												usedPOSList.Add(randomPos);
											}
											else{isMushroom = false;}
								}
								else{isMushroom = false;}
							}
							
							
				}
				else
				{
								mushroomPosList.Remove(randomPos);
								 if(mushroomPosList.Count!=0)
									{	
									 randomPos = mushroomPosList[UnityEngine.Random.Range(0, mushroomPosList.Count)];
									}
									else
									{
										
										mushroomPositions();
											for(int j=0; j<usedPOSList.Count;j++)
											{
													for(int k=0; k<mushroomPosList.Count;k++)
													{
															if(usedPOSList[j] == mushroomPosList[k])	
																{
																	mushroomPosList.RemoveAt(k);
																}
													}
											}
										randomPos = mushroomPosList[UnityEngine.Random.Range(0, mushroomPosList.Count)];
									}
						if(randomPos.x!=Player.transform.position.x)
								{
											if(randomPos.z!=Player.transform.position.z
												&& randomPos.x!= CharacterScript.CharacterPosition.x 
												&& randomPos.z!=CharacterScript.CharacterPosition.z)
											{
												mushroomTemp = Instantiate(Mushrooms, new Vector3(randomPos.x, randomPos.y+0.02f, randomPos.z + 0.2f), Quaternion.Euler (0, 180, 0)) as GameObject;
												usedPOSList.Add(randomPos);
											}
											else{isMushroom = false;}
								}
								else{isMushroom = false;}
				}
				mushroomPosList.Remove(randomPos);
		 }
	}
#endregion
	
#region fooditem
	/// <summary>
	/// Spawns five copies of FoodItem[i], since no is fixed at 5, each on a different spot from
	/// FoodItemPOSList. Here a spot counts as used when its x and z both match an entry in
	/// usedPOSList; y is ignored.
	/// </summary>
	public void generateFoodItem(int i)
	{
		isFoodItem = true; 
				no =5;
						for(int j=0; j<usedPOSList.Count;j++)
						{
								for(int k=0; k<FoodItemPOSList.Count;k++)
								{
										if(usedPOSList[j].x == FoodItemPOSList[k].x)	
										if(usedPOSList[j].z == FoodItemPOSList[k].z)	
											{
												FoodItemPOSList.RemoveAt(k);
											}
								}
						}
		for(int a = 1; a<=no;a++)
		{
				for(int j=0; j<usedPOSList.Count;j++)
				{
						for(int k=0; k<FoodItemPOSList.Count;k++)
						{
								if(usedPOSList[j].x == FoodItemPOSList[k].x)	
								if(usedPOSList[j].z == FoodItemPOSList[k].z)	
									{
										FoodItemPOSList.RemoveAt(k);
									}
						}
				}
						
				if(FoodItemPOSList.Count!=0)
				{	
					FoodItemPOS = FoodItemPOSList[UnityEngine.Random.Range(0, FoodItemPOSList.Count)];
				}else
				{
								FoodItemPositions();
									for(int j=0; j<usedPOSList.Count;j++)
									{
											for(int k=0; k<FoodItemPOSList.Count;k++)
											{
													if(usedPOSList[j].x == FoodItemPOSList[k].x)	
													if(usedPOSList[j].z == FoodItemPOSList[k].z)	
														{
															FoodItemPOSList.RemoveAt(k);
														}
											}
									}
								if(FoodItemPOSList.Count!=0)
								{
									FoodItemPOS = FoodItemPOSList[UnityEngine.Random.Range(0, FoodItemPOSList.Count)];
								}
				}		
				
				// A candidate is rejected if it shares the player's truncated x or z, or the x or
				// z of randomPos from the last generateMushrooms call. After one redraw the food
				// is placed with no further checks.
				if((int)FoodItemPOS.x!=(int)Player.transform.position.x)
				{
							if((int)FoodItemPOS.z!=(int)Player.transform.position.z
								&& FoodItemPOS.x != randomPos.x
								&& FoodItemPOS.z != randomPos.z)
							{
								FoodItemTemp = Instantiate(FoodItem[i], new Vector3(FoodItemPOS.x, FoodItemPOS.y + 0.02f, FoodItemPOS.z), Quaternion.Euler (0,180,0)) as GameObject;
			
							}
							else{
								    FoodItemPOSList.Remove(FoodItemPOS);
								if(FoodItemPOSList.Count!=0)
								{
									FoodItemPOS = FoodItemPOSList[UnityEngine.Random.Range(0, FoodItemPOSList.Count)];
								}else
								{
												FoodItemPositions();
													for(int j=0; j<usedPOSList.Count;j++)
													{
															for(int k=0; k<FoodItemPOSList.Count;k++)
															{
																	if(usedPOSList[j].x == FoodItemPOSList[k].x)	
																	if(usedPOSList[j].z == FoodItemPOSList[k].z)	
																		{
																			FoodItemPOSList.RemoveAt(k);
																		}
															}
													}
												// If the rebuilt pool is still empty after
												// filtering, FoodItemPOS keeps its previous value
												// and the item is placed there.
												if(FoodItemPOSList.Count!=0)
												{	
										 			FoodItemPOS = FoodItemPOSList[UnityEngine.Random.Range(0, FoodItemPOSList.Count)];
												}
								}
								FoodItemTemp = Instantiate(FoodItem[i], new Vector3(FoodItemPOS.x, FoodItemPOS.y + 0.02f, FoodItemPOS.z), Quaternion.Euler (0,180,0)) as GameObject;
							}
				}
				else
				{
								    FoodItemPOSList.Remove(FoodItemPOS);
								if(FoodItemPOSList.Count!=0)
								{
									FoodItemPOS = FoodItemPOSList[UnityEngine.Random.Range(0, FoodItemPOSList.Count)];
								}else
								{
												FoodItemPositions();
													for(int j=0; j<usedPOSList.Count;j++)
													{
															for(int k=0; k<FoodItemPOSList.Count;k++)
															{
																	if(usedPOSList[j].x == FoodItemPOSList[k].x)	
																	if(usedPOSList[j].z == FoodItemPOSList[k].z)	
																		{
																			FoodItemPOSList.RemoveAt(k);
																		}
															}
													}
												if(FoodItemPOSList.Count!=0)
												{	
										 			FoodItemPOS = FoodItemPOSList[UnityEngine.Random.Range(0, FoodItemPOSList.Count)];
												}
								}
								FoodItemTemp = Instantiate(FoodItem[i], new Vector3(FoodItemPOS.x, FoodItemPOS.y + 0.02f, FoodItemPOS.z), Quaternion.Euler (0,180,0)) as GameObject;
				}
				
					// During the forced intro each placed spot is recorded in order, which gives
					// DrawIntro the five positions its arrow steps through.
					if(gameState==Gamestates.FORCE_INTRO_STATE)
					{
						IntroFoodPosList.Add(FoodItemPOS);
					}
				 // Marking the spot used and removing it from the pool keeps the remaining passes
				 // of this loop from picking it again.
				 usedPOSList.Add(FoodItemPOS);
				 FoodItemPOSList.Remove(FoodItemPOS);				
		
		}
	}
#endregion
	
#region xpos
	/// <summary>
	/// Rebuilds xpos from scratch on every call; any value other than 1 to 4 leaves it empty.
	/// </summary>
	public void loadXPos(int value)
	{
		xpos.Clear();
					loadRandomXpos = value;
					switch(loadRandomXpos)
					{
						// Cases 1 and 3 give only the two outer positions, -5 and 5.
						case 1:
							xpos.Add(-5.0f);
							xpos.Add(5.0f);
							break;
						case 2:
							// The loop yields about -2.2, -1.1, 0, 1.1 and 2.2, then stops when
							// the sum reaches about 3.3. Repeated float addition makes these
							// values inexact, so the middle one may be a tiny nonzero number.
							for(float m = -2.2f; m<3.0f; m+=1.1f)
				    		{xpos.Add(m); }
							break;			
						case 3:
							xpos.Add(-5.0f);
							xpos.Add(5.0f);
							break;
						case 4:
							for(float m = -2.2f; m<3.0f; m+=1.1f)
				    		{xpos.Add(m);}
							break;
					}
	}
#endregion
}
