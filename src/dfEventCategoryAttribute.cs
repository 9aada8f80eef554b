using System;

/// <summary>
/// Names the group that an event delegate is listed under, such as "Mouse Input".
/// </summary>
[AttributeUsage( AttributeTargets.Delegate, AllowMultiple = false )]
public class dfEventCategoryAttribute : Attribute
{

	/// <summary>
	/// The name of the group
	/// </summary>
	public string Category { get; private set; }

	public dfEventCategoryAttribute( string category )
	{
		this.Category = category;
	}

}
