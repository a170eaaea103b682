using UnityEngine;

public partial class GameControl : MonoBehaviour {

	/// <summary>
	/// Called on every in-game GUI pass. Each time the score reaches Target the level rises: the
	/// next obstacle kind, faster obstacles, and one obstacle more a wave every five levels, up to
	/// three. Level_Reset puts these back. It also sends in the bird and, whenever none is flying,
	/// a butterfly from one side.
	/// </summary>
	void Level_Declaration()
	{
		if(ColliderScript.Score >= Target)
		{
			Target += 50;
			obstacleType = (obstacleType + 1) % 5;
			Wood_Speed += 0.2f;
			Rock_Speed += 0.2f;
			Iron_Speed += 0.2f;
			Rocket_Speed += 0.2f;
		}
		LevelCounter = Target / 50;
		noOfObstacles = Mathf.Min(1 + LevelCounter / 5, 3);
		powerup();
		if(!IsButterfly)
		{
			float butterflyX = Random.Range(0, 2) == 0 ? -3.5f : 3.5f;
			tempButterfly = Instantiate(Resources.Load("Prefabs/Butterfly"), new Vector3(butterflyX, 0.5f, Random.Range(-1.6f, 1.6f)), Quaternion.identity) as GameObject;
			tempButterfly.tag = butterflyX < 0 ? "LeftButterfly" : "RightButterfly";
			ButterflyCount.Add(tempButterfly);
			IsButterfly = true;
		}
	}

	/// <summary>
	/// Frees the tile of an item that was picked up, for the generators. Items sit on the tile's
	/// x and at most a little off its z.
	/// </summary>
	public void FreeTile(Vector3 position)
	{
		for(int i = 0; i < usedPOSList.Count; i++)
		{
			if(usedPOSList[i].x == position.x && Mathf.Abs(usedPOSList[i].z - position.z) < 0.2f)
			{
				usedPOSList.RemoveAt(i);
				return;
			}
		}
	}
}
