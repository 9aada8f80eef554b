/*
 * Tweens a rotation by converting both quaternions to Euler angles and interpolating each axis
 * along its shorter way round. offset composes two rotations.
 */
using System;
using UnityEngine;

/// <summary>
/// Animates a Quaternion value (for instance, the rotation property of a GameObject)
/// </summary>
[AddComponentMenu( "Daikon Forge/Tweens/Rotation" )]
public class dfTweenRotation : dfTweenComponent<Quaternion> 
{

	#region dfTweenComponent<Quaternion> overrides 

	public override Quaternion offset( Quaternion lhs, Quaternion rhs )
	{
		return lhs * rhs;
	}

	public override Quaternion evaluate( Quaternion startValue, Quaternion endValue, float time )
	{
		// Convert from quat's to euler's and interpolate that way
		Vector3 startEuler = startValue.eulerAngles;
		Vector3 endEuler = endValue.eulerAngles;

		return Quaternion.Euler( LerpEuler( startEuler, endEuler, time ) );
	}

	#endregion

	#region Private utility methods 

	private static Vector3 LerpEuler( Vector3 startValue, Vector3 endValue, float time )
	{
		return new Vector3(
			LerpAngle( startValue.x, endValue.x, time ),
			LerpAngle( startValue.y, endValue.y, time ),
			LerpAngle( startValue.z, endValue.z, time )
		);
	}

	private static float LerpAngle( float startValue, float endValue, float time )
	{
		// With a start of 350 and an end of 10, delta becomes Repeat(-340, 360) = 20, so half time
		// gives 360. With a start of 10 and an end of 350, delta goes from 340 to -20, giving 0.
		var delta = Mathf.Repeat( endValue - startValue, 360f );
		if( delta > 180f )
			delta -= 360f;
		return startValue + delta * time;
	}

	#endregion
	
}
