using UnityEngine;

/// <summary>
/// On the frog ("Player"). Each tile the frog lands on while alive in the game earns a point;
/// generatecounter counts along with the score and GameControl resets it.
/// </summary>
public class ColliderScript : MonoBehaviour {
	public static int Score;
	public static int generatecounter;

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name.StartsWith("Box") && GameControl.gameState == GameControl.Gamestates.INGAME_STATE && !GameControl.SharedInstance.iskilled)
		{
			Score++;
			generatecounter++;
		}
	}
}
