/*
 * Animates a frog character by swapping textures. Awake loads 156 textures into a shared static
 * list. Once per frame, Update runs the case chosen by the static Animation_State. Each case sets
 * which child MeshRenderers are visible, sets the object's height, and advances a static float
 * cursor by Time.deltaTime times a rate; the truncated cursor indexes the list, so each state
 * plays a fixed window of indices. When a cursor passes the end of its window it is reset, and the
 * case usually plays child 0's sound and switches Animation_State, with jumps and bursts going
 * back to idle and deaths going on to the soul state, after which GameOverdelay picks the next
 * GameControl state.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerAnimation : MonoBehaviour {
	/// <summary>
	/// Animation_State holds one of these states, and Update drives one case per frame. Each case
	/// sets which child MeshRenderers are visible and advances that state's own float frame cursor.
	/// </summary>
	public enum Game_States{ Idle_State, RightJump_State,LeftJump_State,Die_State_Burn,Die_State_Flat,TapBird_State,Soul_State,RightJumpBubble_State,LeftJumpBubble_State,Bubble_Idle_State,Bubble_Burst_State,Lick_State,UIJump_State,Resurrect_State};
	/// <summary>
	/// Integer frame index for each state, recomputed every frame by truncating its cursor and
	/// zeroed when that loop ends; counter1 to counter4 belong to the four idle sub-loops.
	/// </summary>
	static public int counter2,counter3,counter4,counter5,counter6,counter1,counter7,counter8,counter9,counter10,counter11,counter12,counter14,counter15;
	/// <summary>
	/// Selects which idle sub-loop runs, 1 to 4; each sub-loop rerolls it with Random.Range(1, 5),
	/// whose integer upper bound is exclusive.
	/// </summary>
	static public int no = 1;
    /// <summary>
    /// Starts at 110 so the first Bubble_Idle frame takes the forward branch of the ping-pong.
    /// </summary>
    static public int counter13=110;
	/// <summary>
	/// Each roundoff field except roundoff12 is a float cursor that starts at the first texture
	/// index of its state, and its loop resets it to that same value; roundoff to roundoff3 serve
	/// the idle sub-loops. Because they are static and shared by every instance, a state left
	/// midway resumes where its cursor stopped.
	/// </summary>
	static public float roundoff = 1f;
	static public float roundoff1 = 33f;
	static public float roundoff2 = 30f;
    static public float roundoff3 = 4f;
    static public float roundoff4 = 14f;
    static public float roundoff5 = 38f;
    static public float roundoff6 = 67f;
    static public float roundoff7 = 53f; 
    static public float roundoff8 = 80f; 
    static public float roundoff9 = 94f;
    static public float roundoff10 = 115f;
    static public float roundoff11 = 86f;
    /// <summary>
    /// Bubble_Idle ping-pong cursor: it climbs from 109, is set to 114 when the direction turns,
    /// and is put back at 109 when it falls below 110.
    /// </summary>
    static public float roundoff12 = 109f;
    static public float roundoff13 = 130f;
    static public float roundoff14 = 142f;
    /// <summary>
    /// While true, the idle sub-loops stop advancing and child 0 keeps whatever texture it last
    /// received.
    /// </summary>
    static public bool idle_disable=false;
	/// <summary>
	/// Set after GameOverdelay runs at the end of a soul loop, so a repeating soul loop does not
	/// call it again; only the Idle case clears it.
	/// </summary>
	static public bool onlyOnce=false;
	static public bool onlyOnce1=false;
	/// <summary>
	/// Direction of the Bubble_Idle ping-pong: false counts up, true counts down.
	/// </summary>
	static public bool reverseState=false;
	/// <summary>
	/// Index k holds the texture loaded as Animation(k+1), so the cursors' start values are
	/// zero-based indices into this list.
	/// </summary>
	static public List<Texture2D> Frog_Animation_List = new List<Texture2D>();
	static public Texture2D jelly_images;
	/// <summary>
	/// Height written into transform.position each frame, keeping x and z: 1 in the jump states, 0
	/// in most others.
	/// </summary>
	private float y;
	static public Game_States Animation_State;
	// Use this for initialization
	void Awake () {
		// Loads Animation1 through Animation156 into indices 0 to 155; the highest window used,
		// UIJump's 142 to 155, ends on the last entry. Each Awake appends to the static list, and
		// the cursors only reach the first 156 entries.
		for (int i = 1; i < 157; i++) {
			Frog_Animation_List.Add(Resources.Load ("Textures/Frog_Animation/Animation"+i) as Texture2D);
		}
	}
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		// Only one case runs per frame; a case that ends its loop sets Animation_State, and the
		// new case starts on the next Update.
		switch (Animation_State) {
		case Game_States.Idle_State :
				// Clearing onlyOnce here lets the next soul loop call GameOverdelay again.
				onlyOnce=false;
				y = 0.0f;
				transform.position = new Vector3 (transform.position.x, y,transform.position.z);
				transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
				// Child 9's MuscularZombieWalk is switched off in every state except
				// Resurrect_State, which alone enables it.
				transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = true;
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			
			// The four idle sub-loops are tested in the order 2, 4, 1, 3, so when sub-loop 2
			// rerolls no, the chosen sub-loop starts later in the same frame. Sub-loop 2 runs the
			// cursor from 1 at 3 per second, showing frames 1 and 2; when it reaches 3 it resets
			// to 1 and rerolls.
			if (!idle_disable &&no==2) {
                roundoff+= Time.deltaTime*3f;
				counter2=(int)roundoff;
				if(counter2<3){
					transform.GetChild(0).renderer.material.mainTexture = Frog_Animation_List[counter2];
				}else{				
					if(roundoff>3){
						no = Random.Range (1, 5);
						roundoff=1;
						counter2=0;
					}
				}
			}
			// Sub-loop 4 runs the cursor from 4 at 15 per second, showing frames 4 to 12 in about
			// 0.6 s, then resets to 4 and rerolls.
			if (!idle_disable &&no==4) {
                    roundoff3+= Time.deltaTime*15f;
					counter4 = (int)roundoff3;
					if (counter4<13) {
						transform.GetChild (0).renderer.material.mainTexture = Frog_Animation_List [counter4];
					}else{
					if (roundoff3 > 13) {
						no = Random.Range (1, 5);
						roundoff3=4;
						counter4 = 0;
					}
				}
				     
			}
			 // Sub-loop 1 shows frames 30 and 31 at 3 per second; once counter1 reaches 32 the
			 // cursor is already past 31, so the reset fires on that frame.
			 if (!idle_disable && no == 1) {
                roundoff2+= Time.deltaTime*3f;
           		counter1 = (int)roundoff2;
					if (counter1<32) {
						transform.GetChild (0).renderer.material.mainTexture = Frog_Animation_List [counter1];
					}else {
					
					if (roundoff2 > 31) {
						no = Random.Range (1, 5);
						roundoff2 = 30;
						counter1 = 0;
					}
				}
				     
			}
			 // Sub-loop 3 shows frames 33 to 36 at 3 per second, about 1.3 s, then resets to 33
			 // and rerolls.
			 if (!idle_disable && no==3) {
                roundoff1+= Time.deltaTime*3f;
				counter3 = (int)roundoff1;
					if (counter3<37) {
						transform.GetChild (0).renderer.material.mainTexture = Frog_Animation_List [counter3];
					}else{
				     if (roundoff1 > 37) {
						no = Random.Range (1, 5);
					    roundoff1 = 33;
						counter3 = 0;
					}
				}
			}
			break;
		// Lifts the object to y = 1 and plays frames 38 to 51 on child 1 at 30 per second, then
		// hides child 1 and returns to Idle.
		case Game_States.RightJump_State :
			y = 1.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = true;
			roundoff5+=Time.deltaTime*30f;
			counter5 = (int)roundoff5;
			if (counter5 < 52) {
				// Child 0 is hidden only while the window is playing, and the Idle case shows it
				// again after the switch.
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (1).renderer.material.mainTexture = Frog_Animation_List [counter5];
			}else if(counter5>52){
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				roundoff5=38;
				counter5=0;
                // The sound plays only while sound is on, the idle sub-loop is 1 and the game is in
                // play.
                if (!GameControl.isSoundOFF && no == 1) {
					if(GameControl.gameState==GameControl.Gamestates.INGAME_STATE){
				   		transform.GetChild(0).audio.Play();
				      }
				   }
					Animation_State = Game_States.Idle_State;
				}
			break;
		// Same flow as RightJump with frames 14 to 28 and a reset to 14; this case also hides
		// child 5, which RightJump leaves as it is.
		case Game_States.LeftJump_State :
			y = 1.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = true;
            roundoff4 += Time.deltaTime*30f;
			counter6 = (int)roundoff4;
			if (counter6 < 29) {
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (1).renderer.material.mainTexture = Frog_Animation_List [counter6];
			}else if(counter6>29){
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				roundoff4=14;
				counter6=0;
                if (!GameControl.isSoundOFF && no == 1) {
					if(GameControl.gameState==GameControl.Gamestates.INGAME_STATE){
				   		transform.GetChild(0).audio.Play();
				      }
				   }
					Animation_State = Game_States.Idle_State;
				}
			break;
		// Plays frames 53 to 65 on child 1 at 10 per second, setting
		// GameControl.SharedInstance.iskilled on every frame of the window, then moves to
		// Soul_State.
		case Game_States.Die_State_Burn :
			y = 0.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false; 
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = true;
            roundoff7 += Time.deltaTime*10f;
			counter8 = (int)roundoff7;
			if (counter8 < 66) {
                GameControl.SharedInstance.iskilled = true;
				transform.GetChild (0).GetComponent<MeshRenderer>().enabled = false;
				transform.GetChild (1).renderer.material.mainTexture = Frog_Animation_List [counter8];
			}else if(counter8>66){
				roundoff7=53;
				counter8=0;
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				Animation_State=Game_States.Soul_State;
			}
			break;
		// Shows both child 4 and child 5 but animates only child 4, frames 67 to 77 at 5 per
		// second, then hides both and moves to Soul_State.
		case Game_States.Die_State_Flat:
				y = 0.0f;
				transform.position = new Vector3 (transform.position.x, y,transform.position.z);
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = true;
				transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = true;
				transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
                transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled = false;
                roundoff6 += Time.deltaTime * 5f;
				counter7 = (int)roundoff6;
				if (counter7 < 78) {
                    GameControl.SharedInstance.iskilled = true;
				    transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
    				transform.GetChild (4).renderer.material.mainTexture = Frog_Animation_List [counter7];
				} else if (counter7 > 78) {
					roundoff6 = 67;
					counter7 = 0;
					transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
					transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false;
					Animation_State = Game_States.Soul_State;
				}
				break;
		// Hides every child renderer and leaves the position, cursors and Animation_State
		// untouched, so the object stays invisible until Animation_State is changed.
		case Game_States.TapBird_State :
			transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			break;
		// Plays frames 80 to 83 on child 6 at 1.5 per second, the slowest rate here: from 80 the
		// cursor passes 84 after about 3.3 s.
		case Game_States.Soul_State:
			y = 0.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = true;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
            roundoff8 += Time.deltaTime * 1.5f;
			counter9 = (int)roundoff8;
			if (counter9 < 84) {
				transform.GetChild (6).renderer.material.mainTexture = Frog_Animation_List [counter9];
			}else if(counter9>84){
				roundoff8 = 80;
				counter9=0;
			    // GameOverdelay runs only outside a cut scene, while the pause-button flag is off,
			    // and at most once between visits to Idle.
			    if(!DummyObstacleScript.isCutScene && !onlyOnce && !GameControl.SharedInstance.IsPauseButton){
					GameOverdelay();
					onlyOnce=true;
				}
				transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = false;
				if(!GameControl.isSoundOFF){
					transform.GetChild(0).audio.Play();
				}
				// The dummy player is deactivated at every soul loop end, whichever branch
				// follows.
				LeanTweenManager.DummyPlayer.SetActive(false);
				// The state goes back to Idle only when iskilled is false. Both death cases set it
				// true, so after a death the soul loop restarts, replaying its sound each time,
				// until iskilled is cleared.
				if(!GameControl.SharedInstance.iskilled){
					    Animation_State = Game_States.Idle_State;
					    DummyObstacleScript.isCutScene = false;
				}
			}
			break;
		// Plays frames 130 to 139 on child 0 at 20 per second, then returns to Bubble_Idle if
		// GameControl.SharedInstance.BubbleState is set and to Idle otherwise.
		case Game_States.Lick_State:
			y = 0.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = true;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
            roundoff13 += Time.deltaTime * 20f;
			counter14 = (int)roundoff13;
			if (counter14 < 140) {
				transform.GetChild (0).renderer.material.mainTexture = Frog_Animation_List [counter14];
			}else if(counter14>140){
				roundoff13=130;
				counter14=0;
                if (!GameControl.isSoundOFF && no == 1) {
					if(GameControl.gameState==GameControl.Gamestates.INGAME_STATE){
				   		transform.GetChild(0).audio.Play();
				      }
				   }
				if(!GameControl.SharedInstance.BubbleState){
						Animation_State = Game_States.Idle_State;
				}else{
						Animation_State = Game_States.Bubble_Idle_State;
				}
			}
			break;
		// Bubble form of the left jump: frames 94 to 108 on child 1 at 30 per second, ending in
		// Bubble_Idle instead of Idle.
		case Game_States.LeftJumpBubble_State :
			y = 1.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = true;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			roundoff9 += Time.deltaTime*30f;
			counter10 = (int)roundoff9;
			if (counter10 < 109) {
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (1).renderer.material.mainTexture = Frog_Animation_List [counter10];
			}else if(counter10>109){
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				roundoff9=94;
				counter10=0;
                if (!GameControl.isSoundOFF && no == 1) {
					if(GameControl.gameState==GameControl.Gamestates.INGAME_STATE){
				   		transform.GetChild(0).audio.Play();
				      }
				   }
					Animation_State = Game_States.Bubble_Idle_State;
				}
			break;
		// Bubble form of the right jump: frames 115 to 128 at 30 per second, resetting to 115 and
		// ending in Bubble_Idle.
		case Game_States.RightJumpBubble_State :
			y = 1.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = true;
			roundoff10+=Time.deltaTime*30f;
			counter11 = (int)roundoff10;
			if (counter11 < 129) {
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (1).renderer.material.mainTexture = Frog_Animation_List [counter11];
			}else if(counter11>129){
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				roundoff10=115;
				counter11=0;
                if (!GameControl.isSoundOFF && no == 1) {
					if(GameControl.gameState==GameControl.Gamestates.INGAME_STATE){
				   		transform.GetChild(0).audio.Play();
				      }
				   }
					Animation_State = Game_States.Bubble_Idle_State;
				}
			break;
		// Shows child 8 over child 0 with frames 86 to 92 at 15 per second, then hides it and
		// returns to Idle.
		case Game_States.Bubble_Burst_State :
			y = 0.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = true;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = true;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			roundoff11 += Time.deltaTime*15f;
			counter12 = (int)roundoff11;
			if (counter12 < 93) {
				transform.GetChild (8).renderer.material.mainTexture = Frog_Animation_List [counter12];
			}else if(counter12>93){
				transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
				roundoff11=86;
				counter12=0;
                if (!GameControl.isSoundOFF && no == 1) {
					if(GameControl.gameState==GameControl.Gamestates.INGAME_STATE){
				   		transform.GetChild(0).audio.Play();
				      }
				   }
				Animation_State = Game_States.Idle_State;
			}
			// BubbleState is cleared on every frame of this case, not only at the end, so from the
			// first burst frame a Lick ends in Idle unless BubbleState is set again.
			GameControl.SharedInstance.BubbleState=false;
			break;
		// Child 0 keeps idling through the same sub-loops as Idle while child 7 ping-pongs over
		// frames 109 to 113 at 4 per second.
		case Game_States.Bubble_Idle_State:
			y = 0.0f;
			transform.position = new Vector3 (transform.position.x, y,transform.position.z);
			transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = true;
			transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = true;
			transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
			transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
			// Forward leg: the cursor climbs while counter13 is at most 112; the step that lifts
			// it to 113 still shows frame 113, and the next frame takes the else branch.
			if (counter13 <= 112 && !reverseState) {
				roundoff12+=Time.deltaTime*4f;
				counter13 = (int)roundoff12;
				reverseState = false;
				transform.GetChild(7).renderer.material.mainTexture = Frog_Animation_List[counter13];
			}else{	
					// On turning, the cursor jumps to 114, so the first downward step (for example
					// 114 - 4 × 0.0167 ≈ 113.93 at 60 fps) shows frame 113 again.
					if(!reverseState){
						roundoff12=114f;
					}
					reverseState=true;
				}	
			// Runs in the same frame as the turn, so the downward leg starts without a frame that
			// draws nothing.
			if (reverseState) {
				roundoff12-=Time.deltaTime*4f;
				counter13 = (int)roundoff12;
				transform.GetChild (7).renderer.material.mainTexture = Frog_Animation_List [counter13];
				}
			// Once the falling cursor truncates to 109, which has just been shown, the cursor is
			// set to 109 and the direction flips. Each leg covers about 5 units, roughly 1.25 s at
			// 4 per second.
			if(counter13<110 && reverseState){
				roundoff12=109;
				reverseState=false;
			}
			// The same four idle sub-loops as in the Idle case, sharing its cursors and no, so a
			// switch between Idle and Bubble_Idle carries on with the same sub-loop.
			if (!idle_disable &&no==2) {
                roundoff+= Time.deltaTime*3f;
				counter2=(int)roundoff;
				if(counter2<3){
					transform.GetChild(0).renderer.material.mainTexture = Frog_Animation_List[counter2];
				}else{				
					if(roundoff>3){
						no = Random.Range (1, 5);
						roundoff=1;
						counter2=0;
					}
				}
			}
			if (!idle_disable &&no==4) {
               roundoff3+= Time.deltaTime*15f;
				counter4 = (int)roundoff3;
				if (counter4<13) {
					transform.GetChild (0).renderer.material.mainTexture = Frog_Animation_List [counter4];
				}else{
					if (roundoff3 > 13) {
						no = Random.Range (1, 5);
						roundoff3=4;
						counter4 = 0;
					}
				}
				     
			}
			if (!idle_disable && no == 1) {
                roundoff2+= Time.deltaTime*3f;
				counter1 = (int)roundoff2;
				if (counter1<32) {
					transform.GetChild (0).renderer.material.mainTexture = Frog_Animation_List [counter1];
				}else {
					
					if (roundoff2 > 32) {
						no = Random.Range (1, 5);
						roundoff2 = 30;
						counter1 = 0;
					}
				}
				     
			}
			 if (!idle_disable && no==3) {
                roundoff1+= Time.deltaTime*3f;
				counter3 = (int)roundoff1;
				if (counter3<37) {
					transform.GetChild (0).renderer.material.mainTexture = Frog_Animation_List [counter3];
				}else{
					if (roundoff1 > 37) {
						no = Random.Range (1, 5);
						roundoff1 = 33;
						counter3 = 0;
					}
				}
			}
			break;
		// Plays frames 142 to 155 on child 1 at 12 per second without setting the height, then
		// returns to Idle; 155 is the last list index, so counter15 < 156 keeps the lookup in
		// range.
		case Game_States.UIJump_State :
            transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
            transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
            transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
            transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
            transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
            transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = true;
            roundoff14+=Time.deltaTime*12f;
            counter15 = (int)roundoff14;
			if (counter15 < 156) {
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (1).renderer.material.mainTexture = Frog_Animation_List [counter15];
			}else if(counter15>156){
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				roundoff14=142;
				counter15=0;
                if (!GameControl.isSoundOFF && no == 1) {
					if(GameControl.gameState==GameControl.Gamestates.INGAME_STATE){
				   		transform.GetChild(0).audio.Play();
				      }
				   }
					Animation_State = Game_States.Idle_State;
				}
			break;
		// Hides the frog's renderers and enables child 9 together with its MuscularZombieWalk,
		// then waits for the static MuscularZombieWalk.index to reach 26.
		case Game_States.Resurrect_State:
				y=0.0f;
				transform.position = new Vector3 (transform.position.x, y,transform.position.z);
				transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (4).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (6).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (8).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (7).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (5).GetComponent<MeshRenderer> ().enabled = false;
				transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = true;
				transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=true;
				// When the index reaches 26, this hides child 9, returns to Idle with no set to 4
				// so idling begins with the short sub-loop, and zeroes the index so the next
				// resurrect waits again.
				if (MuscularZombieWalk.index>=26) {
					transform.GetChild (9).GetComponent<MeshRenderer> ().enabled = false;
					transform.GetChild (9).GetComponent<MuscularZombieWalk>().enabled=false;
					Animation_State = Game_States.Idle_State;
					no=4;
					MuscularZombieWalk.index=0;
				}
				break;
		}
	}
	/// <summary>
	/// Picks the screen that follows a soul loop. With diamonds generated, it moves to REDEEM_STATE
	/// only when DiamondCounter is above zero, and otherwise leaves gameState unchanged. Without
	/// them, isredeem leads to PRE_PURCHASE_STATE; failing that, the game-over sound plays unless
	/// sound is off and gameState becomes GAMEOVER_STATE. loopOnceScreen is cleared only on the
	/// redeem and pre-purchase paths.
	/// </summary>
	void GameOverdelay(){
		if(GameControl.isdiamondgenerate){
			if(DiamondScript.DiamondCounter>0){
				GameControl.loopOnceScreen=false;
				GameControl.gameState =GameControl.Gamestates.REDEEM_STATE;
				
			}
		}else{
			 if(GameControl.SharedInstance.isredeem){
				GameControl.loopOnceScreen=false;
				GameControl.gameState =GameControl.Gamestates.PRE_PURCHASE_STATE;
			}else{
				if(!GameControl.isSoundOFF){
					GameControl.SharedInstance.GameOverSound.GetComponent<AudioSource>().Play();
				}
				GameControl.gameState =GameControl.Gamestates.GAMEOVER_STATE;
			}
		}
	}
	void OnGUI(){

	}
}
