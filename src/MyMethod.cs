using UnityEngine;

namespace MyLibrary {

	/// <summary>
	/// Shared helpers for making objects from the Resources folder.
	/// </summary>
	public class MyMethod {

		/// <summary>
		/// Loads the prefab at path from Resources, makes a copy and puts it under parent.
		/// </summary>
		public static GameObject _ObjectInstanceStartRetrun(string path, Transform parent){
			GameObject goObj = Object.Instantiate(Resources.Load(path)) as GameObject;
			goObj.transform.parent = parent;
			return goObj;
		}

		/// <summary>
		/// As above, then sets the copy's local scale and local position.
		/// </summary>
		public static GameObject _ObjectInstanceStartRetrun(string path, Transform parent, Vector3 scale, Vector3 position){
			GameObject goObj = _ObjectInstanceStartRetrun(path, parent);
			goObj.transform.localScale = scale;
			goObj.transform.localPosition = position;
			return goObj;
		}
	}
}
