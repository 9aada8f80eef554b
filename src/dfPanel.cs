using UnityEngine;

/// <summary>
/// Groups other controls
/// </summary>
[AddComponentMenu( "Daikon Forge/Containers/Panel" )]
public class dfPanel : dfControl
{
}
