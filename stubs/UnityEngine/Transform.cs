// Stand-in for the Unity engine (not Unity): Transform, the hierarchy. Positions add up along the
// parents (no parent scale or rotation); a rotation is kept as its Euler angles.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Quaternion rotation { get; set; }

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT == null ? value : value - parentT.position; }
		}

		/// <summary>Setting it keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 world = position;
				if (parentT != null) parentT.children.Remove(this);
				else Engine.roots.Remove(go);
				parentT = value;
				if (value != null) value.children.Add(this);
				else Engine.roots.Add(go);
				position = world;
			}
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentT != null) t = t.parentT;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Finds a child by name or "a/b" path, inactive ones included. On a blank
		/// placeholder a missing child is made blank.</summary>
		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
					if (!c.go.destroyed && c.name == part) { next = c; break; }
				if (next == null && t.go.placeholder) next = Engine.Blank(part, t).transform;
				if (next == null) return null;
				t = next;
			}
			return t;
		}
	}
}
