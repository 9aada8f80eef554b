using UnityEngine;

/// <summary>
/// This interface must be implemented by any components attempting to render
/// items in a dfScrollPanel that has been configured to use virtual scrolling.
/// </summary>
public interface IDFVirtualScrollingTile
{

	/// <summary>
	/// Virtual scrolling will set this value to a control's index within the 
	/// target scroll panel's backing list before the control is "recycled". 
	/// </summary>
	int VirtualScrollItemIndex { get; set; }

	/// <summary>
	/// This event will be called whenever the control is recycled for a new
	/// backing list index.
	/// </summary>
	/// <param name="backingListItem">The new item from the dfScrollPanel's
	/// backing list</param>
	void OnScrollPanelItemVirtualize( object backingListItem );

	/// <summary>
	/// This will be called by dfScrollPanel whenever it is determined that this
	/// control has scrolled "out of sight". The control should return one or
	/// more dfPanels that are residing at the root of the component. 
	/// </summary>
	dfPanel GetDfPanel();

}
