using UnityEngine;

/// <summary>
/// On the help screens' iron ("Irons2" prefab). It slides down the board; when it runs over the
/// tutorial frog, that frog dies the flat death as a cut-scene (isCutScene), which leads to no
/// game over.
/// </summary>
public class DummyObstacleScript : MonoBehaviour {
	public static bool isCutScene;

	void Update()
	{
		transform.Translate(Vector3.back * Time.deltaTime * GameControl.Iron_Speed);
		if(transform.position.z <= -10.0f)
			Destroy(gameObject);
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "DummyPlayer")
		{
			isCutScene = true;
			PlayerAnimation.Animation_State = PlayerAnimation.Game_States.Die_State_Flat;
		}
	}
}
