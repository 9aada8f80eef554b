using UnityEngine;

/// <summary>
/// Arguments of a multi-touch event
/// </summary>
public class dfTouchEventArgs
{
}
