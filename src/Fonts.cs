using UnityEngine;

/// <summary>
/// Draws text one character at a time, each character with its own texture
/// ("Textures/FONTS/" + the character), w by h apart; "center" centres the text on x.
/// </summary>
public class Fonts {
	public static void drawFont(float x, float y, float w, float h, string text, string align)
	{
		if(align == "center")
			x -= text.Length * w / 2;
		for(int i = 0; i < text.Length; i++)
			GUI.DrawTexture(new Rect(x + i * w, y, w, h), Resources.Load("Textures/FONTS/" + text[i]) as Texture2D);
	}
}
