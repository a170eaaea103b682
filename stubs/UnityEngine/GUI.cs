// Engine stand-in: immediate-mode GUI that records what each OnGUI pass draws (see EngineHost.GuiEntries).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// One drawn item of the last OnGUI pass; Rect is in screen pixels (top-left origin).
	public class GUIEntry
	{
		public string Kind, Name, Text;
		public Rect Rect;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;

		internal GUIStyleState Copy()
		{
			return (GUIStyleState)MemberwiseClone();
		}
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public TextAnchor alignment;
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;

		/// <summary>
		/// Unity's GUIStyle has no constructor that takes a name; here the name is what a Label or
		/// Button records, and AddComponent passes in the field's name.
		/// </summary>
		public GUIStyle(string name)
		{
			this.name = name;
		}

		internal GUIStyle Copy()
		{
			GUIStyle s = (GUIStyle)MemberwiseClone();
			s.normal = normal == null ? null : normal.Copy();
			s.active = active == null ? null : active.Copy();
			return s;
		}
	}

	public static class GUI
	{
		// An open group or scroll view: the offset it adds and its visible area on screen.
		struct Area
		{
			public Vector2 offset;
			public Rect clip;
		}

		static readonly List<Area> areas = new List<Area>();

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = Color.white;

		internal static void BeginPass()
		{
			areas.Clear();
			matrix = Matrix4x4.identity;
			color = Color.white;
		}

		static Rect ToScreen(Rect r)
		{
			if (areas.Count > 0)
			{
				Vector2 o = areas[areas.Count - 1].offset;
				r.x += o.x;
				r.y += o.y;
			}
			Matrix4x4 m = matrix;
			return new Rect(m.translation.x + m.scale.x * r.x, m.translation.y + m.scale.y * r.y, m.scale.x * r.width, m.scale.y * r.height);
		}

		static Rect Record(string kind, string name, string text, Rect r)
		{
			Rect s = ToScreen(r);
			EngineHost.GuiEntries.Add(new GUIEntry { Kind = kind, Name = name ?? "", Text = text ?? "", Rect = s });
			return s;
		}

		static string NameOf(Object o)
		{
			return o == null ? "" : o.name;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("Texture", NameOf(image), "", position);
		}

		public static void Label(Rect position, Texture image)
		{
			Record("Label", NameOf(image), "", position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("Label", style == null ? "" : style.name, text, position);
		}

		// True when the pending click lies inside the button and inside every open group / scroll view.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			// The style is used only for its name. The button fires on the frame the host calls
			// Press, unlike Unity, where it fires when the mouse is released over it; clearing the
			// click lets only the first matching button take it.
			Rect s = Record("Button", style == null ? "" : style.name, text, position);
			Vector2? click = EngineHost.PendingClick;
			if (click == null || !s.Contains(click.Value))
				return false;
			if (areas.Count > 0 && !areas[areas.Count - 1].clip.Contains(click.Value))
				return false;
			EngineHost.PendingClick = null;
			return true;
		}

		static void Push(Rect screenArea, Vector2 offset)
		{
			Rect clip = screenArea;
			if (areas.Count > 0)
			{
				Rect p = areas[areas.Count - 1].clip;
				float x0 = Math.Max(p.xMin, clip.xMin), y0 = Math.Max(p.yMin, clip.yMin);
				float x1 = Math.Min(p.xMax, clip.xMax), y1 = Math.Min(p.yMax, clip.yMax);
				clip = new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
				offset += areas[areas.Count - 1].offset;
			}
			areas.Add(new Area { offset = offset, clip = clip });
		}

		static void Pop()
		{
			if (areas.Count > 0)
				areas.RemoveAt(areas.Count - 1);
		}

		public static void BeginGroup(Rect position)
		{
			Push(ToScreen(position), new Vector2(position.x, position.y));
		}

		public static void EndGroup()
		{
			Pop();
		}

		// The inner rect's (x, y) is drawn at the view's top-left; the scroll stops at both ends of the contents.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
			Push(ToScreen(position), new Vector2(position.x - scrollPosition.x - viewRect.x, position.y - scrollPosition.y - viewRect.y));
			return scrollPosition;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			return BeginScrollView(position, scrollPosition, viewRect);
		}

		public static void EndScrollView()
		{
			Pop();
		}
	}
}
