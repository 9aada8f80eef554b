/*
 * Touch source contract: a touch count, a touch list, indexed lookup and an Update call.
 */
using UnityEngine;

#pragma warning disable 1591

public interface IDFTouchInputSource
{
	int TouchCount { get; }
	System.Collections.Generic.IList<dfTouchInfo> Touches { get; }

	void Update();
	dfTouchInfo GetTouch(int index);
}
