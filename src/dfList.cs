using System.Collections.Generic;

/// <summary>
/// A list of items, as returned by IDFMultiRender.RenderMultiple
/// </summary>
public class dfList<T> : List<T>
{
}
