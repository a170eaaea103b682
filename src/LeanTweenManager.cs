/*
 * Drives the animated GUI sequence: Start loads effect prefabs and caches scene objects, and
 * LeanTweens(state) rebuilds a table of 60 LTRect slots and schedules LeanTween.move calls for the
 * named state. Each move has a delay and an ease, and some moves have completion callbacks. Those
 * callbacks write static flags on GameControl (firstPlay, windowNos, loopOnce, isWitchON) or
 * toggle components. SCENE7 starts a chain of Invoke steps (delayAnimation, Food1 to Food4,
 * backToNormal) that switches jump and animation states, hides carrot sprites and spawns collect
 * effects at positions stored in x1 and z1.
 */
using UnityEngine;
public class LeanTweenManager : MonoBehaviour
{	
	/// <summary>
	/// x1 and z1 are written by each Food step and by backToNormal, and read 0.4 s later by
	/// commonAnimationBurst as the X and Z of the spawned effects.
	/// </summary>
	[HideInInspector]
	public float x1;
	[HideInInspector]
	public float z1;
	 /// <summary>
	 /// Rectangle slots indexed by fixed numbers. Most on-screen elements use a pair of slots: one
	 /// starts off-screen and slides in, and the other starts at that target and slides out in a
	 /// later state.
	 /// </summary>
	 public LTRect[] btnRect;
	/// <summary>
	/// Prefabs loaded from Resources in Start. They are null until Start has run, and Instantiate
	/// in backToNormal and commonAnimationBurst depends on them.
	/// </summary>
	GameObject CharacterPoof;
	GameObject Collected1;
	GameObject Collected2;
	/// <summary>
	/// Static so that the callbacks and other scripts can reach these objects without a reference
	/// to this component. Only Start assigns them.
	/// </summary>
	public static GameObject heartObj;
	public static GameObject idleObj;
	public static GameObject DummyPlayer;
	/// <summary>
	/// Backing field for SharedInstance. It is filled lazily on first access or explicitly through
	/// the setter.
	/// </summary>
	private static LeanTweenManager _instance;
	
	public static LeanTweenManager SharedInstance
	{
		// Falls back to a scene search only while the cached value is null. If no LeanTweenManager
		// exists in the scene, the getter returns null.
		get
		{
			if(_instance == null)
			{
				_instance= (LeanTweenManager) FindObjectOfType(typeof(LeanTweenManager));
				
			}
			return _instance;
			
		}
		set
		{
			_instance = value;
		}
	}
	void Start()
	{
		CharacterPoof =  Resources.Load("Prefabs/CharacterPoof") as GameObject;
		Collected1 =  Resources.Load("Prefabs/Collected1") as GameObject;
		Collected2 =  Resources.Load("Prefabs/Collected2") as GameObject;
		heartObj = GameObject.Find("HeartGUI");
		// Takes the first child of DummyPlayer as the idle object and hides it right away.
		idleObj =	GameObject.Find("DummyPlayer").transform.GetChild(0).gameObject;
		idleObj.SetActive(false);
		DummyPlayer = GameObject.Find("DummyPlayer");

	}

