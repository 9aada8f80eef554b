using UnityEngine;

/// <summary>
/// Arguments of a drag and drop event
/// </summary>
public class dfDragEventArgs
{
}
