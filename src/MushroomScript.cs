/*
 * Mushroom pickup: when the object named "Player" touches it with no laser active, it plays its
 * sound unless muted, counts itself, frees its entry in GameControl's used positions, destroys
 * itself and starts the lick animation.
 */
using UnityEngine;

public class MushroomScript : MonoBehaviour {
	private Vector3 position;
	
	public static int mushroomCounter;
	
	void  Start ()
	{
	}
	
	void  Update ()
	{
		if(GameControl.SharedInstance.isGameOver){
			Destroy(gameObject);
		}	
	}
	
	void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.name == "Player"&& !LaserRay.islasertriggered){
			if(GameControl.isSoundOFF == false)
				GetComponent<AudioSource>().Play();
			mushroomCounter++;
			// Only x and z of this shifted point are compared against usedPOSList; y is ignored.
			position = new Vector3(transform.position.x, transform.position.y - 0.02f, transform.position.z - 0.2f);
			for (int i = 0; i < GameControl.SharedInstance.usedPOSList.Count; i++)
			{
				if(position.x == GameControl.SharedInstance.usedPOSList[i].x){
				if(position.z == GameControl.SharedInstance.usedPOSList[i].z){
					GameControl.SharedInstance.usedPOSList.RemoveAt(i);
				}
				}
			}
			Destroy (gameObject);
			PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Lick_State;	
		}					
	}
}
