using UnityEngine;

/// <summary>
/// A walking run whose frame is the shared index. PlayerAnimation ends a resurrection when index
/// reaches 26 and sets it back to 0, and the walk then starts over.
/// </summary>
public class MuscularZombieWalk : SpritePlay {
	public static int index;

	protected override void Update () {
		if (index < frame) {
			roundoff = index;
		}
		base.Update();
		index = frame;
	}
}
