using UnityEngine;

// A sprite player of the scene's cut-scene objects (the frog's idle cut-scene); it plays the frames its object is given.
public class Frog1IdealCutSceneScript : SpritePlay {
}
