// Stand-in for the Unity engine (not Unity): its object model, Object, GameObject, Component,
// Behaviour and MonoBehaviour, with only the members the scripts and the host call, behaving as
// Unity does where the scripts rely on it (see Engine.cs for frames, messages and coroutines).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objName;
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Engine.destroyQueue.Add(obj);
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied in this stub, and a Component throws
			// InvalidCastException; Unity also accepts a component, copying its GameObject and
			// returning the copied component.
			return Engine.Copy((GameObject)original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool placeholder;

		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			Transform t = new Transform();
			t.go = this;
			components.Add(t);
			if (inScene) Engine.roots.Add(this);
		}

		internal GameObject Alive()
		{
			if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			return this;
		}

		public Transform transform { get { return (Transform)Alive().components[0]; } }

		public GameObject gameObject { get { return this; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentT)
					if (!t.go.activeSelf) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			Alive();
			bool was = activeInHierarchy;
			activeSelf = value;
			// Only Awake runs on activation here; Unity also sends OnEnable, which this engine
			// never calls.
			if (!was && activeInHierarchy) Engine.AwakeAll(this);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in Alive().components)
				if (type.IsInstanceOfType(c)) return c;
			// On a placeholder, a missing component is added and returned, where Unity's
			// GetComponent returns null.
			return placeholder ? AddComponent(type) : null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in Alive().components)
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					if (t.Name == type) return c;
			Type found = Engine.FindType(type);
			return placeholder && found != null ? AddComponent(found) : null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.go = Alive();
			Engine.BlankStrings(c);
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		/// <summary>Active objects only; a name nothing in the scene has gives a blank placeholder.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Objects())
				if (go.name == name && go.activeInHierarchy) return go;
			// Unity returns null here instead of making an object.
			return Engine.Blank(name, null);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.Objects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(Alive(), methodName, Engine.NoValue);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.Send(Alive(), methodName, value);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public override string name { get { return go.name; } set { go.name = value; } }

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go.transform; } }

		public Renderer renderer { get { return go.renderer; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }

		public Component GetComponent(string type) { return go.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool isEnabled = true;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartRoutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return Engine.Call(this, methodName, Engine.NoValue);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return Engine.Call(this, methodName, value);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Delayed { owner = this, method = methodName, at = Engine.time + time });
		}
	}

	public class Coroutine
	{
		internal bool done;
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
