using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// On the friend prefabs that generateCharacter hides under the tiles. The frog's landing reveals
/// a friend, unless another friend's food is still out: the friend turns up, CheckAchievement
/// tells whether it is this mission's, and its five foods appear. When its feeding is over
/// (isdelete), the food flag is cleared, and a completed mission takes its friends off the board.
/// At game over every friend leaves the board.
/// </summary>
public class CharacterScript : MonoBehaviour {
	public static List<GameObject> raycastobj = new List<GameObject>();
	public static string nameOfObject;
	public static Vector3 CharacterPosition;
	public static bool triggerExited;
	static List<GameObject> friends = new List<GameObject>();

	void Start()
	{
		friends.Add(gameObject);
	}

	void Update()
	{
		if(GameControl.SharedInstance.isGameOver)
		{
			friends.Remove(gameObject);
			Destroy(gameObject);
		}
		if(GameControl.isdelete && gameObject.name == nameOfObject)
		{
			GameControl.isdelete = false;
			GameControl.SharedInstance.isFoodItem = false;
			if(!GameControl.SharedInstance.isCharacter)
			{
				foreach(GameObject friend in friends)
					Destroy(friend);
				friends.Clear();
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player" && !raycastobj.Contains(gameObject) && !GameControl.SharedInstance.isFoodItem)
		{
			transform.rotation = Quaternion.Euler(0, 180, 0);
			raycastobj.Add(gameObject);
			nameOfObject = gameObject.name;
			CharacterPosition = transform.position;
			GameControl.SharedInstance.CheckAchievement();
			for(int i = 0; i < 25; i++)
			{
				if(GameControl.SharedInstance.Character[i].name + "(Clone)" == gameObject.name)
					GameControl.SharedInstance.generateFoodItem(i);
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == "Player" && raycastobj.Contains(gameObject))
			triggerExited = true;
	}
}
