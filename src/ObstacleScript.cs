/*
 * Moves a spawned obstacle across the board, removes it when its time is up, and handles its
 * contact with the player. Start caches the object's tag and name, then initSpeed takes a speed
 * from GameControl by clone name and, for rockets and lasers, turns the object so its local right
 * axis points inward. Each Update moves the object by tag or name and removes it during a puff or
 * once it leaves the ±10 area, updating GameControl's tempObstaclesCount. Lasers appear after two
 * seconds through LaserON and remove themselves through LaserOFF. Player contact either bursts the
 * bubble or starts a death animation.
 */
using UnityEngine;

public class ObstacleScript : MonoBehaviour {
	
	private string thisObjTag;
	private string thisObjName;
	private string direction;
	/// <summary>
	/// Static, so one value is shared by every obstacle: each obstacle's Start overwrites it, and
	/// all obstacles then move at the most recently set speed.
	/// </summary>
	public static float speed;
	
	public static int PlayerKillCount;
	public GameObject Obstaclepuff;
	private GameObject Rock;
	private GameObject Iron;
	
	private GameObject MyCamera;
	
	private float Laser_PosX;
	private float Laser_PosZ;
	private float Player_PosX;
	private float Player_PosZ;
	
	// Use this for initialization
	void Start () {
		
		
		thisObjTag = gameObject.tag;
		thisObjName = gameObject.name;
		Obstaclepuff = Resources.Load(@"Prefabs/ObstaclePuff") as GameObject;
		initSpeed();
		
	}
	
	// Initialize speed of Obstacels
	void initSpeed(){	
		// Matching is on the exact name Unity gives instantiated prefabs, so an object whose name
		// matches no case leaves the shared speed unchanged and gets no rotation.
		switch (thisObjName)
		{
		case "Rocks(Clone)":	
			speed =	GameControl.Rock_Speed;
			if (!GameControl.isSoundOFF)
			{
				gameObject.GetComponent<AudioSource>().Play();
			}
			break;
			
		case "Woods(Clone)":	
			speed =	GameControl.Wood_Speed;
			break;
			
		case "Irons(Clone)":	
			speed = GameControl.Iron_Speed;
			break;
		case "Rockets(Clone)":
			speed = GameControl.Rocket_Speed;
			Rocket_Init_Rotation();
			break;
		case "Lasers(Clone)":
			speed = 1.0f;
			Laser_Init_Rotation();
			break;
			
		}
	}
	
	//Initialize the direction of the Rockets - These are the big arrows on the edge of the board that are sliding in
	void Rocket_Init_Rotation()
	{
		// Rockets move along their local right axis, so this rotation aims them inward: 180
		// degrees turns right into world -x for one entering from the right, and 90 degrees turns
		// it into -z for one entering from above.
		switch(thisObjTag)
		{
		case "RightObstacle":	transform.Rotate(0,180,0);
			break;
		case "LeftObstacle":	transform.Rotate(0,0,0);
			break;
		case "UpObstacle":		transform.Rotate(0,90,0);
			break;
		case "DownObstacle":	transform.Rotate(0,-90,0);
			break;
		}
	}
	
