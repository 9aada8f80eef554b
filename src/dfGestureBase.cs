using UnityEngine;

/// <summary>
/// Standard delegate for gesture callbacks
/// </summary>
public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;

/// <summary>
/// Base class of the gesture recognizers
/// </summary>
public abstract class dfGestureBase : MonoBehaviour
{
}
