// Stand-in for iTween (not iTween): a small working replacement of the calls the scripts make.
// MoveTo, RotateTo and ShakePosition add a component that moves its object over simulated time
// (linear or easeOutSine, once or ping-pong); Stop removes them. iTweenPath keeps the paths a scene
// names: none is here, so GetPath gives null and a move along it does nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine }

	public enum LoopType { pingPong }

	string kind;
	Vector3 from, to;
	Vector3[] path;
	float time = 1f, elapsed;
	bool local, pingPong, easeOut, stopped;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween) ((iTween)c).Finish();
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		if (args.ContainsKey("path") && args["path"] == null) return;
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.pingPong = args.ContainsKey("looptype") && args["looptype"].ToString() == "pingPong";
		object ease = args.ContainsKey("easetype") ? args["easetype"] : null;
		// Any ease other than easeOutSine runs linearly here, and so does a missing easetype,
		// unlike iTween, whose default ease is easeOutExpo.
		tween.easeOut = ease != null && ease.ToString() == "easeOutSine";
		if (args.ContainsKey("time")) tween.time = Convert.ToSingle(args["time"]);
		Transform t = target.transform;
		tween.from = kind == "rotate" ? t.eulerAngles : tween.local ? t.localPosition : t.position;
		tween.to = kind == "shake" ? new Vector3(0, 0, 0) : tween.from;
		if (args.ContainsKey("x")) tween.to.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) tween.to.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) tween.to.z = Convert.ToSingle(args["z"]);
		tween.path = args["path"] as Vector3[];
	}

	void Update()
	{
		if (stopped) return;
		elapsed = Math.Min(time, elapsed + Time.deltaTime);
		float f = time > 0f ? elapsed / time : 1f;
		if (easeOut) f = (float)Math.Sin(f * Math.PI / 2);
		Apply(f);
		if (elapsed < time) return;
		// Only moves loop here, so a ping-pong rotate ends after one pass, unlike iTween, which
		// loops RotateTo too.
		if (pingPong && kind == "move")
		{
			Vector3 back = from;
			from = to;
			to = back;
			elapsed = 0f;
		}
		else Finish();
	}

	void Apply(float f)
	{
		if (kind == "rotate") { transform.eulerAngles = from + (to - from) * f; return; }
		Vector3 at;
		if (kind == "shake")
		{
			float left = f < 1f ? 1f - f : 0f;
			at = from + new Vector3(to.x * Swing(), to.y * Swing(), to.z * Swing()) * left;
		}
		else if (path != null && path.Length > 1)
		{
			float along = f * (path.Length - 1);
			int i = Math.Min((int)along, path.Length - 2);
			at = path[i] + (path[i + 1] - path[i]) * (along - i);
		}
		else at = from + (to - from) * f;
		if (local) transform.localPosition = at;
		else transform.position = at;
	}

	static float Swing() { return UnityEngine.Random.Range(-1f, 1f); }

	void Finish()
	{
		if (stopped) return;
		stopped = true;
		Destroy(this);
	}
}

public class iTweenPath : MonoBehaviour
{
	public static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	public Vector3[] nodes = new Vector3[0];

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath found;
		return paths.TryGetValue(requestedName, out found) ? found.nodes : null;
	}
}
