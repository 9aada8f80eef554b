using UnityEngine;

/// <summary>
/// Arguments of a keyboard event
/// </summary>
public class dfKeyEventArgs
{
}
