using UnityEngine;

/// <summary>
/// On the heart ("Diamond" prefab). Picking it up adds one to the hearts held.
/// </summary>
public class DiamondScript : MonoBehaviour {
	public static int DiamondCounter;

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player" && !LaserRay.islasertriggered)
		{
			DiamondCounter++;
			Destroy(gameObject);
		}
	}
}
