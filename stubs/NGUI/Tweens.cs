// Small replacement for the NGUI library (not NGUI): tweens that move a value from one end to the
// other over their time, frame by frame.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseInOut
	}

	public Method method = Method.Linear;
	private float duration;

	private float factor;

	void Update()
	{
		factor = duration > 0 ? Mathf.Clamp(factor + Time.deltaTime / duration, 0f, 1f) : 1f;
		float t = method == Method.EaseInOut ? factor - Mathf.Sin(factor * System.MathF.Tau) / System.MathF.Tau : factor;
		Sample(t);
		if (factor >= 1)
			enabled = false;
	}

	protected abstract void Sample(float t);

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener, new()
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.factor = 0;
		tween.method = Method.Linear;
		tween.enabled = true;
		return tween;
	}
}

public class TweenScale : UITweener
{
	private Vector3 from;
	private Vector3 to;

	protected override void Sample(float t)
	{
		transform.localScale = Vector3.Lerp(from, to, t);
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 to)
	{
		return Begin(go, duration, go.transform.localScale, to);
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 from, Vector3 to)
	{
		TweenScale tween = Begin<TweenScale>(go, duration);
		tween.from = from;
		tween.to = to;
		return tween;
	}
}

public class TweenColor : UITweener
{
	private Color from;
	private Color to;
	public Color color;

	protected override void Sample(float t)
	{
		// Sample only stores the blended colour in the color field; NGUI's TweenColor applies it
		// to the widget, material or light on its object.
		color = Color.Lerp(from, to, t);
	}

	public static TweenColor Begin(GameObject go, float duration, Color from, Color to)
	{
		TweenColor tween = Begin<TweenColor>(go, duration);
		tween.from = from;
		tween.to = to;
		return tween;
	}
}
