using UnityEngine;
using System.Collections.Generic;

public class ButterflyScript : MonoBehaviour {
	
	string thisObjTag;
	
	float tChange;
	float randomX;
	float randomZ;

	// Use this for initialization
	void Start () {
	
			thisObjTag = gameObject.tag;
		
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// The tag is read once in Start. Other tags do not move but are still bounds-checked.
		switch(thisObjTag)
		{
			
			case "LeftButterfly":
				
				// tChange starts at 0, so a direction is chosen on the first frame. It is then
				// kept for 0.5 to 1.5 s.
				if(Time.time >= tChange)
				{
				
					// the random range is taken as the values of the directions of the objects(left)
					randomX = Random.Range(0f, 4f);
					randomZ = Random.Range(-2f, 3f);
					
					// time change
					tChange = Time.time + Random.Range(0.5f, 1.5f);
					
				}
				
				// translation of the object
				transform.Translate(new Vector3(randomX, 0, randomZ) * 0.5f * Time.deltaTime);
			
			break;
			
			case "RightButterfly":
				
				if(Time.time >= tChange)
				{
				
					// the random range is taken as the values of the directions of the objects(right)
					randomX = Random.Range(-3f, 1f);
					randomZ = Random.Range(-2f, 3f);
					
					// time change
					tChange = Time.time + Random.Range(0.5f, 1.5f);
					
				}
				
				// translation of the object
				transform.Translate(new Vector3(randomX, 0, randomZ) * 0.5f * Time.deltaTime);
				
				
				break;
			
		}
		
		
		for(int i=0;i<3;i++)
		{
			
			// The play area spans -4 to 4 in x and -2.5 to 2.5 in z. Reaching an edge removes the
			// butterfly.
			if(transform.position.x >= 4 || transform.position.z >= 2.5f || transform.position.x <= -4 || transform.position.z <= -2.5f)
			{
				
				// Butterfly get destroyed when comes to boundary
				Destroy(gameObject);
				GameControl.SharedInstance.ButterflyCount.Remove(this.gameObject);
				GameControl.SharedInstance.IsButterfly =false;
				
			}
		
		}
		
				
	}
}
