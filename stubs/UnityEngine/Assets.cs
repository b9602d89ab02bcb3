// Stand-in for the Unity engine (not Unity): assets and services the scripts call. Resources.Load
// gives blank assets (a placeholder GameObject named after the path's last part, or a blank clip
// for "Bgm/..."); PlayerPrefs keeps its ints in a plain text file; Application hands LoadLevel to
// the host at the end of the frame and prints OpenURL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, path.StartsWith("Bgm/") ? typeof(AudioClip) : typeof(GameObject));
		}

		public static Object Load(string path, Type type)
		{
			string last = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(AudioClip)) return new AudioClip { name = last };
			GameObject prefab = new GameObject(last, false);
			prefab.placeholder = true;
			return prefab;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class PlayerPrefs
	{
		static string path = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		/// <summary>The file the ints are kept in; setting it (re)loads them from there.</summary>
		public static string file
		{
			get { return path; }
			set { path = value; values = null; }
		}

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						int eq = line.LastIndexOf('=');
						if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
					}
			}
			return values;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static void OpenURL(string url) { Engine.Log("[url] " + url); }
	}

	public class AudioClip : Object { }

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }

		public string text { get; private set; }
	}

	/// <summary>The sound device is not here: Play and PlayOneShot print the clip's name.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play() { if (clip != null) Engine.Log("[bgm] " + clip.name); }

		public void Stop() { }

		public void PlayOneShot(AudioClip clip) { if (clip != null) Engine.Log("[se] " + clip.name); }
	}

	public class Material : Object
	{
		public int renderQueue;
	}

	public class Renderer : Component
	{
		Material mat;

		public Material material
		{
			get { return mat ?? (mat = new Material()); }
			set { mat = value; }
		}
	}

	public class Collider : Component
	{
		[SerializeField] bool isEnabled = true;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class BoxCollider : Collider { }

	public class Animator : Behaviour { }

	public class Collision
	{
		public GameObject gameObject { get; set; }
	}

	/// <summary>No Android player here: each call is printed.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public T GetStatic<T>(string fieldName)
		{
			Engine.Log("[android] " + className + "." + fieldName);
			return (T)Activator.CreateInstance(typeof(T), className + "." + fieldName);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Engine.Log("[android] " + className + "." + methodName + "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).className : a)) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
