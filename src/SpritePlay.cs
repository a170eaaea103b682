using UnityEngine;

/// <summary>
/// Steps a run of sprite frames on this object's renderer while enabled, in the manner of
/// PlayerAnimation: a float cursor grows by Time.deltaTime times the frame rate and is truncated
/// to the frame number. Frame n is the texture framePath + (n + 1). A looping run starts over
/// after its last frame; any other run holds its last frame.
/// </summary>
public class SpritePlay : MonoBehaviour {
	public string framePath;
	public int frameCount = 1;
	public float framesPerSecond = 10f;
	public bool loop = true;
	protected float roundoff;
	protected int frame;

	protected virtual void Update () {
		roundoff += Time.deltaTime * framesPerSecond;
		if (roundoff >= frameCount) {
			roundoff = loop ? roundoff - frameCount : frameCount - 1;
		}
		frame = (int)roundoff;
		renderer.material.mainTexture = Resources.Load(framePath + (frame + 1)) as Texture2D;
	}
}
