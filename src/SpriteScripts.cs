using UnityEngine;

// The sprite players of the scene's cut-scene objects; each plays the frames its object is given.
public class HeartGUIScript : SpritePlay {
}

public class Frog1CutSceneScript : SpritePlay {
}

public class Frog1IdealCutSceneScript : SpritePlay {
}

public class WitchGUISprite : SpritePlay {
}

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
