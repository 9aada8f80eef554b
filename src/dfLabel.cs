using UnityEngine;

/// <summary>
/// Displays a line of text
/// </summary>
[AddComponentMenu( "Daikon Forge/User Interface/Label" )]
public class dfLabel : dfControl
{

	#region Protected serialized fields

	protected string text = "";

	#endregion

	#region Public properties

	/// <summary>
	/// Gets or sets the text that the label displays
	/// </summary>
	public string Text
	{
		get { return text; }
		set { text = value; }
	}

	#endregion

}
