using UnityEngine;

/// <summary>
/// Touch helpers for the scroll views.
/// </summary>
public class gui {
	/// <summary>
	/// Whether the current touch lies inside the rect. Touch y runs from the bottom, GUI y from the
	/// top.
	/// </summary>
	public static bool Contains_POS(Rect rect)
	{
		if(Input.touchCount == 0)
			return false;
		Vector2 pos = Input.touches[0].position;
		return rect.Contains(new Vector2(pos.x, Screen.height - pos.y));
	}
}
