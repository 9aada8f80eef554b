using UnityEngine;

/// <summary>
/// One touch, as an IDFTouchInputSource reports it
/// </summary>
public class dfTouchInfo
{
}
