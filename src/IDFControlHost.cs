using UnityEngine;
using System;

public interface IDFControlHost
{

	/// <summary>
	/// Add a new control to the GUI View
	/// </summary>
	/// <typeparam name="T">The type of control to add. Must descend from dfControl</typeparam>
	T AddControl<T>() where T : dfControl;

	/// <summary>
	/// Add a new control to the GUI View
	/// </summary>
	/// <param name="controlType">The type of control to add. Must descend from dfControl</param>
	dfControl AddControl(Type controlType);

	/// <summary>
	/// Adds an existing control instance to the dfGUIManager
	/// </summary>
	void AddControl(dfControl child);

	/// <summary>
	/// This adds a control from a prefab and returns it typed only as dfControl.
	/// </summary>
	dfControl AddPrefab(GameObject prefab);

}
