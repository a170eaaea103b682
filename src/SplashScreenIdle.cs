using UnityEngine;

/// <summary>
/// The splash frog's idle run. When it has played once, it hands over to SplashScreenFrogJump.
/// </summary>
public class SplashScreenIdle : SpritePlay {
	protected override void Update () {
		base.Update();
		if (roundoff >= frameCount - 1) {
			GetComponent<SplashScreenFrogJump>().enabled = true;
			enabled = false;
		}
	}
}
