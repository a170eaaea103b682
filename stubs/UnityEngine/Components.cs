// Engine stand-in: components (Transform, behaviours, renderer, colliders, audio, camera) and assets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		internal override bool Alive { get { return !destroyed && (object)go != null && !go.destroyed; } }

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public AudioSource audio { get { return go.GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }

		// Called on a fresh member-wise copy made by Instantiate.
		internal virtual void ResetCopy()
		{
		}
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		public Vector3 localPosition
		{
			get { return localPos; }
			set { localPos = value; }
		}

		public Quaternion localRotation
		{
			get { return localRot; }
			set { localRot = value; }
		}

		public Vector3 localScale
		{
			get { return localScl; }
			set { localScl = value; }
		}

		// World values; the parent's scale is ignored.
		public Vector3 position
		{
			// Unity's world position applies the parent's scale as well.
			get { return parentT == null ? localPos : parentT.position + parentT.rotation * localPos; }
			set { localPos = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Transform parent
		{
			get { return parentT; }
			set { SetParent(value); }
		}

		// Keeps the world position and rotation, as Unity's parent setter does.
		public void SetParent(Transform p)
		{
			Vector3 wp = position;
			Quaternion wr = rotation;
			if (parentT != null)
				parentT.children.RemoveAll(t => ReferenceEquals(t, this));
			parentT = p;
			if (p != null)
				p.children.Add(this);
			position = wp;
			rotation = wr;
		}

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(float x, float y, float z)
		{
			localRot = localRot * Quaternion.Euler(x, y, z);
		}

		public void Translate(Vector3 v)
		{
			position += rotation * v;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void ResetCopy()
		{
			awoken = false;
			started = false;
		}

		public void Invoke(string methodName, float time)
		{
			EngineHost.AddInvoke(this, methodName, time);
		}

		public void CancelInvoke()
		{
			EngineHost.CancelInvokes(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			EngineHost.CancelInvokes(this, methodName);
		}

		public static void print(object message)
		{
			EngineHost.Print(message == null ? "Null" : message.ToString());
		}
	}

	public class Renderer : Component
	{
		Material mat;

		public bool enabled { get; set; } = true;

		// Each renderer has its own material instance.
		public Material material
		{
			get { return mat ?? (mat = new Material()); }
			set { mat = value; }
		}

		internal override void ResetCopy()
		{
			if (mat != null)
				mat = new Material(mat);
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	// A one-shot particle effect: with autodestruct its object removes itself once played, about a second after it appears.
	public class ParticleAnimator : MonoBehaviour
	{
		public bool autodestruct;

		void Start()
		{
			if (autodestruct)
				Invoke("Played", 1f);
		}

		void Played()
		{
			Destroy(gameObject);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		internal virtual bool GetBox(out Vector3 min, out Vector3 max)
		{
			min = max = Vector3.zero;
			return false;
		}
	}

	// The axis-aligned box that holds the object's scaled and turned box around its world position.
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center = Vector3.zero;

		internal override bool GetBox(out Vector3 min, out Vector3 max)
		{
			Vector3 half = size * 0.5f;
			for (Transform t = transform; t != null; t = t.parentT)
				half = new Vector3(half.x * t.localScale.x, half.y * t.localScale.y, half.z * t.localScale.z);
			Quaternion q = transform.rotation;
			// Unity tests the turned box itself, so this enclosing box can touch others where
			// Unity's would not.
			Vector3 ax = q * new Vector3(half.x, 0, 0), ay = q * new Vector3(0, half.y, 0), az = q * new Vector3(0, 0, half.z);
			Vector3 extent = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
				Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
			Vector3 c = transform.position + center;
			min = c - extent;
			max = c + extent;
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute { get; set; }

		public void Play()
		{
			Report();
		}

		/// <summary>
		/// The clip is ignored and nothing is heard; only the object's name is recorded, whereas
		/// Unity plays the clip.
		/// </summary>
		public void PlayOneShot(AudioClip oneShot)
		{
			Report();
		}

		// A muted source plays silently; a disabled one or one on an inactive object does not play.
		void Report()
		{
			if (Alive && enabled && go.activeInHierarchy && !mute)
				EngineHost.Sounds.Add(go.name);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				// The first active, enabled camera is returned whatever its tag, whereas Unity
				// looks for the camera tagged MainCamera.
				foreach (GameObject go in EngineHost.Objects)
					if (go.activeInHierarchy)
						foreach (Component c in go.components)
							if (c is Camera cam && cam.enabled && !cam.destroyed)
								return cam;
				return null;
			}
		}

		// The camera looks straight down on the board.
		public Ray ScreenPointToRay(Vector3 screen)
		{
			// The ray is fixed at 150 pixels a unit around (512, 384) and ignores this camera's
			// transform and projection, which Unity uses.
			return new Ray(new Vector3((screen.x - 512) / 150f, 100, (screen.y - 384) / 150f), Vector3.down);
		}
	}

	public class Texture : Object
	{
		public int width { get; set; } = 64;
		public int height { get; set; } = 64;
	}

	public class Texture2D : Texture
	{
		public Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }

		public Material()
		{
			name = "Material";
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
		}
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}
}
