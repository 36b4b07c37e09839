// Stand-in for iTween: MoveTo, ScaleTo, RotateTo and RotateAdd with x, y, z, islocal, delay, time,
// loops and oncomplete, plus Stop, Pause and Resume. Every ease type runs linear; a tween that does
// not loop still ends exactly on its values. Each tween is a script on the tweened object, as in
// iTween.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeOutBounce, easeInOutBack, easeOutElastic, easeInOutElastic }

	public enum LoopType { none, loop, pingPong }

	Hashtable args;
	string kind;
	float elapsed;
	bool running, paused;
	Vector3 from, to;

	/// <summary>Keys are read in any case, so "looptype" and "loopType" are one key.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move");

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale");

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate");

	public static void RotateAdd(GameObject target, Hashtable args) => Launch(target, args, "rotateadd");

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.kind = kind;
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>())
		{
			tween.enabled = false;
			Destroy(tween);
		}
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>()) tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>()) tween.paused = false;
	}

	float Number(string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	void Update()
	{
		if (paused || (elapsed += Time.deltaTime) < Number("delay", 0)) return;
		if (!running)
		{
			running = true;
			from = Value;
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			if (kind == "rotateadd") to = from + new Vector3(Number("x", 0), Number("y", 0), Number("z", 0));
		}
		float done = (elapsed - Number("delay", 0)) / Number("time", 1);
		LoopType loop = args["looptype"] is LoopType type ? type : LoopType.none;
		if (loop == LoopType.loop) done %= 1;
		else if (loop == LoopType.pingPong) done = 1 - Math.Abs(done % 2 - 1);
		else if (done >= 1)
		{
			Value = to;
			enabled = false;
			Destroy(this);
			string message = args["oncomplete"] as string;
			if (!string.IsNullOrEmpty(message))
				((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message, args["oncompleteparams"]);
			return;
		}
		Value = new Vector3(from.x + (to.x - from.x) * done, from.y + (to.y - from.y) * done, from.z + (to.z - from.z) * done);
	}

	Vector3 Value
	{
		get
		{
			if (kind == "scale") return transform.localScale;
			if (kind.StartsWith("rotate")) return transform.localRotation.euler;
			return args["islocal"] is true ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind.StartsWith("rotate")) transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (args["islocal"] is true) transform.localPosition = value;
			else transform.position = value;
		}
	}
}
