using UnityEngine;

/// <summary>
/// Displays an image
/// </summary>
[AddComponentMenu( "Daikon Forge/User Interface/Sprite" )]
public class dfSprite : dfControl
{
}
