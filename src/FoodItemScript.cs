using UnityEngine;

/// <summary>
/// On the food prefabs. Eating one counts it, frees its tile and plays the lick. The fifth food
/// finishes the feeding, which GameControl waits for (ispufffinished) before it shows the rescued
/// friend.
/// </summary>
public class FoodItemScript : MonoBehaviour {
	public static int FoodItemCounter;

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player" && !LaserRay.islasertriggered)
		{
			FoodItemCounter++;
			if(FoodItemCounter == 5)
				GameControl.SharedInstance.ispufffinished = true;
			for (int i = 0; i < GameControl.SharedInstance.usedPOSList.Count; i++)
			{
				if(transform.position.x == GameControl.SharedInstance.usedPOSList[i].x && transform.position.z == GameControl.SharedInstance.usedPOSList[i].z)
				{
					GameControl.SharedInstance.usedPOSList.RemoveAt(i);
					break;
				}
			}
			Destroy(gameObject);
			PlayerAnimation.Button_Clicked = PlayerAnimation.Game_States.Lick_State;
		}
	}
}
