// Stand-in for the iTween add-on, not the real one: a small working tween with only what the
// game's scripts call. Each tween is a component on its object, run by the engine stand-in's
// frame loop.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBounce, easeInElastic }

	public enum LoopType { none, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float delay, time, elapsed = -1;

	/// <summary>
	/// Pairs of key and value; keys are taken in lower case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			table[((string)args[i]).ToLower()] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	/// <summary>
	/// Turns to the given angles in degrees; "speed" is in degrees a second.
	/// </summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = args.Contains("delay") ? System.Convert.ToSingle(args["delay"]) : 0;
	}

	float Number(string key)
	{
		return System.Convert.ToSingle(args[key]);
	}

	bool Local
	{
		get { return args.Contains("islocal") && (bool)args["islocal"]; }
	}

	Vector3 Value
	{
		get
		{
			if (kind == "scale") return transform.localScale;
			if (kind == "rotate") return transform.eulerAngles;
			return Local ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.eulerAngles = value;
			else if (Local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	/// <summary>
	/// Waits out the delay, then reads the start and runs over "time", or distance / "speed". At
	/// the end the value is exact and OnComplete is sent; a pingpong tween turns back instead.
	/// </summary>
	void Update()
	{
		if (elapsed < 0)
		{
			delay -= Engine.deltaTime;
			if (delay > 0)
			{
				return;
			}
			from = to = Value;
			if (args.Contains("scale")) to = (Vector3)args["scale"];
			if (args.Contains("x")) to.x = Number("x");
			if (args.Contains("y")) to.y = Number("y");
			if (args.Contains("z")) to.z = Number("z");
			Vector3 way = to - from;
			float distance = (float)System.Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
			time = args.Contains("time") ? Number("time") : args.Contains("speed") ? distance / Number("speed") : 1;
			elapsed = 0;
		}
		elapsed += Engine.deltaTime;
		float t = time > 0 ? System.Math.Min(1, elapsed / time) : 1;
		Value = from + (to - from) * Ease(t);
		if (t < 1)
		{
			return;
		}
		if (("" + args["looptype"]).ToLower() == "pingpong")
		{
			(from, to) = (to, from);
			elapsed = 0;
			return;
		}
		Destroy(this);
		if (args.Contains("oncomplete"))
		{
			((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"]);
		}
	}

	float Ease(float t)
	{
		switch (args["easetype"])
		{
			case EaseType.easeInOutBounce:
				return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
			case EaseType.easeInElastic:
				return t <= 0 || t >= 1 ? t : -(float)(System.Math.Pow(2, 10 * (t - 1)) * System.Math.Sin((t - 1.075) * 2 * System.Math.PI / 0.3));
			default:
				return t;
		}
	}

	/// <summary>
	/// Eases out with bounces: rises to 1 and drops back three times, each lower.
	/// </summary>
	static float Bounce(float t)
	{
		const float k = 7.5625f;
		if (t < 1 / 2.75f) return k * t * t;
		if (t < 2 / 2.75f) return k * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f) return k * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return k * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