	//Initialize the direction of the lasers and switch them on after 2 seconds
	void Laser_Init_Rotation()
	{
		Laser_PosX = transform.position.x;
		Laser_PosZ = transform.position.z;
		// Exact float comparisons: a laser spawned at z = 5 turns 90 degrees to face -z, while one
		// not exactly on ±5 keeps its spawn rotation.
		if(Laser_PosZ == 5.0f)
		{
			transform.Rotate(0,90,0);
		}
		if(Laser_PosZ == -5.0f)
		{
			transform.Rotate(0,-90,0);
		}
		if(Laser_PosX == -5.0f)
		{
			transform.Rotate(0,0,0);
		}
		if(Laser_PosX == 5.0f)
		{
			transform.Rotate(0,180,0);
		}
		if(thisObjName == "Lasers(Clone)" && !GameControl.SharedInstance.IsPauseButton )
		{
			Invoke("LaserON",2.0f);
		}
		
		
	}
	// Update is called once per frame
	void Update () 
	{
		// While GameControl's ispuff flag is set, an obstacle that has crossed into the inner band
		// is replaced by a puff effect; for example a RightObstacle at x = 1.8 passes the x <= 2
		// test and is removed.
		if (GameControl.SharedInstance.ispuff){
			if (thisObjTag == "RightObstacle") {
				if (transform.position.x <= 2.0f){
					Instantiate (Obstaclepuff,new Vector3(transform.position.x , .25f,transform.position.z),Quaternion.Euler (0,180,0));
					
					// Destroy takes effect at the end of the frame, so the same gameObject
					// reference is still valid for the Remove call that follows.
					Destroy (gameObject);
					GameControl.SharedInstance.tempObstaclesCount.Remove(gameObject);
				}
			}
			if (thisObjTag == "LeftObstacle") {
				if (transform.position.x >= -2.0f){
					Instantiate (Obstaclepuff,new Vector3(transform.position.x , .25f,transform.position.z),Quaternion.Euler (0,180,0));
					
					Destroy (gameObject);
					GameControl.SharedInstance.tempObstaclesCount.Remove(gameObject);
				}
			}
			if (thisObjTag == "UpObstacle") {
				if (transform.position.z <= 0.0f){
					Instantiate (Obstaclepuff,new Vector3(transform.position.x , .25f,transform.position.z),Quaternion.Euler (0,180,0));
					
					Destroy (gameObject);
					GameControl.SharedInstance.tempObstaclesCount.Remove(gameObject);
				}
			}
			if (thisObjTag == "DownObstacle") {
				if (transform.position.z >= 0.0f){
					Instantiate (Obstaclepuff,new Vector3(transform.position.x , .25f,transform.position.z),Quaternion.Euler (0,180,0));
					
					Destroy (gameObject);
					GameControl.SharedInstance.tempObstaclesCount.Remove(gameObject);
				}
			}
			// A laser is puffed only when the shared speed is zero, since lasers have no position
			// band to test.
			if(gameObject.name == "Lasers(Clone)" && speed == 0.0f)
			{
				Instantiate (Obstaclepuff,new Vector3(transform.position.x , .25f,transform.position.z),Quaternion.Euler (0,180,0));				
				Destroy (gameObject);
				GameControl.SharedInstance.tempObstaclesCount.Remove(gameObject);
			}
		}
		
		if(thisObjName == "Rockets(Clone)" || thisObjName == "Lasers(Clone)")
		{
			transform.Translate(Vector3.right*Time.deltaTime*speed);
		}
		else
		{
			switch(thisObjTag)
			{
			case "RightObstacle":	
				// Woods switch between two child models, showing child 1 when moving along x and
				// child 0 when moving along z, and enable each model's MuscularZombieWalk only
				// while that model is visible.
				if(thisObjName == "Woods(Clone)")
				{
					transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
					transform.GetChild(0).GetComponent<MuscularZombieWalk>().enabled = false;
					transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
					transform.GetChild(1).GetComponent<MuscularZombieWalk>().enabled = true;
				}
				
				transform.Translate(Vector3.left*Time.deltaTime*speed);
				break;
			case "LeftObstacle":	
				if(thisObjName == "Woods(Clone)")
				{
					transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
					transform.GetChild(0).GetComponent<MuscularZombieWalk>().enabled = false;
					transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
					transform.GetChild(1).GetComponent<MuscularZombieWalk>().enabled = true;
				}
				transform.Translate(Vector3.right*Time.deltaTime*speed);
				break;
			case "UpObstacle":		
				if(thisObjName == "Woods(Clone)")
				{
					transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
					transform.GetChild(0).GetComponent<MuscularZombieWalk>().enabled = true;
					transform.GetChild(1).GetComponent<MeshRenderer>().enabled = false;
					transform.GetChild(1).GetComponent<MuscularZombieWalk>().enabled = false;
				}
				
				transform.Translate(Vector3.back*Time.deltaTime*speed);
				break;
			case "DownObstacle":	
				if(thisObjName == "Woods(Clone)")
				{
					transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
					transform.GetChild(0).GetComponent<MuscularZombieWalk>().enabled = true;
					transform.GetChild(1).GetComponent<MeshRenderer>().enabled = false;
					transform.GetChild(1).GetComponent<MuscularZombieWalk>().enabled = false;
				}
				
				transform.Translate(Vector3.forward*Time.deltaTime*speed);
				break;
			}
		}
		
		
		if(thisObjName == "Lasers(Clone)" && !GameControl.SharedInstance.IsPauseButton)
		{
			Invoke("LaserOFF",4.0f);
		}
		
		// Anything 10 units or more from the centre on either axis has left the board and is
		// removed.
		if(transform.position.x <= -10.0f || transform.position.z >= 10.0f || transform.position.z <= -10.0f || transform.position.x >= 10.0f)
		{
			
			Destroy(gameObject);
			GameControl.SharedInstance.tempObstaclesCount.Remove(gameObject);	
			// During a puff the obstacle count check is skipped; otherwise GameControl is told an
			// obstacle has gone.
			if (!GameControl.SharedInstance.ispuff) {
				GameControl.SharedInstance.checkObstacleCount ();
			}
		}
	}
	void LaserON()
	{
		
		
		// The sound plays only when isSoundOFF is false, the same check used for every sound in
		// this script.
		if (!GameControl.isSoundOFF)
		{
			gameObject.GetComponent<AudioSource>().Play();
		}
		gameObject.GetComponent<MeshRenderer>().enabled = true;
	}
	
