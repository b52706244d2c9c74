// Replacement for iTween, the tweening library, not its code: written from what the game's scripts
// call. A tween is a component on its target that, from its delay on, moves one value over its time,
// frame by frame, lands on the target value and then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutBack }

	float time, delay, done;
	bool overshoot;
	Func<Action<float>> begin;
	Action<float> set;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Moves x, in local space when "islocal" is true.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		var t = target.transform;
		bool local = args["islocal"] is true;
		Add(target, args, Between(() => local ? t.localPosition : t.position, v => { if (local) t.localPosition = v; else t.position = v; },
			from => new Vector3(Number(args, "x", from.x), from.y, from.z)));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		var t = target.transform;
		Add(target, Hash("time", time), Between(() => t.localScale, v => t.localScale = v, from => scale));
	}

	/// <summary>Sets x and y at once, then goes back to the scale the object had.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		var t = target.transform;
		var scale = t.localScale;
		t.localScale = new Vector3(Number(args, "x", scale.x), Number(args, "y", scale.y), scale.z);
		Add(target, args, Between(() => t.localScale, v => t.localScale = v, from => scale));
	}

	/// <summary>Fades the alpha of the object's SpriteRenderer.</summary>
	public static void FadeTo(GameObject target, float alpha, float time)
	{
		Add(target, Hash("time", time), Fade(target.GetComponent<SpriteRenderer>(), alpha));
	}

	/// <summary>Sets the alpha at once, then goes back to the alpha the object had.</summary>
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		var renderer = target.GetComponent<SpriteRenderer>();
		float alpha = renderer.color.a;
		renderer.color = new Color(renderer.color.r, renderer.color.g, renderer.color.b, Number(args, "alpha", alpha));
		Add(target, args, Fade(renderer, alpha));
	}

	/// <summary>One step of the colour toward color over time; it is called every frame.</summary>
	public static void ColorUpdate(GameObject target, Color color, float time)
	{
		var renderer = target.GetComponent<SpriteRenderer>();
		renderer.color = Color.Lerp(renderer.color, color, Time.deltaTime / time);
	}

	static void Add(GameObject target, Hashtable args, Func<Action<float>> begin)
	{
		var tween = target.AddComponent<iTween>();
		tween.begin = begin;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
		tween.overshoot = args["easetype"] is EaseType.easeOutBack;
	}

	static float Number(Hashtable args, string key, float otherwise) { return args[key] == null ? otherwise : Convert.ToSingle(args[key]); }

	/// <summary>Takes the start value when the tween begins; the setter then goes from it, at 0, to the
	/// target, exactly at 1 (an overshooting ease passes 1 on the way).</summary>
	static Func<Action<float>> Between(Func<Vector3> get, Action<Vector3> put, Func<Vector3, Vector3> target)
	{
		return () =>
		{
			var from = get();
			var to = target(from);
			return k => put(k == 1 ? to : from + (to - from) * k);
		};
	}

	static Func<Action<float>> Fade(SpriteRenderer renderer, float alpha)
	{
		return () =>
		{
			float from = renderer.color.a;
			return k => renderer.color = new Color(renderer.color.r, renderer.color.g, renderer.color.b, k == 1 ? alpha : from + (alpha - from) * k);
		};
	}

	void Update()
	{
		delay -= Time.deltaTime;
		if (delay > 1e-4f) return;
		if (set == null) set = begin();
		done = time > 0 ? Math.Min(1, done + Time.deltaTime / time) : 1;
		if (overshoot)
		{
			float k = done - 1;
			set(k * k * (2.70158f * k + 1.70158f) + 1);
		}
		else set(done);
		if (done >= 1) Destroy(this);
	}
}
