using UnityEngine;
using Xunit;

public class DfTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so clearing here starts every test from an empty
	/// scene.
	/// </summary>
	public DfTests() => Engine.Clear();

	static T Control<T>(string name, GameObject parent = null) where T : dfControl, new()
	{
		var made = new GameObject(name);
		if (parent != null) made.transform.parent = parent.transform;
		return made.AddComponent<T>();
	}

	/// <summary>
	/// A new transform starts at (0, 0, 0), so the tween moves it to (4, 2, 0) over one second, and
	/// x reads as progress times 4.
	/// </summary>
	static dfTweenVector3 Tween(dfTweenLoopType loopType)
	{
		var tween = new GameObject("Mover").AddComponent<dfTweenVector3>();
		tween.Target = tween.transform;
		tween.TweenName = "position";
		tween.EndValue = new Vector3(4, 2, 0);
		tween.Length = 1;
		tween.LoopType = loopType;
		tween.Play();
		return tween;
	}

	[Fact]
	public void InputReachesAControlButNotUnderAHiddenOrDisabledParent()
	{
		var panel = Control<dfPanel>("Panel");
		var button = Control<dfButton>("Button", panel.gameObject);
		var clicks = 0;
		button.Click += (control, args) => clicks++;
		button.OnClick(new dfMouseEventArgs(button));
		panel.IsVisible = false;
		button.OnClick(new dfMouseEventArgs(button));
		panel.IsVisible = true;
		panel.IsEnabled = false;
		button.OnClick(new dfMouseEventArgs(button));
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void ABindingCallsItsTargetWhileEnabledOnly()
	{
		var button = Control<dfButton>("Button");
		var recorder = button.gameObject.AddComponent<Recorder>();
		var binding = button.gameObject.AddComponent<dfEventBinding>();
		binding.DataSource = button;
		binding.EventName = "Click";
		binding.DataTarget = recorder;
		binding.MethodName = "Ping";
		// One 0.02 s frame runs so that the binding attaches before IsBound is read.
		Engine.Run(0.02f);
		Assert.True(binding.IsBound);
		button.OnClick(new dfMouseEventArgs(button));
		binding.enabled = false;
		button.OnClick(new dfMouseEventArgs(button));
		Assert.False(binding.IsBound);
		Assert.Equal(new[] { "Ping Button" }, recorder.heard);
	}

	[Fact]
	public void ATweenPlayedOnceEndsAtItsEndValue()
	{
		var tween = Tween(dfTweenLoopType.Once);
		Engine.Run(0.5f);
		Assert.Equal(2f, tween.transform.position.x, 3);
		Engine.Run(0.6f);
		Assert.Equal((4f, 2f), (tween.transform.position.x, tween.transform.position.y));
		Assert.False(tween.IsPlaying);
	}

	[Fact]
	public void APingPongTweenComesBackAndStopAndResetDoWhatTheySay()
	{
		var tween = Tween(dfTweenLoopType.PingPong);
		// With PingPong the value reaches 4 at 1 s and is halfway back by 1.5 s, so x is 2 again.
		Engine.Run(1.5f);
		Assert.Equal(2f, tween.transform.position.x, 3);
		tween.Stop();
		Engine.Run(0.5f);
		Assert.Equal(2f, tween.transform.position.x, 3);
		Assert.False(tween.IsPlaying);
		tween.Reset();
		Assert.Equal(0f, tween.transform.position.x);
	}

	[Fact]
	public void ARotationTweenTakesTheShortWayRound()
	{
		var tween = new GameObject("Spinner").AddComponent<dfTweenRotation>();
		// From 350° to 10° the short way passes 0°, so the midpoint is near 0 or 360; the long way
		// round would give 180°.
		var middle = tween.evaluate(Quaternion.Euler(new Vector3(0, 0, 350)), Quaternion.Euler(new Vector3(0, 0, 10)), 0.5f).eulerAngles.z;
		Assert.True(middle < 0.01f || middle > 359.99f, "at " + middle);
	}

	[Fact]
	public void Vector2AndVector4TweensEvaluateEveryComponent()
	{
		// At 0.25 from (0, 10) to (4, 20): x = 0 + 4 × 0.25 = 1 and y = 10 + 10 × 0.25 = 12.5.
		var two = new GameObject("Two").AddComponent<dfTweenVector2>().evaluate(new Vector2(0, 10), new Vector2(4, 20), 0.25f);
		Assert.Equal((1f, 12.5f), (two.x, two.y));
		var four = new GameObject("Four").AddComponent<dfTweenVector4>().evaluate(new Vector4(0, 4, 8, 12), new Vector4(4, 8, 12, 16), 0.5f);
		Assert.Equal((2f, 6f, 10f, 14f), (four.x, four.y, four.z, four.w));
	}
}
