// Stand-in for the LeanTween tweening library: a small working tweener for LTRect moves.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTRect
{
	public float x, y, width, height;

	public LTRect(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}
}

/// <summary>
/// Only four of LeanTween's ease types exist here, computed by the standard Penner formulas;
/// LeanTween itself offers many more, such as easeInQuad.
/// </summary>
public enum LeanTweenType { linear, easeOutQuad, easeInBack, easeOutBack }

public class LTDescr
{
	internal LTRect rect;
	internal Vector2 from, to;
	internal float time, delay, passed;
	internal bool started;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Action onComplete;

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	// Advances by dt seconds of scaled time; true once the tween has finished.
	internal bool Step(float dt)
	{
		if (delay > 0f)
		{
			delay -= dt;
			if (delay > 0f)
				return false;
			dt = -delay;
		}
		if (!started)
		{
			from = new Vector2(rect.x, rect.y);
			started = true;
		}
		passed = Math.Min(passed + dt, time);
		float t = time > 0f ? passed / time : 1f;
		float k = Ease(t);
		rect.x = from.x + (to.x - from.x) * k;
		rect.y = from.y + (to.y - from.y) * k;
		return passed >= time;
	}

	float Ease(float t)
	{
		const float s = 1.70158f;
		switch (ease)
		{
		case LeanTweenType.easeOutQuad:
			return t * (2f - t);
		case LeanTweenType.easeInBack:
			return t * t * ((s + 1f) * t - s);
		case LeanTweenType.easeOutBack:
			t -= 1f;
			return t * t * ((s + 1f) * t + s) + 1f;
		}
		return t;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	/// <summary>
	/// Only moves of an LTRect are offered here; LeanTween also moves GameObjects and tweens other
	/// values.
	/// </summary>
	public static LTDescr move(LTRect rect, Vector2 to, float time)
	{
		if (LeanTweenRunner.instance == null)
		{
			GameObject runner = new GameObject();
			runner.name = "LeanTweenRunner";
			LeanTweenRunner.instance = runner.AddComponent<LeanTweenRunner>();
		}
		LTDescr tween = new LTDescr();
		tween.rect = rect;
		tween.to = to;
		tween.time = time;
		tweens.Add(tween);
		return tween;
	}

	public static void reset()
	{
		tweens.Clear();
	}

	internal static void Update(float dt)
	{
		foreach (LTDescr tween in tweens.ToArray())
		{
			if (tweens.Contains(tween) && tween.Step(dt))
			{
				tweens.Remove(tween);
				if (tween.onComplete != null)
					tween.onComplete();
			}
		}
	}
}

// The engine component that advances the tweens each frame.
public class LeanTweenRunner : MonoBehaviour
{
	internal static LeanTweenRunner instance;

	void Update()
	{
		LeanTween.Update(Time.deltaTime);
	}
}
