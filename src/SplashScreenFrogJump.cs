using UnityEngine;

/// <summary>
/// The splash frog's jump; index is its frame, held at the last one. GameControl starts the heart
/// cut-scene when index reaches 15.
/// </summary>
public class SplashScreenFrogJump : SpritePlay {
	public static int index;

	protected override void Update () {
		base.Update();
		index = frame;
	}
}
