using UnityEngine;

/// <summary>
/// One batch of render data
/// </summary>
public class dfRenderData
{
}
