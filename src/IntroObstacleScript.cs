using UnityEngine;

/// <summary>
/// On the first-time tutorial's wood ("WoodIntro" prefab). It runs across the middle lane, and
/// obstPos tells DrawIntro where it is: 1 while it comes in, 2 while it crosses the board, 3 while
/// it leaves, and 0 once it is gone.
/// </summary>
public class IntroObstacleScript : MonoBehaviour {
	public static int obstPos;
	public static bool jump4;

	void Update()
	{
		transform.Translate(Vector3.left * Time.deltaTime * GameControl.Wood_Speed);
		if(transform.position.x > 2.75f)
			obstPos = 1;
		else if(transform.position.x > -2.75f)
			obstPos = 2;
		else
			obstPos = 3;
		if(transform.position.x <= -10.0f)
		{
			obstPos = 0;
			Destroy(gameObject);
		}
	}
}
