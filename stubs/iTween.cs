// Replacement for iTween, the tweening library, which no registry serves: not iTween, only the calls
// Finger Bite makes, written from them. A tween is a component that the engine stand-in's frame loop runs.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static System.Random random = new System.Random();

	string kind;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from;
	Color fromColor;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	public static void ColorTo(GameObject target, Hashtable args)
	{
		Launch(target, "color", args);
	}

	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		Launch(target, "shake", args);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		// the same call again while that tween runs is dropped, so it finishes and completes once
		foreach (iTween running in target.components.OfType<iTween>())
		{
			if (running.kind == kind && running.args.Count == args.Count && args.Keys.Cast<object>().All(key => Equals(running.args[key], args[key])))
			{
				return;
			}
		}
		iTween tween = (iTween)target.AddComponent(typeof(iTween));
		tween.kind = kind;
		tween.args = args;
	}

	float Get(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	float Lerp(float start, float end, float eased, float t)
	{
		return t >= 1 ? end : start + (end - start) * eased;
	}

	static float EaseInOutBack(float t)
	{
		float s = 1.70158f * 1.525f;
		t *= 2;
		if (t < 1)
		{
			return 0.5f * t * t * ((s + 1) * t - s);
		}
		t -= 2;
		return 0.5f * (t * t * ((s + 1) * t + s) + 2);
	}

	public virtual void  Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0);
		if (elapsed < delay)
		{
			return;
		}
		if (!begun)
		{
			begun = true;
			from = kind == "shake" ? transform.eulerAngles : transform.position;
			fromColor = gameObject.color;
		}
		float t = Math.Min(1, (elapsed - delay) / Get("time", 1));
		// Any ease other than easeInOutBack runs linear here, while iTween defaults to
		// easeOutExpo.
		float e = (args["easeType"] as string) == "easeInOutBack" ? EaseInOutBack(t) : t;
		if (kind == "move")
		{
			Vector3 position = transform.position;
			if (args.ContainsKey("x"))
			{
				position.x = Lerp(from.x, Get("x", 0), e, t);
			}
			if (args.ContainsKey("y"))
			{
				position.y = Lerp(from.y, Get("y", 0), e, t);
			}
			transform.position = position;
		}
		else if (kind == "fade")
		{
			gameObject.color.a = Lerp(fromColor.a, Get("alpha", fromColor.a), e, t);
		}
		else if (kind == "color")
		{
			Color to = (Color)args["color"];
			gameObject.color = new Color(Lerp(fromColor.r, to.r, e, t), Lerp(fromColor.g, to.g, e, t), Lerp(fromColor.b, to.b, e, t), Lerp(fromColor.a, to.a, e, t));
		}
		else
		{
			// shakes by up to the amount, less as it goes, and returns to where it was
			float amount = t >= 1 ? 0 : Get("x", 0) * (1 - t) * (float)(random.NextDouble() * 2 - 1);
			transform.eulerAngles = new Vector3(from.x + amount, from.y, from.z);
		}
		if (t >= 1)
		{
			gameObject.components.Remove(this);
			if (args.ContainsKey("onComplete"))
			{
				gameObject.SendMessage((string)args["onComplete"]);
			}
		}
	}
}
