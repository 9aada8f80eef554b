using UnityEngine;

/// <summary>
/// Animates a Vector3 value (for instance, the position, rotation, or scale  properties of a GameObject)
/// </summary>
[AddComponentMenu( "Daikon Forge/Tweens/Vector3" )]
public class dfTweenVector3 : dfTweenComponent<Vector3> 
{

	/// <summary>
	/// Offsets are plain componentwise sums of the three axes.
	/// </summary>
	public override Vector3 offset( Vector3 lhs, Vector3 rhs )
	{
		return lhs + rhs;
	}

	/// <summary>
	/// Each axis is interpolated independently, giving a straight-line path between the values.
	/// </summary>
	public override Vector3 evaluate( Vector3 startValue, Vector3 endValue, float time )
	{
		return new Vector3(
			Lerp( startValue.x, endValue.x, time ), 
			Lerp( startValue.y, endValue.y, time ),
			Lerp( startValue.z, endValue.z, time )
		);
	}
	
}
