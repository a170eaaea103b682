// Engine stand-in: Object (null-equality of destroyed objects, Instantiate, Destroy) and GameObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal int id = ++lastId;
		internal bool destroyed;
		string objName = "";

		public virtual string name
		{
			get { return objName; }
			set { objName = value; }
		}

		internal virtual bool Alive { get { return !destroyed; } }

		static bool IsNull(Object o)
		{
			return (object)o == null || !o.Alive;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn && ((object)a == null || (object)b == null || ReferenceEquals(a, b));
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object))
				return false;
			return this == (Object)other;
		}

		public override int GetHashCode() { return id; }

		internal Object CloneRaw()
		{
			Object o = (Object)MemberwiseClone();
			o.id = ++lastId;
			o.destroyed = false;
			return o;
		}

		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
				EngineHost.pendingDestroy.Add(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in EngineHost.Objects)
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && c.Alive)
						return c;
			}
			return null;
		}

		// Deep copy of the original's hierarchy; references inside it are remapped to the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here; Unity's Instantiate also takes a component and
			// returns the copy of it, where this cast throws.
			GameObject src = (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> made = new List<GameObject>();
			GameObject copy = CopyTree(src, null, map, made);
			foreach (GameObject go in made)
				foreach (Component c in go.components)
					if (!(c is Transform))
						FixFields(c, map);
			copy.name = src.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			if (!EngineHost.BuildingPrefabs)
			{
				foreach (GameObject go in made)
				{
					go.inScene = true;
					EngineHost.Objects.Add(go);
				}
				foreach (GameObject go in made)
					go.RunPendingAwakes();
			}
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
		{
			GameObject go = new GameObject(src.name, false);
			made.Add(go);
			map[src] = go;
			go.tag = src.tag;
			go.activeSelf = src.activeSelf;
			Transform t = go.transform, st = src.transform;
			map[st] = t;
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			if (parent != null)
			{
				t.parentT = parent;
				parent.children.Add(t);
			}
			foreach (Component c in src.components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)c.CloneRaw();
				cc.go = go;
				cc.ResetCopy();
				go.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in st.children)
				CopyTree(child.gameObject, t, map, made);
			return go;
		}

		static void FixFields(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v == null)
						continue;
					object nv = CopyValue(v, map);
					if (!ReferenceEquals(nv, v))
						f.SetValue(c, nv);
				}
			}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o)
				return map.TryGetValue(o, out Object m) ? m : o;
			if (v is GUIStyle s)
				return s.Copy();
			if (v is Array a)
			{
				Array na = (Array)a.Clone();
				for (int i = 0; i < na.Length; i++)
					if (na.GetValue(i) is Object e && map.TryGetValue(e, out Object m))
						na.SetValue(m, i);
				return na;
			}
			Type vt = v.GetType();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(vt, v);
				for (int i = 0; i < nl.Count; i++)
					if (nl[i] is Object e && map.TryGetValue(e, out Object m))
						nl[i] = m;
				return nl;
			}
			return v;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; } = true;

		public GameObject() : this("New Game Object", !EngineHost.BuildingPrefabs)
		{
		}

		internal GameObject(string name, bool addToScene)
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			if (addToScene)
			{
				inScene = true;
				EngineHost.Objects.Add(this);
			}
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform p = transform.parentT;
				return activeSelf && (p == null || p.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			// Only pending Awake messages follow; Unity also sends OnEnable on activation and
			// OnDisable on deactivation.
			if (value)
				RunPendingAwakes();
		}

		// Awake for behaviours that have not had it, now that they are in the scene and active.
		internal void RunPendingAwakes()
		{
			if (!inScene || destroyed || !activeInHierarchy)
				return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed)
				{
					mb.awoken = true;
					EngineHost.Send(mb, "Awake");
				}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.RunPendingAwakes();
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					return t;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			// Unity's serializer never leaves a public GUIStyle field null.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle(f.Name));
			components.Add(c);
			RunPendingAwakes();
			return c;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name)
		{
			int slash = name.IndexOf('/');
			if (slash >= 0)
			{
				GameObject root = null;
				// Only one slash is handled: "a/b/c" looks for a child of "a" named "b/c", where
				// Unity walks the whole path.
				string rootName = name.Substring(0, slash), childName = name.Substring(slash + 1);
				foreach (GameObject go in EngineHost.Objects)
					if (go.transform.parentT == null && go.activeSelf && go.name == rootName)
					{
						root = go;
						break;
					}
				if (root == null)
					return null;
				foreach (Transform child in root.transform.children)
					if (child.gameObject.activeSelf && child.gameObject.name == childName)
						return child.gameObject;
				return null;
			}
			foreach (GameObject go in EngineHost.Objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		// Marks this object, its components and its children destroyed and takes them out of the scene.
		internal void DestroyTree()
		{
			if (destroyed)
				return;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.DestroyTree();
			// No OnDisable or OnDestroy message goes to the behaviours, unlike Unity.
			destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			EngineHost.Objects.RemoveAll(o => ReferenceEquals(o, this));
			inScene = false;
			Transform p = transform.parentT;
			if (p != null)
				p.children.RemoveAll(o => ReferenceEquals(o, transform));
		}
	}
}
