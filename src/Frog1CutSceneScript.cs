using UnityEngine;

// A sprite player of the scene's cut-scene objects (the frog's cut-scene); it plays the frames its object is given.
public class Frog1CutSceneScript : SpritePlay {
}
