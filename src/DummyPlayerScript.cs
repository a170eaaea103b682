using UnityEngine;

/// <summary>
/// On the help screens' frog ("DummyPlayer"). Each jump state that LeanTweenManager sets sends it
/// hopping to that step's place: onto the rabbit's tile, back to the middle, then to each carrot
/// at the x1, z1 that the food steps give.
/// </summary>
public class DummyPlayerScript : MonoBehaviour {
	public enum FrogStates { firstJumpState, secondJumpState, thirdJumpState, fourthJumpState, fifthJumpState, sixthJumpState, seventhJumpState, eighthJumpState };
	public static FrogStates frogJump;

	void Update()
	{
		Vector3 target;
		switch(frogJump)
		{
		case FrogStates.firstJumpState:
			return;
		case FrogStates.secondJumpState:
			target = new Vector3(-1.1f, 0, -0.8f);
			break;
		case FrogStates.thirdJumpState:
			target = Vector3.zero;
			break;
		default:
			target = new Vector3(LeanTweenManager.SharedInstance.x1, 0, LeanTweenManager.SharedInstance.z1);
			break;
		}
		float x = Mathf.Lerp(transform.position.x, target.x, Time.deltaTime * 8);
		float z = Mathf.Lerp(transform.position.z, target.z, Time.deltaTime * 8);
		transform.position = new Vector3(x, transform.position.y, z);
	}
}
