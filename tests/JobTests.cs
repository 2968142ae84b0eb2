using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The stand-in's Time, Input and scene are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this list starts empty every time.
	/// </summary>
	readonly List<string> events = new List<string>();

	public JobTests()
	{
		// The scene and clock are static; without clearing, objects from earlier tests would keep
		// updating here.
		Host.Clear();
		new GameObject().AddComponent<Camera>();
		InputManager input = new GameObject().AddComponent<InputManager>();
		input.Swiped += direction => events.Add("swipe " + direction);
		input.Tapped += touch => events.Add("tap");
		input.DoubleTapped += touch => events.Add("double tap");
	}

	/// <summary>
	/// One frame of 0.1 seconds with a single touch.
	/// </summary>
	static void Play(TouchPhase phase, float x, float y)
	{
		Host.PlayFrame(0.1f, new Touch { phase = phase, position = new Vector2(x, y) });
	}

	/// <summary>
	/// Two frames at the centre of the 1280x720 screen, taking 0.2 seconds.
	/// </summary>
	static void Tap()
	{
		Play(TouchPhase.Began, 640, 360);
		Play(TouchPhase.Ended, 640, 360);
	}

	[Fact]
	public void DragRightGivesOneSwipe()
	{
		Play(TouchPhase.Began, 400, 300);
		Play(TouchPhase.Moved, 500, 300);
		Play(TouchPhase.Moved, 600, 300);
		Play(TouchPhase.Ended, 600, 300);
		Assert.Equal(new[] { "swipe Right" }, events);
	}

	[Theory]
	[InlineData(0, 60, "swipe Up")]
	[InlineData(0, -60, "swipe Down")]
	[InlineData(-60, 0, "swipe Left")]
	[InlineData(30, -30, "swipe Down")]
	[InlineData(20, 0, null)]
	public void DragIsReadAsItsDirectionPastThreshold(float dx, float dy, string expected)
	{
		// The rows expect a 60-pixel drag to swipe, a 20-pixel one not to, and an equal diagonal
		// (30, -30) to count as Down.
		Play(TouchPhase.Began, 640, 360);
		Play(TouchPhase.Moved, 640 + dx, 360 + dy);
		Assert.Equal(expected == null ? new string[0] : new[] { expected }, events);
	}

	[Fact]
	public void ReleasedTouchIsTapAndSecondWithinWindowIsDoubleTap()
	{
		// Moves the clock to 0.5 before the first tap; the later half-second gap makes the last
		// tap count alone.
		Host.PlayFrame(0.5f);
		Tap();
		Tap();
		Host.PlayFrame(0.5f);
		Tap();
		Assert.Equal(new[] { "tap", "tap", "double tap", "tap" }, events);
	}

	[Theory]
	[InlineData(TouchPhase.Moved)]
	[InlineData(TouchPhase.Canceled)]
	public void ShortTouchNotReleasedIsNoTap(TouchPhase phase)
	{
		Host.PlayFrame(0.5f);
		Play(TouchPhase.Began, 640, 360);
		Play(phase, 645, 360);
		Assert.Empty(events);
	}

	[Fact]
	public void SpriteAlphaFadesOverDuration()
	{
		GameObject go = new GameObject();
		tk2dSprite sprite = go.AddComponent<tk2dSprite>();
		sprite.color = new Color(0.2f, 0.4f, 0.6f, 1);
		TweenTKAlpha tween = TweenTKAlpha.Begin(go, 1, 0);
		Host.PlayFrame(0.5f);
		// Halfway through a one-second fade from 1 to 0, alpha is 0.5.
		Assert.Equal(0.5f, sprite.color.a, 3);
		Host.PlayFrame(0.5f);
		Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0), sprite.color);
		Assert.False(tween.enabled);
	}

	[Fact]
	public void ZeroDurationAppliesAlphaAtOnce()
	{
		GameObject go = new GameObject();
		tk2dSprite sprite = go.AddComponent<tk2dSprite>();
		// With zero duration the final alpha is expected before any frame is played.
		TweenTKAlpha tween = TweenTKAlpha.Begin(go, 0, 0.2f, 0.7f);
		Assert.Equal(0.7f, sprite.color.a);
		Assert.False(tween.enabled);
	}

	[Fact]
	public void TextMeshFadesWhenThereIsNoSprite()
	{
		GameObject go = new GameObject();
		tk2dTextMesh text = go.AddComponent<tk2dTextMesh>();
		TweenTKAlpha.Begin(go, 1, 0);
		Host.PlayFrame(1);
		Assert.Equal(0f, text.color.a);
	}

	[Fact]
	public void MeshFloatsAtParentsXAndZAfterTwoSeconds()
	{
		GameObject parent = new GameObject();
		parent.transform.position = new Vector3(1, 0, 3);
		GameObject child = new GameObject();
		child.transform.parent = parent.transform;
		child.transform.position = new Vector3(0, -0.1f, 0);
		child.AddComponent<MeshFloat>();
		// Four half-second frames make two seconds, after which the position is expected
		// unchanged.
		for (int i = 0; i < 4; i++) Host.PlayFrame(0.5f);
		Assert.Equal(new Vector3(0, -0.1f, 0), child.transform.position);
		Host.PlayFrame(0.25f);
		Vector3 position = child.transform.position;
		// At Time.time 2.25 the expected height is -0.1 + sin(11.25) * 0.02.
		Assert.Equal(-0.1f + Mathf.Sin(2.25f * 5) * 0.02f, position.y, 5);
		Assert.Equal((1f, 3f), (position.x, position.z));
	}
}
