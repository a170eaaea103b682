using UnityEngine;

// A sprite player of the scene's cut-scene objects (the heart); it plays the frames its object is given.
public class HeartGUIScript : SpritePlay {
}
