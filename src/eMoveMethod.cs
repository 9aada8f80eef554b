/*
 * Lists linear and circular movement modes; each circular mode names a plane and a rotation
 * direction.
 */
using UnityEngine;

public enum eMoveMethod
{
	LeftRight,
	UpDown,
	CircularXY_Clockwise,
	CircularXY_CounterClockwise,
	CircularXZ_Clockwise,
	CircularXZ_CounterClockwise,
	CircularYZ_Clockwise,
	CircularYZ_CounterClockwise
}
