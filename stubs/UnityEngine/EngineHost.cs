// Engine stand-in: the host side - the scene, one frame of the player loop, messages, Invoke timers,
// trigger physics, and the input the host feeds in for the next frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameTime = 1f / 30f;

		// Live scene objects in creation order (inactive ones included).
		public static List<GameObject> Objects { get; } = new List<GameObject>();
		// While true, new GameObjects are prefabs: not in the scene, no Awake.
		public static bool BuildingPrefabs { get; set; }
		public static Action<string> LevelLoader { get; set; }
		public static bool QuitRequested { get; set; }
		public static List<string> Sounds { get; } = new List<string>();
		public static List<string> Output { get; } = new List<string>();
		public static List<GUIEntry> GuiEntries { get; } = new List<GUIEntry>();
		// A click for GUI.Button, in screen pixels from the top-left; cleared at the end of the frame.
		public static Vector2? PendingClick { get; set; }

		class PendingInvoke
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public long seq;
		}

		internal static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		static long invokeSeq;
		static double clock;
		static List<(Collider, Collider)> touching = new List<(Collider, Collider)>();
		static HashSet<(int, int)> touchingKeys = new HashSet<(int, int)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static void Print(string line)
		{
			Output.Add(line);
		}

		public static void RegisterPrefab(string path, Object asset)
		{
			Resources.registered[path] = asset;
		}

		// Input for the next frame. Positions are in screen pixels with y from the bottom, as Unity's.
		public static void Press(Vector2 mousePos)
		{
			Input.mousePosition = new Vector3(mousePos.x, mousePos.y, 0);
			Input.mouseDown = true;
			PendingClick = new Vector2(mousePos.x, Screen.height - mousePos.y);
		}

		public static void Release()
		{
			Input.mouseUp = true;
		}

		public static void KeyDown(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		public static void SetTouches(params Touch[] touches)
		{
			Input.touchList = (Touch[])touches.Clone();
		}

		public static void SendApplicationPause(bool paused)
		{
			foreach (MonoBehaviour mb in Behaviours(Objects.ToArray()))
				if (Live(mb))
					Send(mb, "OnApplicationPause", paused);
		}

		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			clock += (double)FrameTime * Time.timeScale;
			Time.time = (float)clock;
			GameObject[] snapshot = Objects.ToArray();
			foreach (MonoBehaviour mb in Behaviours(snapshot))
				if (!mb.started && mb.awoken && mb.enabled && Live(mb))
				{
					mb.started = true;
					Send(mb, "Start");
				}
			foreach (MonoBehaviour mb in Behaviours(snapshot))
				if (mb.started && mb.enabled && Live(mb))
					Send(mb, "Update");
			RunInvokes();
			RunTriggers();
			GuiEntries.Clear();
			GUI.BeginPass();
			foreach (MonoBehaviour mb in Behaviours(Objects.ToArray()))
				if (mb.started && mb.enabled && Live(mb))
					Send(mb, "OnGUI");
			ProcessDestroys();
			Input.EndFrame();
			PendingClick = null;
			if (Application.levelToLoad != null)
			{
				string level = Application.levelToLoad;
				Application.levelToLoad = null;
				ClearScene();
				if (LevelLoader != null)
					LevelLoader(level);
			}
			if (Application.quit)
				QuitRequested = true;
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject[] objects)
		{
			foreach (GameObject go in objects)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb)
						yield return mb;
		}

		static bool Live(MonoBehaviour mb)
		{
			return mb.Alive && mb.go.inScene && mb.go.activeInHierarchy;
		}

		// Calls a message (public or private) by name; a script's exception is reported and play goes on, as in Unity.
		internal static bool Send(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, args.Length);
			if (m == null)
				return false;
			try
			{
				m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("Exception in " + mb.GetType().Name + "." + name + ": " + e.InnerException);
			}
			return true;
		}

		static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			(Type, string, int) key = (type, name, argCount);
			if (methods.TryGetValue(key, out MethodInfo found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == argCount)
					{
						found = m;
						break;
					}
			methods[key] = found;
			return found;
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay)
		{
			invokes.Add(new PendingInvoke { target = mb, method = method, due = clock + delay, seq = ++invokeSeq });
		}

		internal static void CancelInvokes(MonoBehaviour mb, string method)
		{
			invokes.RemoveAll(i => ReferenceEquals(i.target, mb) && (method == null || i.method == method));
		}

		// Due calls in due order; a call on a destroyed behaviour or an inactive object is dropped.
		static void RunInvokes()
		{
			List<PendingInvoke> due = invokes.FindAll(i => i.due <= clock + 1e-6);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.seq.CompareTo(b.seq));
			foreach (PendingInvoke i in due)
			{
				if (!invokes.Remove(i))
					continue;
				if (Live(i.target) && !Send(i.target, i.method))
					Console.Error.WriteLine("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
			}
		}

		internal static List<Collider> LiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider col && col.enabled && col.Alive && col.GetBox(out Vector3 a, out Vector3 b))
							list.Add(col);
			return list;
		}

		// Enter when two boxes start to overlap (strictly), exit when they part or one side goes away.
		// An object waiting to be destroyed at the end of the frame takes no part.
		static void RunTriggers()
		{
			List<Collider> cols = LiveColliders().FindAll(c => !Dying(c.go));
			Vector3[] min = new Vector3[cols.Count], max = new Vector3[cols.Count];
			for (int i = 0; i < cols.Count; i++)
				cols[i].GetBox(out min[i], out max[i]);
			List<(Collider, Collider)> now = new List<(Collider, Collider)>();
			HashSet<(int, int)> nowKeys = new HashSet<(int, int)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					if (ReferenceEquals(cols[i].go, cols[j].go))
						continue;
					if (min[i].x < max[j].x && min[j].x < max[i].x && min[i].y < max[j].y && min[j].y < max[i].y
						&& min[i].z < max[j].z && min[j].z < max[i].z)
					{
						now.Add((cols[i], cols[j]));
						nowKeys.Add(Key(cols[i], cols[j]));
					}
				}
			List<(Collider, Collider)> before = touching;
			HashSet<(int, int)> beforeKeys = touchingKeys;
			touching = now;
			touchingKeys = nowKeys;
			foreach ((Collider a, Collider b) in before)
				if (!nowKeys.Contains(Key(a, b)))
				{
					SendTrigger(a, b, "OnTriggerExit");
					SendTrigger(b, a, "OnTriggerExit");
				}
			foreach ((Collider a, Collider b) in now)
				if (!beforeKeys.Contains(Key(a, b)))
				{
					SendTrigger(a, b, "OnTriggerEnter");
					SendTrigger(b, a, "OnTriggerEnter");
				}
		}

		static bool Dying(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parentT)
				if (pendingDestroy.Contains(t.go))
					return true;
			return false;
		}

		static (int, int) Key(Collider a, Collider b)
		{
			return a.id < b.id ? (a.id, b.id) : (b.id, a.id);
		}

		// To every behaviour of the receiving object, enabled or not, and of its parents, as a
		// compound collider under one rigidbody reports to the body's object.
		static void SendTrigger(Collider self, Collider other, string message)
		{
			for (GameObject go = self.go; go != null; go = go.transform.parentT == null ? null : go.transform.parentT.go)
			{
				if (go.destroyed || !go.inScene || !go.activeInHierarchy)
					return;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.Alive)
						Send(mb, message, other);
			}
		}

		static void ProcessDestroys()
		{
			Object[] list = pendingDestroy.ToArray();
			pendingDestroy.Clear();
			foreach (Object o in list)
			{
				if (o is GameObject go)
					go.DestroyTree();
				else if (o is Component c)
				{
					if (c is Transform)
						continue;
					c.destroyed = true;
					c.go.components.RemoveAll(x => ReferenceEquals(x, c));
				}
				else
					o.destroyed = true;
			}
			invokes.RemoveAll(i => !i.target.Alive);
		}

		// Application.LoadLevel: every scene object goes (== null afterwards); statics and prefabs stay.
		static void ClearScene()
		{
			foreach (GameObject go in Objects.ToArray())
				go.DestroyTree();
			Objects.Clear();
			invokes.Clear();
			touching.Clear();
			touchingKeys.Clear();
			pendingDestroy.Clear();
		}
	}
}
