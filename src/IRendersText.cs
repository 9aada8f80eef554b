/*
 * Declares one UpdateFontInfo call for components that render text.
 */
using UnityEngine;

public interface IRendersText
{
	void UpdateFontInfo();
}
