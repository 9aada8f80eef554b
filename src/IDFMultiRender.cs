/*
 * Lets a component return several render data batches from one call.
 */
using UnityEngine;

public interface IDFMultiRender
{
	dfList<dfRenderData> RenderMultiple();
}
