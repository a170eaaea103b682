/*
 * Controls an arrow obstacle. On spawn it turns to face inward from whichever edge it sits on,
 * finds the scene objects it needs by their clone names, and plays its sound unless sound is off.
 * While a Rocks clone exists, it shakes the camera sideways every frame. On hitting Lasers, or on
 * leaving a rock, wood, rocket or iron obstacle, it destroys itself and drops out of the shared
 * arrow list.
 */
using UnityEngine;

public class ArrowScript : MonoBehaviour
{
		public GameObject LaserRay;
		public GameObject MyCamera;
		public GameObject Rocks;
		public GameObject Lasers;

		// Use this for initialization
		void Start ()
		{
			
				Arrow_Init_Rotation ();
		
				LaserRay = GameObject.Find ("LaserRay(Clone)");
				Lasers = GameObject.Find ("Lasers(Clone)");
				Rocks = GameObject.Find ("Rocks(Clone)");
				
				MyCamera = GameObject.Find ("Main Camera");
				
				if (GameControl.isSoundOFF == false) {
					
						gameObject.GetComponent<AudioSource> ().Play ();
				}
		
			
				
		}
		
		
		
	
		
		 
		
		void Arrow_Init_Rotation ()
		{
			
				// Positions are compared exactly, so only an arrow spawned at z ±2.3 or x ±3 is
				// turned; any other position keeps its spawn rotation.
				if (transform.position.z == 2.3f) {
						
						transform.Rotate (0, -90, 0);
						
				} else if (transform.position.z == -2.3f) {
						
						transform.Rotate (0, 90, 0);
						
				} else if (transform.position.x == 3f) {
						
						GameControl.SharedInstance.Leaves_R.GetComponent<MeshRenderer> ().enabled = true;
						
						transform.Rotate (0, 0, 0);
						
				} else if (transform.position.x == -3f) {
						
						GameControl.SharedInstance.Leaves_L.GetComponent<MeshRenderer> ().enabled = true;
						
						transform.Rotate (0, 180, 0);
						
				}
				
				
				
				
		}
		
		
		float PingPongValue ;
		bool PingPongFlag;
		// Update is called once per frame
		void Update ()
		{
			
				if (Rocks) {
						
						
						
						// This sweeps from 0 to 0.1 and back. For example, at time 0.02 it gives
						// 0.06, which moves the camera, while at 0.03 it gives 0.09, which is
						// skipped below.
						PingPongValue = Mathf.PingPong (Time.time * 3f, 0.1f);
		
						if (PingPongValue < 0.07) {
								
								MyCamera.transform.position = new Vector3 (PingPongValue, MyCamera.transform.position.y, MyCamera.transform.position.z);
						}
						
			
				}
	
		}
		
		
		// check collision in the obstacles
		void OnTriggerEnter (Collider other)
		{
		
				if (other.gameObject.name == "Lasers(Clone)") {
			
			
						Destroy (this.gameObject);
						GameControl.SharedInstance.arrowObstaclesCount.Remove (this.gameObject);
						// The speed is a static value, so setting it to zero halts every obstacle.
						ObstacleScript.speed = 0.0f;
			
						if (GameControl.SharedInstance.ispuff == false) {
				
								if (GameControl.SharedInstance.laserlist.Count != 0) {
										// The loop reads indices 0 and 1, so the laser list must
										// hold at least two entries once it is non-empty.
										for (int i = 0; i < 2; i++) {
						
												GameControl.SharedInstance.laserlist [i].GetComponent<MeshRenderer> ().enabled = true;
												GameControl.SharedInstance.laserlist [i].GetComponent<BoxCollider> ().enabled = true;
												GameControl.SharedInstance.laserlist [i].transform.GetChild (0).GetComponent<BoxCollider> ().enabled = true;
						
										}
								}
				
						}
			
						
						
						
						
				}
				
				
				
								
								
				
				
				
		
		
		}
		
		
		void OnTriggerExit (Collider other)
		{
			
				string colliderName = other.gameObject.name;
				
				
				if (colliderName == "Rocks(Clone)" || colliderName == "Woods(Clone)" || colliderName == "Rockets(Clone)" || colliderName == "Irons(Clone)") {
			
						Destroy (this.gameObject);
						GameControl.SharedInstance.arrowObstaclesCount.Remove (this.gameObject);
			
			
				}
		
		
		
		}
		
		
		
		
}
