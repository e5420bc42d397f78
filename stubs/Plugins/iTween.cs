// Stand-in for the iTween tweening plugin: move, rotate and scale tweens run by a component on the tweened object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInCubic, easeInOutQuad, easeOutQuint, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	// Duration in seconds; a script may change it while the tween runs.
	public float time;

	enum Kind { Move, Rotate, Scale }

	Kind kind;
	float?[] target = new float?[3];
	float speed;
	float autoTime;
	float delay;
	bool isLocal;
	EaseType easeType;
	LoopType loopType;
	string onComplete;
	GameObject onCompleteTarget;
	bool started;
	bool paused;
	bool done;
	bool reverse;
	float elapsed;
	Vector3 from;
	Vector3 to;
	Dictionary<string, object> arguments;

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Move);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Rotate);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Scale);
	}

	// Builds a table from key, value pairs; keys that are not strings are skipped.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		// Unlike iTween, whose Hash logs an error and returns null for an odd number of arguments
		// and throws on a repeated key, this stub drops the trailing value and lets a later pair
		// overwrite an earlier one.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			string key = args[i] as string;
			if (key != null)
			{
				table[key.ToLowerInvariant()] = args[i + 1];
			}
		}
		return table;
	}

	public static void Pause(GameObject target)
	{
		SetPaused(target, true);
	}

	public static void Resume(GameObject target)
	{
		SetPaused(target, false);
	}

	static void SetPaused(GameObject target, bool value)
	{
		if (target == null)
		{
			return;
		}
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.paused = value;
		}
	}

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (target == null)
		{
			return;
		}
		iTween tween = null;
		foreach (iTween other in target.GetComponents<iTween>())
		{
			if (other.kind == kind && !other.done)
			{
				tween = other;
			}
		}
		if (tween == null)
		{
			tween = target.AddComponent<iTween>();
		}
		else if (tween.Same(args))
		{
			// As iTween's conflict check: a tween identical to the one running is dropped, and the running one goes on.
			return;
		}
		tween.Setup(kind, args);
	}

	bool Same(Hashtable args)
	{
		if (arguments == null || arguments.Count != args.Count)
		{
			return false;
		}
		foreach (DictionaryEntry entry in args)
		{
			object value;
			string key = entry.Key as string;
			if (key == null || !arguments.TryGetValue(key.ToLowerInvariant(), out value) || !Equals(value, entry.Value))
			{
				return false;
			}
		}
		return true;
	}

	void Setup(Kind newKind, Hashtable args)
	{
		Dictionary<string, object> a = new Dictionary<string, object>();
		foreach (DictionaryEntry entry in args)
		{
			string key = entry.Key as string;
			if (key != null)
			{
				a[key.ToLowerInvariant()] = entry.Value;
			}
		}
		kind = newKind;
		arguments = a;
		target[0] = a.ContainsKey("x") ? Num(a["x"], 0f) : (float?)null;
		target[1] = a.ContainsKey("y") ? Num(a["y"], 0f) : (float?)null;
		target[2] = a.ContainsKey("z") ? Num(a["z"], 0f) : (float?)null;
		isLocal = a.ContainsKey("islocal") && a["islocal"] is bool && (bool)a["islocal"];
		delay = a.ContainsKey("delay") ? Num(a["delay"], 0f) : 0f;
		// With no easetype this stub eases linearly, while iTween's default ease is easeOutExpo.
		easeType = a.ContainsKey("easetype") && a["easetype"] is EaseType ? (EaseType)a["easetype"] : EaseType.linear;
		loopType = a.ContainsKey("looptype") && a["looptype"] is LoopType ? (LoopType)a["looptype"] : LoopType.none;
		onComplete = a.ContainsKey("oncomplete") ? a["oncomplete"] as string : null;
		onCompleteTarget = a.ContainsKey("oncompletetarget") && a["oncompletetarget"] is GameObject ? (GameObject)a["oncompletetarget"] : gameObject;
		speed = 0f;
		if (a.ContainsKey("time"))
		{
			time = Num(a["time"], 1f);
		}
		else if (a.ContainsKey("speed") && Num(a["speed"], 0f) > 0f)
		{
			// Provisional duration from the current values; recomputed at the start unless a script changed it.
			speed = Num(a["speed"], 0f);
			time = Duration(Current());
		}
		else
		{
			time = 1f;
		}
		autoTime = time;
		started = false;
		paused = false;
		done = false;
		reverse = false;
		elapsed = 0f;
	}

	static float Num(object value, float fallback)
	{
		return value is IConvertible && !(value is string) ? Convert.ToSingle(value) : fallback;
	}

	Vector3 Target(Vector3 start)
	{
		if (kind == Kind.Rotate)
		{
			// Rotations take the shorter way round (at most one turn is taken off), as iTween's RotateTo does.
			return new Vector3(Shorter(start.x, target[0] ?? start.x), Shorter(start.y, target[1] ?? start.y), Shorter(start.z, target[2] ?? start.z));
		}
		return new Vector3(target[0] ?? start.x, target[1] ?? start.y, target[2] ?? start.z);
	}

	static float Shorter(float start, float end)
	{
		return end - start < -180f ? end + 360f : end - start > 180f ? end - 360f : end;
	}

	float Duration(Vector3 start)
	{
		return (Target(start) - start).magnitude / speed;
	}

	Vector3 Current()
	{
		switch (kind)
		{
			case Kind.Move: return isLocal ? transform.localPosition : transform.position;
			case Kind.Rotate: return isLocal ? transform.localEulerAngles : transform.eulerAngles;
			default: return transform.localScale;
		}
	}

	void Apply(Vector3 value)
	{
		switch (kind)
		{
			case Kind.Move:
				if (isLocal) transform.localPosition = value; else transform.position = value;
				break;
			case Kind.Rotate:
				if (isLocal) transform.localEulerAngles = value; else transform.eulerAngles = value;
				break;
			default:
				transform.localScale = value;
				break;
		}
	}

	void Update()
	{
		if (paused || done)
		{
			return;
		}
		float step = Time.deltaTime;
		if (!started)
		{
			delay -= step;
			if (delay > 0f)
			{
				return;
			}
			step = -delay;
			started = true;
			from = Current();
			to = Target(from);
			if (speed > 0f && time == autoTime)
			{
				time = Duration(from);
			}
		}
		elapsed += step;
		if (time <= 0f || elapsed >= time)
		{
			if (loopType == LoopType.none || time <= 0f)
			{
				Finish();
				return;
			}
			elapsed %= time;
			if (loopType == LoopType.pingPong)
			{
				reverse = !reverse;
			}
		}
		float t = elapsed / time;
		Apply(from + (to - from) * Ease(reverse ? 1f - t : t));
	}

	void Finish()
	{
		done = true;
		Apply(to);
		Destroy(this);
		if (!string.IsNullOrEmpty(onComplete) && onCompleteTarget != null)
		{
			// The message goes without a value: oncompleteparams is not read here, while iTween
			// passes it as the message argument.
			onCompleteTarget.SendMessage(onComplete, SendMessageOptions.DontRequireReceiver);
		}
	}

	float Ease(float t)
	{
		switch (easeType)
		{
			case EaseType.easeInCubic:
				return t * t * t;
			case EaseType.easeInOutQuad:
				return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
			case EaseType.easeOutQuint:
				return 1f - (float)Math.Pow(1f - t, 5);
			case EaseType.easeOutElastic:
				if (t <= 0f || t >= 1f) return t;
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
			default:
				return t;
		}
	}
}
