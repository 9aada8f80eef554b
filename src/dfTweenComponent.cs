using UnityEngine;

/// <summary>
/// Base of the typed tweens: animates the member (property or field) named TweenName of the
/// Target component from StartValue to EndValue over Length seconds. Subclasses say how two
/// values are blended through evaluate.
/// </summary>
public abstract class dfTweenComponent<T> : dfTweenPlayableBase
{

	#region Public fields

	/// <summary>
	/// The component whose member is animated
	/// </summary>
	public Component Target;

	/// <summary>
	/// The value at the start of the tween
	/// </summary>
	public T StartValue;

	/// <summary>
	/// The value at the end of the tween
	/// </summary>
	public T EndValue;

	/// <summary>
	/// The length of the tween in seconds
	/// </summary>
	public float Length = 1f;

	/// <summary>
	/// Once stops at the end value, Loop starts over, PingPong goes back and forth
	/// </summary>
	public dfTweenLoopType LoopType = dfTweenLoopType.Once;

	#endregion

	#region Private variables

	private string tweenName = "";
	private dfTweenState state = dfTweenState.Stopped;
	private float elapsed;

	#endregion

	#region dfTweenPlayableBase overrides

	public override string TweenName
	{
		get { return tweenName; }
		set { tweenName = value; }
	}

	public override bool IsPlaying
	{
		get { return state == dfTweenState.Playing; }
	}

	/// <summary>
	/// Starts the tween from the start value
	/// </summary>
	public override void Play()
	{
		elapsed = 0f;
		setValue( StartValue );
		state = dfTweenState.Playing;
	}

	/// <summary>
	/// Halts the tween where it is
	/// </summary>
	public override void Stop()
	{
		state = dfTweenState.Stopped;
	}

	/// <summary>
	/// Stops the tween and puts back the start value
	/// </summary>
	public override void Reset()
	{
		Stop();
		elapsed = 0f;
		setValue( StartValue );
	}

	#endregion

	#region Abstract methods

	/// <summary>
	/// Combines two values
	/// </summary>
	public abstract T offset( T lhs, T rhs );

	/// <summary>
	/// Returns the value at a time from 0 (start) to 1 (end)
	/// </summary>
	public abstract T evaluate( T startValue, T endValue, float time );

	#endregion

	#region Unity events

	public void Update()
	{
		if( state != dfTweenState.Playing )
			return;

		elapsed += Time.deltaTime;

		if( LoopType == dfTweenLoopType.Once && elapsed >= Length )
		{
			setValue( EndValue );
			state = dfTweenState.Stopped;
			return;
		}

		var time = LoopType == dfTweenLoopType.PingPong ? Mathf.PingPong( elapsed, Length ) : Mathf.Repeat( elapsed, Length );
		setValue( evaluate( StartValue, EndValue, time / Length ) );
	}

	#endregion

	#region Protected utility methods

	/// <summary>
	/// Linear blend of two numbers
	/// </summary>
	protected float Lerp( float startValue, float endValue, float time )
	{
		return startValue + ( endValue - startValue ) * time;
	}

	#endregion

	#region Private utility methods

	private void setValue( T value )
	{
		var type = Target.GetType();
		var property = type.GetProperty( tweenName );
		if( property != null )
			property.SetValue( Target, value );
		else
			type.GetField( tweenName ).SetValue( Target, value );
	}

	#endregion

}
