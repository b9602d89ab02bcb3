// Stand-in for the Unity engine (not Unity): the player loop. Frames of 1/30 s of simulated time
// (Start, Update, coroutines, Invoke, OnGUI, then Destroy and LoadLevel at the end of the frame),
// messages, Instantiate and the blank placeholders of missing art. The host drives it through the
// few public members: Frame, Load, Blank, Objects, Components, Log and LoadLevelHandler.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator it;
			public Coroutine handle = new Coroutine();
			public int frame;
			public double at;
		}

		internal class Delayed
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
		}

		internal static readonly object NoValue = new object();
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Delayed> invokes = new List<Delayed>();
		internal static string pendingLevel;
		internal static int frameCount;
		internal static double time;
		static bool loading;
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>Where the engine prints (console errors, sounds, texts, URLs).</summary>
		public static Action<string> Log = Console.WriteLine;

		/// <summary>Called at the end of the frame in which Application.LoadLevel was called.</summary>
		public static Action<string> LoadLevelHandler;

		/// <summary>Destroys every root object, then builds a scene the way a scene file would:
		/// Awake runs once everything in it is made.</summary>
		public static void Load(Action build)
		{
			foreach (GameObject go in roots.ToList()) DestroyNow(go);
			routines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (GameObject go in roots.ToList()) AwakeAll(go);
		}

		/// <summary>A blank placeholder (missing art) in the scene, under parent or at the root.</summary>
		public static GameObject Blank(string name, Transform parent)
		{
			GameObject go = new GameObject(name);
			go.placeholder = true;
			if (parent != null) go.transform.parent = parent;
			return go;
		}

		public static void Frame()
		{
			frameCount++;
			time += Time.deltaTime;
			List<MonoBehaviour> all = Running().ToList();
			foreach (MonoBehaviour mb in all)
				if (!mb.started && IsRunning(mb)) { mb.started = true; Message(mb, "Start"); }
			foreach (MonoBehaviour mb in all)
				if (mb.started && IsRunning(mb)) Message(mb, "Update");
			foreach (Routine r in routines.ToList())
			{
				// A coroutine ends here only when its owner is destroyed, so it keeps running
				// while the owner's GameObject is inactive; Unity stops a coroutine once that
				// GameObject is deactivated.
				if (r.owner.destroyed) routines.Remove(r);
				else if (frameCount >= r.frame && time + 1e-4 >= r.at && !Step(r)) routines.Remove(r);
			}
			foreach (Delayed d in invokes.Where(d => time + 1e-4 >= d.at).ToList())
			{
				invokes.Remove(d);
				if (!d.owner.destroyed) Call(d.owner, d.method, NoValue);
			}
			// OnGUI runs once per frame here, with no GUI event; Unity may call it several times
			// in a frame, once for each GUI event, such as layout and repaint.
			foreach (MonoBehaviour mb in Running().ToList())
				if (IsRunning(mb)) Message(mb, "OnGUI");
			while (destroyQueue.Count > 0)
			{
				List<Object> list = destroyQueue.ToList();
				destroyQueue.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				if (LoadLevelHandler != null) LoadLevelHandler(level);
			}
		}

		/// <summary>Every object in the scene, parents before children.</summary>
		public static IEnumerable<GameObject> Objects()
		{
			Stack<Transform> stack = new Stack<Transform>();
			for (int i = roots.Count - 1; i >= 0; i--) stack.Push(roots[i].transform);
			while (stack.Count > 0)
			{
				Transform t = stack.Pop();
				if (t.go.destroyed) continue;
				yield return t.go;
				for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
			}
		}

		/// <summary>An object's components as they are, with nothing made blank.</summary>
		public static IEnumerable<Component> Components(GameObject go)
		{
			return go.components;
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return Objects().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>().ToList());
		}

		static bool IsRunning(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.awoken && mb.enabled && mb.go.activeInHierarchy;
		}

		internal static void Added(Component c)
		{
			if (!loading && c is MonoBehaviour && c.go.activeInHierarchy) AwakeAll(c.go);
		}

		internal static void AwakeAll(GameObject go)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
			foreach (Transform child in go.transform.children.ToList()) AwakeAll(child.go);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				Collect(go, tree);
				foreach (GameObject g in tree)
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
						if (mb.awoken && !mb.destroyed) Message(mb, "OnDestroy");
				foreach (GameObject g in tree)
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
				}
				Transform t = (Transform)go.components[0];
				if (t.parentT != null) t.parentT.children.Remove(t);
				else roots.Remove(go);
				return;
			}
			Component comp = (Component)o;
			MonoBehaviour behaviour = comp as MonoBehaviour;
			if (behaviour != null && behaviour.awoken) Message(behaviour, "OnDestroy");
			comp.destroyed = true;
			comp.go.components.Remove(comp);
		}

		static void Collect(GameObject go, List<GameObject> tree)
		{
			tree.Add(go);
			foreach (Transform child in go.transform.children) Collect(child.go, tree);
		}

		// ---- Instantiate: a deep copy of the hierarchy, its components and their serialized fields

		internal static GameObject Copy(GameObject original, Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool was = loading;
			loading = true;
			GameObject copy;
			try
			{
				copy = CopyTree(original, parent, map);
				copy.name = original.name + "(Clone)";
				foreach (KeyValuePair<Object, Object> pair in map.ToList())
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			}
			finally { loading = was; }
			if (!loading) AwakeAll(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name, parent == null);
			dst.placeholder = src.placeholder;
			dst.activeSelf = src.activeSelf;
			dst.tag = src.tag;
			if (parent != null) { dst.transform.parentT = parent; parent.children.Add(dst.transform); }
			Transform from = (Transform)src.components[0];
			dst.transform.localPosition = from.localPosition;
			dst.transform.localScale = from.localScale;
			dst.transform.rotation = from.rotation;
			map[src] = dst;
			map[from] = dst.transform;
			foreach (Component c in src.components.Skip(1))
			{
				Component made = (Component)Activator.CreateInstance(c.GetType());
				made.go = dst;
				dst.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in from.children.ToList()) CopyTree(child.go, dst.transform, map);
			return dst;
		}

		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(AnyInstance))
					if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
						yield return f;
		}

		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(src.GetType()))
			{
				object value = f.GetValue(src);
				Array array = value as Array;
				if (array != null)
				{
					array = (Array)array.Clone();
					for (int i = 0; i < array.Length; i++) array.SetValue(Remap(array.GetValue(i), map), i);
					value = array;
				}
				// Values that are not Unity objects, such as a List or an instance of another
				// class, go to the copy as the same reference the original holds, whereas Unity's
				// Instantiate gives the copy its own deserialized instance.
				f.SetValue(dst, Remap(value, map));
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object mapped;
			return o != null && map.TryGetValue(o, out mapped) ? mapped : value;
		}

		/// <summary>Unity's serializer gives a string field with no initializer "".</summary>
		internal static void BlankStrings(Component c)
		{
			foreach (FieldInfo f in SerializedFields(c.GetType()))
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
		}

		internal static Type FindType(string name)
		{
			Type found;
			if (!types.TryGetValue(name, out found))
			{
				found = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
					.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
				types[name] = found;
			}
			return found;
		}

		// ---- messages and coroutines

		/// <summary>SendMessage: every component's method of that name, private included; no
		/// receiver is no error.</summary>
		internal static void Send(GameObject go, string method, object value)
		{
			if (!go.activeInHierarchy) return;
			// Components without the method are skipped and nothing is printed, unlike Unity,
			// whose SendMessage logs an error by default when no component on the object has a
			// receiver.
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				if (!mb.destroyed && Methods(mb.GetType(), method).Any()) Call(mb, method, value);
		}

		static IEnumerable<MethodInfo> Methods(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(AnyInstance))
					if (m.Name == name) yield return m;
		}

		/// <summary>Calls a method by name as SendMessage and StartCoroutine(string) do: the overload
		/// whose parameter takes the value, else the parameterless one; an IEnumerator is started.</summary>
		internal static Coroutine Call(MonoBehaviour mb, string method, object value)
		{
			List<MethodInfo> found = Methods(mb.GetType(), method).ToList();
			MethodInfo none = found.FirstOrDefault(m => m.GetParameters().Length == 0);
			MethodInfo one = value == NoValue ? null : found.FirstOrDefault(m => m.GetParameters().Length == 1 && Takes(m.GetParameters()[0].ParameterType, value));
			MethodInfo pick = one ?? none;
			if (pick == null)
			{
				Log(found.Count == 0
					? "[error] Coroutine or method '" + method + "' couldn't be started on " + mb.GetType().Name + "!"
					: "[error] Failed to call function " + method + " of class " + mb.GetType().Name + ": no overload takes " + (value == NoValue ? "no value" : value == null ? "null" : value.GetType().Name));
				return new Coroutine { done = true };
			}
			object result;
			try { result = pick.Invoke(mb, one != null ? new object[] { value } : null); }
			catch (TargetInvocationException e) { Error(e.InnerException); return new Coroutine { done = true }; }
			IEnumerator it = result as IEnumerator;
			return it != null ? StartRoutine(mb, it) : new Coroutine { done = true };
		}

		static bool Takes(Type type, object value)
		{
			return value == null ? !type.IsValueType : type.IsInstanceOfType(value);
		}

		static void Message(MonoBehaviour mb, string method)
		{
			MethodInfo m = Methods(mb.GetType(), method).FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return;
			object result;
			try { result = m.Invoke(mb, null); }
			catch (TargetInvocationException e) { Error(e.InnerException); return; }
			IEnumerator it = result as IEnumerator;
			if (it != null) StartRoutine(mb, it);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it };
			if (Step(r)) routines.Add(r);
			return r.handle;
		}

		static bool Step(Routine r)
		{
			try
			{
				if (!r.it.MoveNext()) { r.handle.done = true; return false; }
			}
			catch (Exception e) { Error(e); r.handle.done = true; return false; }
			// Only WaitForSeconds delays a coroutine past the next frame here; any other yielded
			// value, a Coroutine from StartCoroutine included, resumes it one frame later, whereas
			// Unity makes a yielded Coroutine wait until that coroutine has finished.
			WaitForSeconds wait = r.it.Current as WaitForSeconds;
			r.frame = frameCount + 1;
			r.at = wait != null ? time + wait.seconds : 0;
			return true;
		}

		/// <summary>Prints an exception as Unity's console does, and the game goes on.</summary>
		internal static void Error(Exception e)
		{
			string where = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0) ?? "";
			Log("[error] " + e.GetType().Name + ": " + e.Message + (where.Length > 0 ? "\n  " + where : ""));
		}
	}
}
