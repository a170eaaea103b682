using UnityEngine;

/// <summary>
/// On the heart ("Diamond" prefab). Picking it up adds one to the hearts held and frees its tile.
/// </summary>
public class DiamondScript : MonoBehaviour {
	public static int DiamondCounter;

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player" && !LaserRay.islasertriggered)
		{
			DiamondCounter++;
			GameControl.SharedInstance.FreeTile(transform.position);
			Destroy(gameObject);
		}
	}
}