	/// <summary>
	/// Each call allocates a fresh array of new LTRect objects reset to their start positions.
	/// Tweens started by an earlier call keep driving the old objects, which are no longer in
	/// btnRect.
	/// </summary>
	public void LeanTweens(string currentState)
	{
		 // Slot 50 is never assigned below and stays null. Every other index from 0 to 59 gets a
		 // rectangle.
		 btnRect = new LTRect[60];
		// Arguments are x, y, width and height. For example, slot 0 starts at x 1500 and
		// FIRSTSCENE slides it to (325, 170), which is exactly where slot 2 starts, so slot 2 can
		// slide the same element out in SECONDSCENE.
		btnRect[0] = new LTRect( 1500f, 170f, 377f, 67f);
		btnRect[1] = new LTRect( -1500f, 500f, 592f, 128f);	
		btnRect[2] = new LTRect( 325f, 170f, 377f, 67f);	
		btnRect[3] = new LTRect( 225f, 500f, 592f, 128f);	
		btnRect[4] = new LTRect( 1500f, 195f, 756f, 129f);	
		btnRect[5] = new LTRect( 140f, 195f, 756f, 129f);		
		btnRect[6] = new LTRect( 1200f, 450f, 837f, 128f);	
		btnRect[7] = new LTRect( 100f, 450f, 837f, 128f);	
		btnRect[8] = new LTRect( 450f, 800f, 482f, 88f);
		btnRect[9] = new LTRect( 450f, 320f, 482f, 88f);	
		btnRect[24] = new LTRect( 1100f, 100f, 548f, 540f);	
		btnRect[25] = new LTRect( 430f, 100f, 548f, 540f);	
		
		btnRect[10] = new LTRect( 1500f, 225f, 714f, 67f);	
		btnRect[11] = new LTRect( 160f, 225f, 714f, 67f);
		btnRect[12] = new LTRect( -1200f, 500f, 899f, 128f);
		btnRect[13] = new LTRect( 85f, 500f, 899f, 128f);
		btnRect[14] = new LTRect( 1000f, 135f, 690f, 220f);	
		btnRect[15] = new LTRect( 170f, 135f, 690f, 220f);	
		btnRect[16] = new LTRect( -1000f, 550f, 846f, 128f);
		btnRect[17] = new LTRect( 100f, 550f, 846f, 128f);	
		btnRect[47] = new LTRect( -1000f, 450f, 788f, 190f);	
		btnRect[48] = new LTRect( 120f, 450f, 788f, 190f);	
		btnRect[18] = new LTRect( 1000f, 200f, 324f, 67f);
		btnRect[19] = new LTRect( 355f, 200f, 324f, 67f);	
		btnRect[20] = new LTRect( -1000f, 470f, 527f, 67f);
		btnRect[21] = new LTRect( 250f, 470f, 527f, 67f);
		btnRect[22] = new LTRect( -1000f, 220f, 323f, 85f);
		btnRect[23] = new LTRect( 355f, 220f, 323f, 85f);	
		
		// Slots 26 to 29 are full 1024 by 768 panels. The ones at x 1000 start off-screen to the
		// right, and those at 0 start in place.
		btnRect[26] = new LTRect( 1000f, 0f, 1024f, 768f);
		btnRect[27] = new LTRect( 0f, 0f, 1024f, 768f);	
		btnRect[28] = new LTRect( 1000f, 0f, 1024f, 768f);
		btnRect[29] = new LTRect( 0f, 0f, 1024f, 768f);	
		btnRect[30] = new LTRect( -500f, 500f, 224f, 92f);
		btnRect[31] = new LTRect( 1000f, 500f, 224f, 92f);	
		btnRect[32] = new LTRect( 320f, -500f, 1024f, 249f);
		btnRect[33] = new LTRect( 0f, 1000f, 1024f, 249f);	
		btnRect[34] = new LTRect( 1000f, 100f, 408f, 416f);	
		btnRect[35] = new LTRect( 430f, -500f, 160f, 160f);	
		btnRect[36] = new LTRect( -500f, 120f, 256f, 128f);
		btnRect[37] = new LTRect( 1100f, 120f, 256f, 128f);	
		btnRect[38] = new LTRect( -500f, 300f, 256f, 128f);
		btnRect[39] = new LTRect( 1100f, 300f, 256f, 128f);	
		btnRect[40] = new LTRect( 400f, 1000f, 256f, 128f);
		// Slots 41, 42, 43 and 49 start one screen height above the view (y -1000) and are dropped
		// to (0, 0) by their states.
		btnRect[41] = new LTRect( 0f, -1000f, 1024f, 768f);
		btnRect[42] = new LTRect( 0f, -1000f, 1024f, 768f);
		btnRect[43] = new LTRect( 0f, -1000f, 1024f, 768f);
		btnRect[49] = new LTRect( 0f, -1000f, 1024f, 768f);
		btnRect[44] = new LTRect( 1100f, 0f, 112f, 128f);
		btnRect[45] = new LTRect( 1100f, 130f, 112f, 128f);
		btnRect[46] = new LTRect( -400f, 0f, 150f, 170f);
		btnRect[51] = new LTRect( 1000f, 150f, 475f, 150f);	
		btnRect[52] = new LTRect( 465f, 150f, 475f, 150f);	
		btnRect[53] = new LTRect( 1000f, 340f, 440f, 110f);	
		btnRect[54] = new LTRect( 465f, 340f, 440f, 110f);	
		btnRect[55] = new LTRect( 1000f, 490f, 410f, 105f);	
		btnRect[56] = new LTRect( 465f, 490f, 410f, 105f);
		btnRect[57] = new LTRect( -500f, 0f, 150f, 150f);
		btnRect[58] = new LTRect( -500f, 600f, 100f, 80f);
		btnRect[59] = new LTRect( 1100f, 600f, 100f, 80f);

	// States are matched as exact strings. "default" is an ordinary literal case, not C#'s default
	// label, and any unmatched string, including null, schedules nothing after the table rebuild.
	switch (currentState) 
	{
		case "default":
			break;
		// Tutorial states generally slide the previous text out, slide the next one in, and then
		// bring slots 58 and 59 in from the sides after a few seconds.
		case "FIRSTSCENE":
		// Depends on Start having set heartObj, and on HeartGUI carrying a Frog1CutSceneScript.
		heartObj.GetComponent<Frog1CutSceneScript>().enabled=true;
			LeanTween.move(btnRect[0], new Vector2(325f, 170f), 1f).setEase(LeanTweenType.easeInBack).setDelay(0.4f);
			LeanTween.move(btnRect[1], new Vector2(225f, 500f), 1f).setEase(LeanTweenType.easeOutBack).setDelay(2f); 
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			
			break;
			
			
		case "SECONDSCENE":
			LeanTween.move(btnRect[2], new Vector2(-800f, 170f), 2f).setEase(LeanTweenType.easeOutQuad).setDelay(0.4f);
			// Delay 1 s plus duration 1 s means FrogOff runs about 2 s after the call.
			LeanTween.move(btnRect[3], new Vector2(1100f, 500f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(1f).setOnComplete(FrogOff); 
			// Fires about 2.5 s in (delay 1.5 plus duration 1), which sets GameControl.firstPlay
			// to true.
			LeanTween.move(btnRect[27], new Vector2(-1000f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(1.5f).setOnComplete(nextScreen);	
			LeanTween.move(btnRect[4], new Vector2(140f, 195f), 1f).setEase(LeanTweenType.easeInBack).setDelay(2f);
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			
			break;	
			
		case "THIRDSCENE":
			// Here nextScreen fires about 1.4 s in, when slot 5 reaches x -1500.
			LeanTween.move(btnRect[5], new Vector2(-1500f, 195f), 1f).setEase(LeanTweenType.easeOutBack).setDelay(0.4f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[6], new Vector2(100f, 450f), 1f).setEase(LeanTweenType.easeOutBack).setDelay(1f); 
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			
			break;
			
			
		case "FOURTHSCENE":
			// Slot 26 slides its full-screen panel in at 0.8 s, while slot 27 leaves only at 6 s,
			// so both panels are in motion or on screen between those times.
			LeanTween.move(btnRect[7], new Vector2(1200f, 450f), 2f).setEase(LeanTweenType.easeOutBack).setDelay(0.4f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[34], new Vector2(50f, 100f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.8f);
			LeanTween.move(btnRect[26], new Vector2(0f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.8f);
			LeanTween.move(btnRect[27], new Vector2(-1000f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(6f); 			
			LeanTween.move(btnRect[8], new Vector2(450f, 320f), 1f).setEase(LeanTweenType.easeInBack).setDelay(2f);
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			
			break;	
			
		case "FIFTHSCENE":
			// Slots 51, 53 and 55 slide in 0.4 s apart (delays 0.8, 1.2, 1.6). SIXTHSCENE uses the
			// matching slots 52, 54 and 56 to send them out.
			LeanTween.move(btnRect[9], new Vector2(450f, -400f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[34], new Vector2(50f, 100f), 1f).setEase(LeanTweenType.easeInBack).setDelay(0.2f);
			LeanTween.move(btnRect[26], new Vector2(0f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.2f);
			LeanTween.move(btnRect[51], new Vector2(465f, 150f), 1f).setEase(LeanTweenType.easeInBack).setDelay(0.8f); 
			LeanTween.move(btnRect[53], new Vector2(465f, 340f), 1f).setEase(LeanTweenType.easeInBack).setDelay(1.2f); 
			LeanTween.move(btnRect[55], new Vector2(465f, 490f), 1f).setEase(LeanTweenType.easeInBack).setDelay(1.6f); 
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(3f);
			
			break;
			
			
		case "SIXTHSCENE":
			LeanTween.move(btnRect[27], new Vector2(-1000f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(1.5f).setOnComplete(nextScreen);	
			LeanTween.move(btnRect[52], new Vector2(1100f, 150f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			LeanTween.move(btnRect[54], new Vector2(1100f, 340f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			// WitchOFF clears GameControl.SharedInstance.isWitchON about 1.5 s in, when the last
			// of the three slides out.
			LeanTween.move(btnRect[56], new Vector2(1100f, 490f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(WitchOFF);
			LeanTween.move(btnRect[10], new Vector2(160f, 225f), 1f).setEase(LeanTweenType.easeInBack).setDelay(2.5f);
			// This state waits 5 s before bringing in the side buttons, instead of the 3 s used by
			// the earlier states.
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(5f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(5f);
			
			break;
			
			
		case "SEVENTHSCENE":
			LeanTween.move(btnRect[11], new Vector2(-1000f, 225f), 2f).setEase(LeanTweenType.easeOutQuad).setDelay(0.4f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[12], new Vector2(85f, 500f), 1f).setEase(LeanTweenType.easeInBack).setDelay(2f); 
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(6f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(6f);
			
			break;
			
			
		case "NINETHSCENE":
			LeanTween.move(btnRect[13], new Vector2(1200f, 500f), 2f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(nextScreen);
			// SCENE14 runs about 3 s in (delay 2 plus duration 1). It enables the MushroomGUI
			// renderers and sets GameControl.windowNos to 15.
			LeanTween.move(btnRect[16], new Vector2(100f, 550f), 1f).setEase(LeanTweenType.easeInBack).setDelay(2f).setOnComplete(SCENE14); 
			break;
			
			
		case "FOURTEENTHSCENE":
			// nextScreen fires about 5 s in, and the SCENE10 callback on the next line fires about
			// 6 s in, which sets GameControl.windowNos to 11.
			LeanTween.move(btnRect[17], new Vector2(1000f, 550f), 2f).setEase(LeanTweenType.easeOutQuad).setDelay(3f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[47], new Vector2(120f, 450f), 1f).setEase(LeanTweenType.easeInBack).setDelay(5f).setOnComplete(SCENE10); 	
			break;
			
		case "TENTHSCENE":
			LeanTween.move(btnRect[48], new Vector2(1000f, 450f), 2f).setEase(LeanTweenType.easeOutQuad).setDelay(4f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[18], new Vector2(355f, 200f), 1f).setEase(LeanTweenType.easeInBack).setDelay(5f);
			LeanTween.move(btnRect[20], new Vector2(250f, 470f), 1f).setEase(LeanTweenType.easeInBack).setDelay(6f);
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(7f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(7f);
			
			break;

		case "TWELTHSCENE":
			LeanTween.move(btnRect[19], new Vector2(-1000f, 200f), 2f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			LeanTween.move(btnRect[21], new Vector2(1000f, 470f), 2f).setEase(LeanTweenType.easeOutQuad).setDelay(0.8f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[22], new Vector2(355f, 220f), 1f).setEase(LeanTweenType.easeInBack).setDelay(1.5f);
			LeanTween.move(btnRect[58], new Vector2(100f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(2f);
			LeanTween.move(btnRect[59], new Vector2(800f, 600f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(2f);
			
			break;
			
			
		case "THIRTEENTHSCENE":
			LeanTween.move(btnRect[23], new Vector2(1000f, 220f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(nextScreen);
			LeanTween.move(btnRect[26], new Vector2(0f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.8f);
			// Turns on HeartGUIScript on the HeartGUI object, looked up by name rather than
			// through heartObj.
			GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled=true;
			// Slots 30 and 31 come in from opposite sides to x 270 and 570 at the same moment,
			// while the two banners in slots 32 and 33 come in from above and below 0.8 s earlier.
			LeanTween.move(btnRect[30], new Vector2(270f, 500f), 2f).setEase(LeanTweenType.easeOutBack).setDelay(2f); 
			LeanTween.move(btnRect[31], new Vector2(570f, 500f), 2f).setEase(LeanTweenType.easeOutBack).setDelay(2f); 
			LeanTween.move(btnRect[32], new Vector2(320f, 100f), 2f).setEase(LeanTweenType.easeOutBack).setDelay(1.2f); 
			LeanTween.move(btnRect[33], new Vector2(0f, 270f), 2f).setEase(LeanTweenType.easeOutBack).setDelay(1.2f); 
			LeanTween.move(btnRect[35], new Vector2(430f, 150f), 1f).setEase(LeanTweenType.easeInBack).setDelay(3f);
			break;
			
		// The menu buttons arrive in three waves at 0.1, 0.5 and 1 s, each taking 0.5 s with an
		// overshooting ease.
		case "MAINMENUSCENE":
			LeanTween.move(btnRect[36], new Vector2(250f, 120f), .5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f); 
			LeanTween.move(btnRect[37], new Vector2(570f, 120f), .5f).setEase(LeanTweenType.easeOutBack).setDelay(0.1f); 
			LeanTween.move(btnRect[38], new Vector2(250f, 300f), .5f).setEase(LeanTweenType.easeOutBack).setDelay(0.5f); 
			LeanTween.move(btnRect[39], new Vector2(570f, 300f), .5f).setEase(LeanTweenType.easeOutBack).setDelay(0.5f); 
			LeanTween.move(btnRect[40], new Vector2(400f, 480f), .5f).setEase(LeanTweenType.easeOutBack).setDelay(1f); 
			break;

		case "PREPURCHASESCENE":
		GameObject.Find("HeartGUI").GetComponent<HeartGUIScript>().enabled=true;
			LeanTween.move(btnRect[49], new Vector2(0f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			LeanTween.move(btnRect[35], new Vector2(400f, 250f), 1f).setEase(LeanTweenType.easeInBack).setDelay(1f);
			break;
		
		case "INITIAL_MISSION_SCENE":
			LeanTween.move(btnRect[41], new Vector2(0f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			break;
			
		case "CHARACTER_ACHIEVED":
			LeanTween.move(btnRect[42], new Vector2(0f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);					
			break;
			
		case "NEXT_MISSION_SCENE":
			LeanTween.move(btnRect[43], new Vector2(0f, 0f), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			break;

		// The two icons slide from x 1100 to 910 at the right edge, and the heart panel in slot 46
		// slides in from x -400.
		case "INGAME_ICON_SCENE":
			LeanTween.move(btnRect[44], new Vector2(910f, 0f), .5f).setEase(LeanTweenType.easeOutQuad).setDelay(0.2f);
			LeanTween.move(btnRect[45], new Vector2(910f, 130f), .5f).setEase(LeanTweenType.easeOutQuad).setDelay(0.2f);
			LeanTween.move(btnRect[46], new Vector2(0f, 0f), 1.5f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			break;
			
			
		case "INGAME_HEART":
			LeanTween.move(btnRect[46], new Vector2(0f, 0f), 1.5f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			break;
						
		case "RESURRECTION_SCENE":
			LeanTween.move(btnRect[57], new Vector2(0f, 0f), 1.5f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f);
			break;
			}
	}
	
	/// <summary>
	/// Completion callback used by most tutorial states. It only raises GameControl.firstPlay, and
	/// the SCENE methods below lower it again.
	/// </summary>
	void nextScreen()
	{
		GameControl.firstPlay = true;
	}
	void WitchOFF()
	{
		GameControl.SharedInstance.isWitchON = false;
	}
	void FrogOff()
	{
		heartObj.GetComponent<Frog1IdealCutSceneScript>().enabled = false;
	}
	/// <summary>
	/// The SCENE methods set GameControl.windowNos and clear loopOnce and firstPlay. The windowNos
	/// values do not always equal the number in the method name; for example, SCENE7 writes 8 and
	/// SCENE14 writes 15.
	/// </summary>
	void SCENE2()
	{
		print("SCENE2");
		GameControl.windowNos = 2;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	void SCENE3()
	{
		GameControl.windowNos = 3;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	void SCENE4()
	{
		GameControl.windowNos = 4;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}	
	void SCENE5()
	{
		GameControl.windowNos = 5;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	void SCENE6()
	{
		GameControl.windowNos = 6;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	/// <summary>
	/// Shows the rabbit, tile and five carrot sprites, then starts the timed jump chain:
	/// delayAnimation after 1 s, then Food1, Food2, Food3, Food4 and backToNormal, each 1 s after
	/// the previous one.
	/// </summary>
	public void SCENE7()
	{
		GameObject.Find("RabbitGUI").GetComponent<MeshRenderer>().enabled = true;				
		GameObject.Find("RabbitGUI").GetComponent<SpritePlay>().enabled = true;
		GameObject.Find("BlueTile").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("CarrotGUI1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("CarrotGUI2").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("CarrotGUI3").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("CarrotGUI4").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("CarrotGUI5").GetComponent<MeshRenderer>().enabled = true;
		// Sets both the DummyPlayerScript jump state and the PlayerAnimation state. Each later
		// step advances both together.
		DummyPlayerScript.frogJump = DummyPlayerScript.FrogStates.secondJumpState;
		PlayerAnimation.Animation_State =  PlayerAnimation.Game_States.LeftJump_State;
		GameControl.windowNos = 8;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
		// If the pause flag is set at this moment, the next step is never scheduled and the chain
		// stops. Nothing shown here resumes it.
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			// Invoke refers to the method by its name string, so renaming delayAnimation or the
			// later steps silently breaks the chain.
			Invoke("delayAnimation", 1f);
		}		
	}
	void delayAnimation()
	{
		DummyPlayerScript.frogJump = DummyPlayerScript.FrogStates.thirdJumpState;
		PlayerAnimation.Animation_State =  PlayerAnimation.Game_States.RightJump_State;
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("Food1", 1f);				
		}
	}
	/// <summary>
	/// Each Food step records the spot for the effect, schedules commonAnimationBurst 0.4 s later,
	/// hides one carrot, and schedules the next step 1 s later.
	/// </summary>
	void Food1()
	{
		DummyPlayerScript.frogJump = DummyPlayerScript.FrogStates.fourthJumpState;
		PlayerAnimation.Animation_State =  PlayerAnimation.Game_States.LeftJump_State;
		// For example, Food1 stores (0, 0.8), so the burst 0.4 s later spawns effects at (0, 0.25,
		// 0.8) and (0, 0.4, 0.8). The next write to x1 and z1 comes 1 s after this one.
		x1 = 0;
		z1 = 0.8f;
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("commonAnimationBurst", 0.4f);
		}				
		GameObject.Find("CarrotGUI1").GetComponent<MeshRenderer>().enabled = false;
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("Food2", 1f);		
		}
	}
	/// <summary>
	/// Food2 stores (2.2, 0), hides CarrotGUI2 and hands off to Food3.
	/// </summary>
	void Food2()
	{
		DummyPlayerScript.frogJump = DummyPlayerScript.FrogStates.fifthJumpState;
		PlayerAnimation.Animation_State =  PlayerAnimation.Game_States.LeftJump_State;
		x1 = 2.2f;
		z1 = 0;
		if(!GameControl.SharedInstance.IsPauseButton)
		{	
			Invoke("commonAnimationBurst", 0.4f);
		}
		GameObject.Find("CarrotGUI2").GetComponent<MeshRenderer>().enabled = false;
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("Food3", 1f);					
		}
	}
	void Food3()
	{
		DummyPlayerScript.frogJump = DummyPlayerScript.FrogStates.sixthJumpState;
		PlayerAnimation.Animation_State =  PlayerAnimation.Game_States.LeftJump_State;
		x1 = -1.1f;
		z1 = 1.6f;
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("commonAnimationBurst", 0.4f);		
		}
		GameObject.Find("CarrotGUI3").GetComponent<MeshRenderer>().enabled = false;
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("Food4", 1f);			
		}
	}
	void Food4()
	{
		DummyPlayerScript.frogJump = DummyPlayerScript.FrogStates.seventhJumpState;
		PlayerAnimation.Animation_State =  PlayerAnimation.Game_States.LeftJump_State;
		x1 = -2.2f;
		z1 = -1.6f;
		if(!GameControl.SharedInstance.IsPauseButton)
		{	
			Invoke("commonAnimationBurst", 0.4f);		
		}
		GameObject.Find("CarrotGUI4").GetComponent<MeshRenderer>().enabled = false;
		if(!GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("backToNormal", 1f);			
		}
	}
	/// <summary>
	/// Last step of the chain. It queues a burst at (1.1, -0.8), hides the remaining tutorial
	/// sprites, and spawns the poof at the fixed point (1.1, 0.25, 0) rather than at x1 and z1.
	/// </summary>
	void backToNormal()
	{
		DummyPlayerScript.frogJump = DummyPlayerScript.FrogStates.eighthJumpState;
		PlayerAnimation.Animation_State =  PlayerAnimation.Game_States.RightJump_State;
		x1 = 1.1f;
		z1 = -0.8f;
		if(!GameControl.SharedInstance.IsPauseButton)
		{	
			Invoke("commonAnimationBurst", 0.4f);		
		}
		GameObject.Find("RabbitGUI").GetComponent<MeshRenderer>().enabled = false;	
		GameObject.Find("RabbitGUI").GetComponent<SpritePlay>().enabled = false;
		GameObject.Find("BlueTile").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("CarrotGUI5").GetComponent<MeshRenderer>().enabled = false;
		Instantiate(CharacterPoof, new Vector3(1.1f, .25f, 0), Quaternion.Euler(0, 180, 0));		
	}
	/// <summary>
	/// Spawns two effects at the same X and Z but at different heights (0.25 and 0.4), both turned
	/// 180 degrees about Y. Whatever x1 and z1 hold when it fires is used, not their values when it
	/// was queued.
	/// </summary>
	void commonAnimationBurst()
	{
		Instantiate(Collected1, new Vector3(x1, .25f, z1), Quaternion.Euler(0, 180, 0));
		Instantiate(Collected2, new Vector3(x1, .4f, z1), Quaternion.Euler(0, 180, 0));
	}
	void SCENE8()
	{
		GameControl.windowNos = 9;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}		
	void SCENE9()
	{
		GameControl.windowNos = 10;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	void SCENE10()
	{		
		GameControl.windowNos = 11;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}		
	void SCENE11()
	{
		// Hides the DummyPlayer object cached in Start. Later lookups by name through
		// GameObject.Find will no longer find it while it is inactive.
		DummyPlayer.SetActive(false);
		GameControl.windowNos = 12;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	void SCENE12()
	{
		GameControl.windowNos = 13;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	void SCENE13()
	{
		GameControl.windowNos = 14;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}
	/// <summary>
	/// Public, and also used as the slot 16 completion callback in NINETHSCENE. It requires a
	/// MushroomGUI object that has both a MeshRenderer and a SpritePlay component.
	/// </summary>
	public void SCENE14()
	{
		GameObject.Find("MushroomGUI").GetComponent<MeshRenderer>().enabled = true;				
		GameObject.Find("MushroomGUI").GetComponent<SpritePlay>().enabled = true;
		GameControl.windowNos = 15;
		GameControl.loopOnce = false;
		GameControl.firstPlay = false;
	}	
}
