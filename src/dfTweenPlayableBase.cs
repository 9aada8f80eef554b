using UnityEngine;

/// <summary>
/// Shared base so tweens of any value type can be played, stopped, reset and toggled through one
/// type.
/// </summary>
public abstract class dfTweenPlayableBase : MonoBehaviour 
{

	#region Abstract Properties
	
	/// <summary>
	/// Gets or sets the name of the target property that will 
	/// be animated by this tween. Allowed values depend on the 
	/// specific type of tween being used.
	/// </summary>
	public abstract string TweenName { get; set; }
	
	/// <summary>
	/// Returns TRUE if this tween is currently playing
	/// </summary>
	public abstract bool IsPlaying { get; }

	#endregion

	#region Abstract Methods
	
	/// <summary>
	/// Plays the tween
	/// </summary>
	public abstract void Play();

	/// <summary>
	/// stops the tween
	/// </summary>
	public abstract void Stop();
	
	/// <summary>
	/// Resets the tween to its initial state
	/// </summary>
	public abstract void Reset();


	#endregion

	#region Passthrough game object state methods. 
	/// <summary>
	/// Enables this tween component.
	/// </summary>
	public void Enable() 
	{
		enabled = true;
	}

	/// <summary>
	/// Disables this tween component.
	/// </summary>
	public void Disable() 
	{
		enabled = false;
	}


	#endregion

	/// <summary>
	/// Prefixing TweenName tells apart several tweens on one GameObject, whose base strings would
	/// otherwise match.
	/// </summary>
	public override string ToString() 
	{
		return TweenName + " - " + base.ToString();
	}

}