	void LaserOFF()
	{
		
		// Clearing a laser earns 5 points only while the player is alive and the game is running;
		// otherwise the obstacle type is reset.
		if (!GameControl.SharedInstance.isGameOver && !GameControl.SharedInstance.iskilled)
		{
			ColliderScript.Score += 5;
		}	
		else
		{
			GameControl.SharedInstance.obstacleType = 0;
		}	
		
		Destroy(gameObject);
		GameControl.SharedInstance.tempObstaclesCount.Remove(gameObject);
		if (!GameControl.SharedInstance.ispuff) {
			GameControl.SharedInstance.checkObstacleCount ();
		}
		
	}
	void OnTriggerEnter(Collider other) 
	{
		
		// Only contact with the object named Player matters; other colliders are ignored.
		if(other.gameObject.name == "Player")
		{
			if(thisObjName == "Woods(Clone)" || thisObjName == "Rocks(Clone)" || thisObjName == "Irons(Clone)" )
			{	
				// An active bubble absorbs the hit: the bubble and mushroom flags are cleared, the
				// sound on the player's child 8 plays, and the burst animation runs instead of a
				// death.
				if(GameControl.SharedInstance.BubbleState)
				{
					GameControl.SharedInstance.BubbleState = false;
					GameControl.isMushroom = false;
					if (!GameControl.isSoundOFF) 
					{
						GameControl.SharedInstance.Player.transform.GetChild(8).GetComponent<AudioSource>().Play();
					}
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Bubble_Burst_State;
				}
				
				else
				{	
					
					if (!GameControl.isSoundOFF) 
					{
						GameControl.SharedInstance.Player.transform.GetChild(4).GetComponent<AudioSource>().Play();
					}
					// Cancels GameControl's pending Statechange invoke so it cannot fire after the
					// death animation starts.
					GameObject.Find("Main Camera").GetComponent<GameControl>().CancelInvoke("Statechange");
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Die_State_Flat;
				}
			}
			else if(thisObjName == "Rockets(Clone)")
			{
				if(GameControl.SharedInstance.BubbleState)
				{
					GameControl.SharedInstance.BubbleState = false;
					GameControl.isMushroom = false;
					if (!GameControl.isSoundOFF) 
					{
						GameControl.SharedInstance.Player.transform.GetChild(8).GetComponent<AudioSource>().Play();
					}
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Bubble_Burst_State;
				}
				else
				{
					if (!GameControl.isSoundOFF && thisObjName == "Rockets(Clone)") 
					{
						GameControl.SharedInstance.FrogDieArrowSound.GetComponent<AudioSource>().Play();
					}
					GameObject.Find("Main Camera").GetComponent<GameControl>().CancelInvoke("Statechange");
					PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Die_State_Burn;
					GameControl.SharedInstance.obstacleType = 0;
				}
			}
			
			// Reset on every player contact, including lasers, which match neither branch above.
			GameControl.SharedInstance.counter = 0;
			
		}
		
		
	}
	
}
