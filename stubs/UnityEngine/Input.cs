// Engine stand-in: Input (fed by EngineHost.Press/Release/KeyDown/SetTouches), Time, Screen, Application.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool mouseDown, mouseUp;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static Touch[] touchList = new Touch[0];

		public static bool multiTouchEnabled { get; set; } = true;
		// y runs from the bottom of the screen; keeps its last value.
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }

		// Drops what lasts one frame only.
		internal static void EndFrame()
		{
			mouseDown = false;
			mouseUp = false;
			keysDown.Clear();
			touchList = new Touch[0];
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Application
	{
		internal static string levelToLoad;
		internal static bool quit;

		public static bool isEditor { get { return false; } }

		public static void Quit()
		{
			quit = true;
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}
}
