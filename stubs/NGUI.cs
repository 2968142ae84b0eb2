// Stand-in for NGUI, outside code: UITweener, UIWidget and UIPanel, with only the members TweenTKAlpha uses.
using System;
using UnityEngine;

/// <summary>
/// Plays a tween over its duration, one sample a frame, then disables itself.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float mElapsed;

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void Sample(float factor, bool isFinished) { OnUpdate(factor, isFinished); }

	/// <summary>
	/// Takes the tween already on the object, or adds one, and restarts it.
	/// </summary>
	static public T Begin<T>(GameObject go, float duration) where T : UITweener, new()
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.mElapsed = 0f;
		comp.enabled = true;
		return comp;
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		float factor = Math.Min(mElapsed / duration, 1f);
		bool isFinished = factor >= 1f;
		Sample(factor, isFinished);
		if (isFinished) enabled = false;
	}
}

public class UIWidget : MonoBehaviour { }

public class UIPanel : MonoBehaviour { }
