using UnityEngine;

/// <summary>
/// On the food prefabs. Eating one counts it, frees its tile and plays the lick. The fifth food
/// finishes the feeding, which GameControl waits for (ispufffinished) before it shows the rescued
/// friend. Foods left at game over leave the board.
/// </summary>
public class FoodItemScript : MonoBehaviour {
	public static int FoodItemCounter;

	void Update()
	{
		if(GameControl.SharedInstance.isGameOver)
			Destroy(gameObject);
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player" && !LaserRay.islasertriggered)
		{
			FoodItemCounter++;
			if(FoodItemCounter == 5)
				GameControl.SharedInstance.ispufffinished = true;
			GameControl.SharedInstance.FreeTile(transform.position);
			Destroy(gameObject);
			PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Lick_State;
		}
	}
}
