using UnityEngine;

/// <summary>
/// On the heart ("Diamond" prefab). Picking it up adds one to the hearts held, saves them and frees
/// its tile. A heart left at game over leaves the board.
/// </summary>
public class DiamondScript : MonoBehaviour {
	public static int DiamondCounter;

	void Update()
	{
		if(GameControl.SharedInstance.isGameOver)
			Destroy(gameObject);
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player" && !LaserRay.islasertriggered)
		{
			DiamondCounter++;
			PlayerPrefs.SetInt("DiamondKey", DiamondCounter);
			GameControl.SharedInstance.FreeTile(transform.position);
			Destroy(gameObject);
		}
	}
}
