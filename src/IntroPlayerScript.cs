using UnityEngine;

/// <summary>
/// On the frog ("Player"), enabled only for the first-time tutorial. The fourth tile the frog
/// lands on sets jump4, which brings the rabbit. The first landing after the frog has left the
/// revealed rabbit (triggerExited) ends the "Tap Here" steps (isDrawIntro).
/// </summary>
public class IntroPlayerScript : MonoBehaviour {
	int hops;

	void OnTriggerEnter(Collider other)
	{
		if(enabled && other.gameObject.name.StartsWith("Box"))
		{
			hops++;
			if(hops == 4)
				IntroObstacleScript.jump4 = true;
			if(CharacterScript.triggerExited)
				GameControl.SharedInstance.isDrawIntro = true;
		}
	}
}
