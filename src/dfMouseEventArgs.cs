using UnityEngine;

/// <summary>
/// Arguments of a mouse event
/// </summary>
public class dfMouseEventArgs
{

	/// <summary>
	/// The control that the event came from
	/// </summary>
	public dfControl Source { get; private set; }

	public dfMouseEventArgs( dfControl source )
	{
		this.Source = source;
	}

}
