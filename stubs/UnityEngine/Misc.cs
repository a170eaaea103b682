// Engine stand-in: PlayerPrefs (file PlayerPrefs.txt), Resources, Physics ray casts.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	// Kept in PlayerPrefs.txt in the working folder: "name<TAB>i<TAB>123" or "name<TAB>s<TAB>text";
	// a hand-written "name=123" line is read too.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static SortedDictionary<string, object> values;

		static SortedDictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new SortedDictionary<string, object>(System.StringComparer.Ordinal);
					if (File.Exists(FileName))
						foreach (string line in File.ReadAllLines(FileName))
							ReadLine(line);
				}
				return values;
			}
		}

		static void ReadLine(string line)
		{
			string[] p = line.Split('\t');
			if (p.Length == 3 && p[1] == "i" && int.TryParse(p[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int n))
				values[p[0]] = n;
			else if (p.Length == 3 && p[1] == "s")
				values[p[0]] = p[2];
			else if (p.Length == 1 && line.IndexOf('=') > 0)
			{
				int eq = line.IndexOf('=');
				string key = line.Substring(0, eq).Trim(), v = line.Substring(eq + 1).Trim();
				if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
					values[key] = n;
				else
					values[key] = v;
			}
		}

		public static void Save()
		{
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				if (kv.Value is int n)
					b.Append(kv.Key).Append("\ti\t").Append(n.ToString(CultureInfo.InvariantCulture)).Append('\n');
				else
					b.Append(kv.Key).Append("\ts\t").Append((string)kv.Value).Append('\n');
			}
			File.WriteAllText(FileName, b.ToString());
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out object v) && v is int n ? n : 0;
		}

		public static string GetString(string key)
		{
			return Values.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetInt(string key, int value)
		{
			// Each set writes the whole file at once, where Unity keeps changes in memory until
			// Save or quitting.
			Values[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? "";
			Save();
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		static readonly Dictionary<string, Texture2D> placeholders = new Dictionary<string, Texture2D>();

		// A registered asset, else a blank placeholder texture named by the path (the same one each time).
		public static Object Load(string path)
		{
			if (registered.TryGetValue(path, out Object o))
				return o;
			// Unity returns null for a path with no asset; this stub returns a texture instead, so
			// a missing asset goes unnoticed.
			if (!placeholders.TryGetValue(path, out Texture2D t))
			{
				t = new Texture2D();
				t.name = path;
				placeholders[path] = t;
			}
			return t;
		}

		/// <summary>
		/// Does nothing and returns nothing, where Unity unloads assets and returns an
		/// AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// A vertical ray: hits the collider whose box contains the ray's (x, z) and has the highest top.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.NegativeInfinity;
			foreach (Collider c in EngineHost.LiveColliders())
			{
				c.GetBox(out Vector3 min, out Vector3 max);
				Vector3 o = ray.origin;
				if (o.x >= min.x && o.x <= max.x && o.z >= min.z && o.z <= max.z && max.y > best)
				{
					best = max.y;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}
}
