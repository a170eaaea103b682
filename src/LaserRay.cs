/*
 * Runs a laser beam object that stretches its first child along x every frame, removes itself on a
 * timer or when the shared GameControl sets ispuff, and decides what happens when the player
 * touches it. Start caches the object's name, and Update compares against it so only clones named
 * "LaserRay(Clone)" grow and time out. Removal disables both colliders, resets the child's scale
 * and takes the object out of GameControl's laserlist.
 */
using System.Collections.Generic;
using UnityEngine;

public class LaserRay : MonoBehaviour
{
    private string thisObjName;
    /// <summary>
    /// Static, so one flag is shared by every laser: any player contact sets it, and any laser
    /// being removed clears it.
    /// </summary>
    public static bool islasertriggered;
    public GameObject Laser_Ray;
    public GameObject Die_Burn;

	// Use this for initialization
	private void Start ()
	{
        thisObjName = this.gameObject.name;

        Laser_Ray = GameObject.Find("LaserRay(Clone)");

        // Only a laser at exactly x 0 whose rotation's y component is 0 gets 0.14 added to its x
        // scale.
        if (transform.position.x == 0)
        {
            if (transform.rotation.y == 0)
            {
                transform.localScale = transform.localScale + new Vector3(0.14f, 0f, 0f);
            }
        }
	}
	
	// Update is called once per frame
	private void Update ()
	{
        if (thisObjName == "LaserRay(Clone)" && !GameControl.SharedInstance.IsPauseButton )
        {

            // Schedules RayOff 4 seconds after this frame, and only while the game is not paused.
            Invoke("RayOff", 4);
        }

        if (thisObjName == "LaserRay(Clone)")
        {
            // Growth is 0.1 per frame, so after 10 frames the child is 1.0 longer on x.
            this.transform.GetChild(0).localScale = transform.GetChild(0).localScale + new Vector3(0.1f, 0f, 0f);
        }

        if (GameControl.SharedInstance.ispuff)
        {
            islasertriggered = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;

            transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
            this.transform.GetChild(0).localScale = new Vector3(1f, 1f, 4f);
            GameControl.SharedInstance.laserlist.Remove(this.gameObject);

            Destroy(this.gameObject);
            
        }//puff
	}//Update

    public void RayOff()
    {
        Destroy(this.gameObject);

        islasertriggered = false;
        this.gameObject.GetComponent<BoxCollider>().enabled = false;

        transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
        this.transform.GetChild(0).localScale = new Vector3(1f, 1f, 4f);
        GameControl.SharedInstance.laserlist.Remove(this.gameObject);
    }//RayOff


    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player")
        {
            islasertriggered = true;
            // With a bubble, the player plays the bubble burst instead of the burn death.
            if (GameControl.SharedInstance.BubbleState)
            {
                PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Bubble_Burst_State;
                GameControl.isMushroom = false;
                // Sound plays only when isSoundOFF is false.
                if (!(GameControl.isSoundOFF))
                {
                    GameControl.SharedInstance.Player.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                
            }//bubble state
            else
            {
                PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Die_State_Burn;
                if (!(GameControl.isSoundOFF))
                {
                    GameControl.SharedInstance.FrogDieLaserSound.GetComponent<AudioSource>().Play();
                }
                other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                // Stops any pending Statechange on the camera's GameControl.
                GameObject.Find("Main Camera").GetComponent<GameControl>().CancelInvoke("Statechange");

                GameControl.SharedInstance.obstacleType = 0;
            }
        }
    }

}
