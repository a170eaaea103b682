/*
 * Draws the intro tutorial as a series of immediate-mode GUI screens chosen by windowNos, and is
 * called on each GUI pass. Each screen starts its named LeanTweenManager tween once per entry,
 * with loopOnce as the guard. It then draws captions at positions read from
 * LeanTweenManager.SharedInstance.btnRect and overlays Intro_Frame3 with its buttons. Back and
 * forward buttons rewrite windowNos and clear loopOnce and firstPlay, so the next pass starts the
 * new screen's tween; the cross button leaves for the main menu. On screen 6, LoadingSpritePlay
 * turns waitTime into a sprite-sheet frame, and that frame index drives the portrait reveal;
 * resetValue and the Replay button rewind that state.
 */
using UnityEngine;

public partial class GameControl : MonoBehaviour {
	/// <summary>
	/// Runs once per GUI event, so every draw and button check here repeats each pass. Screen
	/// changes take effect on the next pass, because only windowNos is rewritten and the current
	/// case finishes drawing.
	/// </summary>
	void cutSceneFunction() {
		// Origin of the 5x5 portrait grid. The values are locals, so each pass starts again at
		// (166,40), and only one grid loop runs per pass.
		int x1=166;
		int y1=40;
		switch(windowNos) {
		case 1:
			// loopOnce makes the tween start only on the first pass after entering the screen.
			// Every navigation button clears it so the next screen's tween fires.
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("FIRSTSCENE");  	loopOnce=true;}
			// While firstPlay is false, the screen redraws the previous screen's caption at its
			// own btnRect slot; the else branch holds this screen's caption. This method only ever
			// clears firstPlay.
			if(!firstPlay) {
				GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame2);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[0].x, LeanTweenManager.SharedInstance.btnRect[0].y,377,67),"",ThisIsYou_LBL);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[1].x, LeanTweenManager.SharedInstance.btnRect[1].y,592,128),"",Froogy_LBL);
			}
			// IMGUI draws in call order, so this frame covers the captions drawn above it. The
			// buttons are drawn after it, so they stay on top.
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			// The cross button appears on every screen with the same effect: it clears
			// loopOnceMenu, unloads unused assets and switches gameState to MAIN_MENU_STATE.
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			// Slot 59 holds the forward button and slot 58 the back button on every screen. The
			// positions are read on every pass, so any change to btnRect shows on the next
			// repaint.
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				windowNos=2;
				loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
		case 2:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("SECONDSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				// Intro_Frame2 is passed as label content here, placed at slot 27 rather than at
				// (0,0). Its position therefore follows whatever is stored in that slot.
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[27].x,LeanTweenManager.SharedInstance.btnRect[27].y,1024,768),Intro_Frame2);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[2].x, LeanTweenManager.SharedInstance.btnRect[2].y,377,67),"",ThisIsYou_LBL);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[3].x, LeanTweenManager.SharedInstance.btnRect[3].y,592,128),"",Froogy_LBL);
				// This runs on every pass while firstPlay is false, not just once.
				LeanTweenManager.heartObj.GetComponent<Frog1IdealCutSceneScript>().enabled = false;
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[4].x, LeanTweenManager.SharedInstance.btnRect[4].y,756,129),"",ThisIsYourLand_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				windowNos=1;
				loopOnce=false;
				firstPlay=false;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				windowNos=3;
				loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
		case 3:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("THIRDSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[5].x, LeanTweenManager.SharedInstance.btnRect[5].y,756,129),"",ThisIsYourLand_LBL);
			}
			else {
				// The loop covers 25 cells, 5 per row, spaced 142px across and 128px down. For
				// example, cellcount 7 is in row 1, column 2, so it is drawn at x=166+2*142=450
				// and y=40+128=168.
				for(int cellcount=0;cellcount<25;cellcount++) {
					if(cellcount!=0 && cellcount%5==0) {
						y1+=128;
						x1=166;
					}
					GUI.DrawTexture(new Rect(x1,y1,120,120),EmptyTexture[cellcount]);
					x1+=142;
				}
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[6].x, LeanTweenManager.SharedInstance.btnRect[6].y,837,128),"",TheseAreYourFriends_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				windowNos=2;
				loopOnce=false;
				firstPlay=false;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				windowNos=4;
				loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
		case 4:
			// This is set on every pass spent on screen 4. The back button clears it, and screen 3
			// does not set it again, so it stays off there; going forward to 5 leaves it on.
			isWitchON = true;
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("FOURTHSCENE");  	loopOnce=true;}
			for(int cellcount=0;cellcount<25;cellcount++) {
				if(cellcount!=0 && cellcount%5==0) {
					y1+=128;
					x1=166;
				}
				GUI.DrawTexture(new Rect(x1,y1,120,120),EmptyTexture[cellcount]);
				x1+=142;
			}
			GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[26].x,LeanTweenManager.SharedInstance.btnRect[26].y,1024,768),Intro_Frame2);
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[7].x, LeanTweenManager.SharedInstance.btnRect[7].y,837,128),"",TheseAreYourFriends_LBL);
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[8].x, LeanTweenManager.SharedInstance.btnRect[8].y,482,88),"",ThisIsEvil_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				isWitchON = false;
				windowNos=3;loopOnce=false;
			}
			
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
                windowNos=5;
				loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
		case 5:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("FIFTHSCENE");  	loopOnce=true;}
			for(int cellcount=0;cellcount<25;cellcount++) {
				if(cellcount!=0 && cellcount%5==0) {
					y1+=128;
					x1=166;
				}
				GUI.DrawTexture(new Rect(x1,y1,120,120),EmptyTexture[cellcount]);
				x1+=142;
			}
			if(!firstPlay) {
				GUI.Label(new Rect(0,0,1024,768),Intro_Frame2);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[9].x, LeanTweenManager.SharedInstance.btnRect[9].y,482,88),"",ThisIsEvil_LBL);
			}
			else {
				GUI.Label(new Rect(0,0,1024,768),Intro_Frame2);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[51].x, LeanTweenManager.SharedInstance.btnRect[51].y,475,150),"",WitchText1_LBL);
	      		GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[53].x, LeanTweenManager.SharedInstance.btnRect[53].y,440,110),"",WitchText2_LBL);
	      		GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[55].x, LeanTweenManager.SharedInstance.btnRect[55].y,410,105),"",WitchText3_LBL);
		    }
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				windowNos=4;loopOnce=false;
				firstPlay=false;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				windowNos=6;loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
		case 6:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("SIXTHSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[27].x,LeanTweenManager.SharedInstance.btnRect[27].y,1024,768),Intro_Frame2);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[52].x, LeanTweenManager.SharedInstance.btnRect[52].y,475,150),"",WitchText1_LBL);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[54].x, LeanTweenManager.SharedInstance.btnRect[54].y,440,110),"",WitchText2_LBL);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[56].x, LeanTweenManager.SharedInstance.btnRect[56].y,410,105),"",WitchText3_LBL);
			}
			else {

				for(int cellcount=0;cellcount<25;cellcount++) {
					if(cellcount!=0 && cellcount%5==0) {
						y1+=128;
						x1=166;
					}
					GUI.DrawTexture(new Rect(x1,y1,120,120),EmptyTexture[cellcount]);
					x1+=142;
				}

				// waitTime grows by a fixed 0.01 on each pass rather than by elapsed time.
				// LoadingSpritePlay then turns it into the frame index that is checked against 19
				// below.
				if (PlayAnimation) {
					waitTime+= 0.01f;
					LoadingSpritePlay();
				}

				// Moves the reveal sprite to the next portrait once for each time the animation
				// reaches frame 19. revealStepped makes the advance happen on the first pass that
				// sees frame 19. It resets only after index leaves 19, so repeated passes on that
				// frame do not skip cells.
				if (revealedCount < 25) {
					if (index == 19) {
						if (!revealStepped) {
							revealedCount++;
							if (revealedCount < 25) {
								// The sprite steps 143px to the right, and on every fifth cell it
								// moves down 130px and returns to x=142. The step is skipped at
								// revealedCount == 25 so the rectangle stays on the last cell.
								DisplayCordSprite = new Rect (DisplayCordSprite.x + 143, DisplayCordSprite.y, 170, 170);
							}
							
							if (revealedCount % 5 == 0) {
								DisplayCordSprite.y+=130;
								DisplayCordSprite.x=142; 
							}
						}
						revealStepped = true;
					} else {
						revealStepped = false;
					}
				}


				
				// Scales the 1024x768 layout coordinates to the actual screen size. A 2048x1536
				// screen, for example, gets a scale of (2,2,1).
				GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,
				                            new Vector3 ((float)Screen.width / 1024, (float)Screen.height / 768, 1));
				
				// Rects inside the group are relative to DisplayCordSprite's corner and are
				// clipped to its 170x170 area. This clipping lets the offset sprite sheet below
				// show only one frame.
				GUI.BeginGroup (DisplayCordSprite);

				// The check keeps EmptyTexture[revealedCount] within the 25-entry array.
				if (revealedCount < 25) {
					GUI.DrawTexture (new Rect (0, 0, 140, 140), EmptyTexture[revealedCount] = null);
					//Draw animation in the gap
					GUI.DrawTexture (new Rect (offset.x, offset.y, width, height), spriteTexture);
				}
				GUI.EndGroup ();

				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[10].x, LeanTweenManager.SharedInstance.btnRect[10].y,714,67),"",FindAllFriends_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				windowNos=5;
				loopOnce=false;
				firstPlay=false;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				// Forward from screen 6 does not set windowNos, loopOnce or firstPlay here. The
				// move on is left entirely to SCENE7.
				LeanTweenManager.SharedInstance.SCENE7();
				Resources.UnloadUnusedAssets();
			}
			break;
		// No case handles the value 7, so windowNos 7 falls to default and draws nothing.
		case 8:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("SEVENTHSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[11].x, LeanTweenManager.SharedInstance.btnRect[11].y,714,67),"",FindAllFriends_LBL);
				// While firstPlay is false, these objects are activated and the script is enabled
				// again on every pass. GameObject.Find("DummyPlayer") only finds active objects,
				// so it relies on the object being active.
				LeanTweenManager.DummyPlayer.SetActive(true);
				LeanTweenManager.idleObj.SetActive(true);
				GameObject.Find("DummyPlayer").GetComponent<DummyPlayerScript>().enabled = true;
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[12].x, LeanTweenManager.SharedInstance.btnRect[12].y,864,128),"",FeedThemToUnlock_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				print ("Cross1");
				// Screen 8 hides its scene objects before going to the menu. The other screens
				// only change state.
				CloseScene8();
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				// Back from screen 8 goes through SCENE7 instead of setting windowNos, so it
				// mirrors the forward button on screen 6.
				LeanTweenManager.SharedInstance.SCENE7();
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				windowNos=10;
				loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
			
		case 10:
			// Irons2 is created inside the loopOnce guard, so one instance is made per entry into
			// screen 10. Coming back to screen 10 from screen 11 creates another one. Screen 10
			// draws no back or forward button.
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("NINETHSCENE");  	Instantiate ( Irons2 ,  new Vector3 ( 1.1f , 0.5f , 3.0f ) ,  Quaternion.identity);loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[13].x, LeanTweenManager.SharedInstance.btnRect[13].y,864,128),"",FeedThemToUnlock_LBL);
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[16].x, LeanTweenManager.SharedInstance.btnRect[16].y,846,128),"",DodgeAllObstacles_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			break;
		// Screen 15 also draws only the cross button, so this method offers no way onward from it.
		case 15:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("FOURTEENTHSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[17].x, LeanTweenManager.SharedInstance.btnRect[17].y,846,128),"",DodgeAllObstacles_LBL);
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[47].x, LeanTweenManager.SharedInstance.btnRect[47].y,788,190),"",MushroomHelp_LBL);
			}

			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}

			break;
		case 11:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("TENTHSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[48].x, LeanTweenManager.SharedInstance.btnRect[48].y,788,190),"",MushroomHelp_LBL);
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[18].x, LeanTweenManager.SharedInstance.btnRect[18].y,324,67),"",IfYouDie_LBL);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[20].x, LeanTweenManager.SharedInstance.btnRect[20].y,527,67),"",YouWillLose_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				windowNos=10;loopOnce=false;
				firstPlay=false;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				windowNos=13;loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
		case 13:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("TWELTHSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[19].x, LeanTweenManager.SharedInstance.btnRect[19].y,324,67),"",IfYouDie_LBL);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[21].x, LeanTweenManager.SharedInstance.btnRect[21].y,527,67),"",YouWillLose_LBL);
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[22].x, LeanTweenManager.SharedInstance.btnRect[22].y,323,85),"",Unless_LBL);
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[58].x,LeanTweenManager.SharedInstance.btnRect[58].y,100,80),"",IntroBackL_BTN)) {
				windowNos=11;loopOnce=false;
				firstPlay=false;
			}
			if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[59].x,LeanTweenManager.SharedInstance.btnRect[59].y,100,80),"",IntroBackR_BTN)) {
				windowNos=14;
				loopOnce=false;
				firstPlay=false;
				Resources.UnloadUnusedAssets();
			}
			break;
		case 14:
			if(!loopOnce) { LeanTweenManager.SharedInstance.LeanTweens ("THIRTEENTHSCENE");  	loopOnce=true;}
			if(!firstPlay) {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[23].x, LeanTweenManager.SharedInstance.btnRect[23].y,323,85),"",Unless_LBL);
			}
			else {
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[26].x, LeanTweenManager.SharedInstance.btnRect[26].y,1024,768),Intro_Frame2);
				// Shifts the result labels and the two buttons 45px down. Their btnRect positions
				// are relative to this group until EndGroup.
				GUI.BeginGroup(new Rect (0,45,1024,768));
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[32].x, LeanTweenManager.SharedInstance.btnRect[32].y,413,67),"",You_Find_The_LBL);
				GUI.Label(new Rect(LeanTweenManager.SharedInstance.btnRect[33].x, LeanTweenManager.SharedInstance.btnRect[33].y,1024,249),"",HeartTxt_LBL);
				
				// Replay restores everything the run changed before going back to screen 1: the
				// portrait textures, sprite timing and offset, the reveal rectangle and revealedCount,
				// and the scene objects. Any missed item would carry over into the second run.
				if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[30].x,LeanTweenManager.SharedInstance.btnRect[30].y,224,92),"",Reply_BTN)) {
					Resources.UnloadUnusedAssets();
					// Done before resetting the reveal so the portrait textures used by the grid
					// are back in place for the new run.
					LoadAnimalPics();
					windowNos=1;
					isWitchON = false;
					waitTime=inertiaDuration_Flappy_Bird;offset.x=0;offset.y=0;
					// Replay restarts the reveal from (142,30); each new row also starts at x=142.
					DisplayCordSprite.x=142;DisplayCordSprite.y=30;
					revealedCount=0;
					LeanTweenManager.DummyPlayer.SetActive(true);
					LeanTweenManager.idleObj.SetActive(false);
					GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled = false;
					GameObject.Find("HeartGUI").GetComponent<Frog1IdealCutSceneScript>().enabled = false;
					GameObject.Find("HeartGUI").GetComponent<Frog1CutSceneScript>().enabled = false;
					// Switching gameState to INTRO_STATE with windowNos 1 and loopOnce cleared
					// restarts the tour at its first tween.
					loopOnce = false;firstPlay=false;gameState=Gamestates.INTRO_STATE;
				}
				if(GUI.Button(new Rect(LeanTweenManager.SharedInstance.btnRect[31].x,LeanTweenManager.SharedInstance.btnRect[31].y,224,92),"",Menu_BTN)) {
					// Leaving from the result screen also clears iskilled; the other screens' menu
					// buttons do not.
					iskilled = false;
					loopOnceMenu=false;
					Resources.UnloadUnusedAssets();
					gameState=Gamestates.MAIN_MENU_STATE;
				}
				
				// Must stay paired with BeginGroup above. It runs even on the pass where a button
				// was pressed, which keeps the GUI group stack balanced.
				GUI.EndGroup();
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),Intro_Frame3);
			if(GUI.Button(new Rect(900,0,128,93),"",Cross_BTN)) {
				iskilled = false;
				loopOnceMenu=false;
				Resources.UnloadUnusedAssets();
				gameState=Gamestates.MAIN_MENU_STATE;
			}
			break;
		// Any windowNos without a case, such as 7, 9 or 12, draws nothing and offers no button for
		// that pass.
		default:
			break;
		}
	}

	/// <summary>
	/// Called from the cross button on screen 8. It first cancels every pending Invoke on the
	/// LeanTweenManager found on the object named "LeanTween", then turns off the renderers and the
	/// SpritePlay script. GameObject.Find returns null for a missing or inactive object, so the
	/// next GetComponent call throws and every object after it stays visible.
	/// </summary>
	void CloseScene8() {
		GameObject.Find("LeanTween").GetComponent<LeanTweenManager>().CancelInvoke();
		GameObject.Find("RabbitGUI").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("RabbitGUI").GetComponent<SpritePlay>().enabled= false;
		GameObject.Find("BlueTile").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("CarrotGUI1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("CarrotGUI2").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("CarrotGUI3").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("CarrotGUI4").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("CarrotGUI5").GetComponent<MeshRenderer>().enabled = false;
	}

	/// <summary>
	/// Static, so waitTime and index are shared, class-level state. With waitTime at 0.001, the
	/// next LoadingSpritePlay gives frame 0 unless framePerSeconds is at least 1000.
	/// </summary>
	public static void resetValue() {
		waitTime=0.001f;
		index=0;
	}

	/// <summary>
	/// Maps elapsed waitTime to a sprite-sheet frame, wrapping first by the sheet's cell count and
	/// then by totalcell. For example, with framePerSeconds 10, waitTime 1.25, and rowCount and
	/// colCount both 5, the index is 12 % 25 = 12.
	/// </summary>
	void LoadingSpritePlay() {
		index=(int)(waitTime*framePerSeconds)%(rowCount*colCount);
		index%=totalcell;
		// Offsets are negative so the whole sheet shifts left and up inside the clipping group.
		// Index 12 with 5 columns is column 2, row 2, giving an offset of (-2*size.x, -2*size.y).
		offset.x=index%colCount*-size.x;
		offset.y=index/colCount*-size.y;
	}
}
