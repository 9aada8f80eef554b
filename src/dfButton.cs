using UnityEngine;

/// <summary>
/// A control that the user clicks
/// </summary>
[AddComponentMenu( "Daikon Forge/User Interface/Button" )]
public class dfButton : dfControl
{
}
