/*
 * Groups key, named-axis, mouse position and mouse button queries behind one interface, with mouse
 * buttons passed as integer indices.
 */
using UnityEngine;

#pragma warning disable 1591

public interface IInputAdapter
{

	bool GetKeyDown( KeyCode key );

	bool GetKeyUp( KeyCode key );

	float GetAxis( string axisName );

	Vector2 GetMousePosition();

	bool GetMouseButton( int button );

	bool GetMouseButtonDown( int button );

	bool GetMouseButtonUp( int button );

}
