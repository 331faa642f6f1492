// Stand-in for the iTween tweening library, written from its callers: MoveTo, MoveBy and RotateTo
// over "time" after "delay" in scaled time, eased by "easeInOutQuad" (linear otherwise), once or
// "pingPong" forever. A call that repeats the running tween of its kind on an object is ignored,
// another replaces it. The camera fade keeps its overlay's state and draws nothing.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static GameObject cameraFade;
	public static float cameraFadeAmount;

	string kind, call;
	bool by, pingPong, eased, begun;
	Vector3 from, to;
	float time, delay, elapsed, done;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", false, args); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, "move", true, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", false, args); }

	static void Launch(GameObject target, string kind, bool by, Hashtable args)
	{
		string call = by + string.Concat(args.Keys.Cast<object>().Select(k => k + "=" + args[k] + ";").OrderBy(s => s));
		iTween old = target.components.OfType<iTween>().FirstOrDefault(t => t.kind == kind);
		if (old != null && old.call == call)
			return;
		if (old != null)
			target.components.Remove(old);
		Func<string, float, float> arg = (key, otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
		Vector3 now = kind == "move" ? target.transform.position : target.transform.eulerAngles;
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.call = call;
		t.by = by;
		t.time = arg("time", 1);
		t.delay = arg("delay", 0);
		t.eased = "easeInOutQuad".Equals(args["easeType"]);
		t.pingPong = "pingPong".Equals(args["loopType"]);
		t.to = by ? new Vector3(arg("x", 0), arg("y", 0), arg("z", 0)) : new Vector3(arg("x", now.x), arg("y", now.y), arg("z", now.z));
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		Vector3 now = kind == "move" ? transform.position : transform.eulerAngles;
		if (!begun) {
			begun = true;
			from = now;
		}
		float p = (elapsed - delay) / time;
		p = pingPong ? 1 - Math.Abs(p % 2 - 1) : Math.Min(p, 1);
		float e = !eased ? p : p < 0.5f ? 2 * p * p : 1 - 2 * (1 - p) * (1 - p);
		// MoveBy adds what the ease gained since the last frame, so other movement adds to it.
		Vector3 v = by ? now + to * (e - done) : from + (to - from) * e;
		done = e;
		if (kind == "move")
			transform.position = v;
		else
			transform.eulerAngles = v;
		if (!pingPong && p >= 1)
			gameObject.components.Remove(this);
	}

	public static GameObject CameraFadeAdd() { return CameraFadeAdd(null, 999999); }

	public static GameObject CameraFadeAdd(Texture2D texture, int depth)
	{
		if (cameraFade == null)
			cameraFade = new GameObject("iTween Camera Fade");
		return cameraFade;
	}

	public static void CameraFadeFrom(Hashtable args) { cameraFadeAmount = Convert.ToSingle(args["amount"]); }

	public static void CameraFadeDestroy()
	{
		if (cameraFade != null)
			Destroy(cameraFade);
	}
}
