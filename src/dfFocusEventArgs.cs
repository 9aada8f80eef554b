using UnityEngine;

/// <summary>
/// Arguments of a focus change
/// </summary>
public class dfFocusEventArgs
{
}
