using UnityEngine;

/// <summary>
/// Base class of the GUI controls. Keeps visibility, enabled state, opacity and colour, and raises
/// the mouse events that input delivers to it. A control that is hidden or disabled, or that sits
/// under a parent control that is, raises none.
/// </summary>
public class dfControl : MonoBehaviour
{

	#region Public events

	/// <summary>
	/// Raised when the control is clicked
	/// </summary>
	public event MouseEventHandler Click;

	/// <summary>
	/// Raised when a mouse button is pressed over the control
	/// </summary>
	public event MouseEventHandler MouseDown;

	/// <summary>
	/// Raised when a mouse button is released over the control
	/// </summary>
	public event MouseEventHandler MouseUp;

	#endregion

	#region Protected serialized fields

	protected bool isVisible = true;
	protected bool isEnabled = true;
	protected float opacity = 1f;
	protected Color color = Color.white;

	#endregion

	#region Public properties

	/// <summary>
	/// Gets or sets whether the control is shown
	/// </summary>
	public bool IsVisible
	{
		get { return isVisible; }
		set { isVisible = value; }
	}

	/// <summary>
	/// Gets or sets whether the control accepts input
	/// </summary>
	public bool IsEnabled
	{
		get { return isEnabled; }
		set { isEnabled = value; }
	}

	/// <summary>
	/// Gets or sets the control's opacity, kept within 0 (transparent) and 1 (opaque)
	/// </summary>
	public float Opacity
	{
		get { return opacity; }
		set { opacity = Mathf.Clamp01( value ); }
	}

	/// <summary>
	/// Gets or sets the control's colour
	/// </summary>
	public Color Color
	{
		get { return color; }
		set { color = value; }
	}

	#endregion

	#region Input events

	/// <summary>
	/// Delivers a click to the control
	/// </summary>
	public void OnClick( dfMouseEventArgs args )
	{
		if( Click != null && CanReceiveInput() )
			Click( this, args );
	}

	/// <summary>
	/// Delivers a mouse button press to the control
	/// </summary>
	public void OnMouseDown( dfMouseEventArgs args )
	{
		if( MouseDown != null && CanReceiveInput() )
			MouseDown( this, args );
	}

	/// <summary>
	/// Delivers a mouse button release to the control
	/// </summary>
	public void OnMouseUp( dfMouseEventArgs args )
	{
		if( MouseUp != null && CanReceiveInput() )
			MouseUp( this, args );
	}

	#endregion

	#region Private utility methods

	private bool CanReceiveInput()
	{
		if( !gameObject.activeInHierarchy )
			return false;

		for( var t = transform; t != null; t = t.parent )
		{
			var control = t.GetComponent<dfControl>();
			if( control != null && ( !control.isVisible || !control.isEnabled ) )
				return false;
		}

		return true;
	}

	#endregion

}
