using UnityEngine;

// A sprite player of the scene's cut-scene objects (the witch); it plays the frames its object is given.
public class WitchGUISprite : SpritePlay {
}
