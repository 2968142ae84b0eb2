/*
 * Fades a tk2d sprite, or failing that a tk2d text mesh, with NGUI's tweener. Awake caches the
 * component and its colour, OnUpdate lerps alpha from from to to, and the alpha setter writes the
 * whole colour back.
 */
using UnityEngine;

/// <summary>
/// Tween the alpha of the object's tk2d sprite or text mesh.
/// </summary>

[AddComponentMenu("NGUI/Tween/Alpha")]
public class TweenTKAlpha : UITweener
{
	Transform mTrans;
	UIWidget mWidget;
	UIPanel mPanel;
    tk2dSprite spr;
    tk2dTextMesh lbl;

	Color c;

	public float alpha
	{
		get
		{
			return c.a;
		}
		set
		{
			c.a = value;

			if (spr != null) spr.color = c;
			if (lbl != null) lbl.color = c;
		}
	}
    void Awake()
	{
		spr = GetComponent<tk2dSprite>();
		// A sprite wins, and the text mesh is checked only without one. With neither, the setter
		// changes nothing visible.
		if (spr!=null) {
			c = spr.color;
		} else {
			lbl = GetComponent<tk2dTextMesh>();
			if (lbl!=null) c = lbl.color;
		}
	}

	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate (float factor, bool isFinished) { alpha = Mathf.Lerp(from, to, factor); }

	/// <summary>
	/// Start the tweening operation.
	/// </summary>

	static public TweenTKAlpha Begin (GameObject go, float duration, float alpha)
	{
		TweenTKAlpha comp = UITweener.Begin<TweenTKAlpha>(go, duration);
		comp.from = comp.alpha;
		comp.to = alpha;

		// A zero or negative duration applies the end value at once and disables the tween.
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
	static public TweenTKAlpha Begin (GameObject go, float duration, float alphaFrom, float alphaTo)
	{
		TweenTKAlpha comp = UITweener.Begin<TweenTKAlpha>(go, duration);
		comp.from = alphaFrom;
		comp.to = alphaTo;

		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
