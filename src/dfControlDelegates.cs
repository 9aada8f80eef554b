/*
 * Event delegate signatures for controls, each tagged with a dfEventCategory name; each takes the
 * control as its first argument, plus touch, child, drag or focus data where needed.
 */
using UnityEngine;

[dfEventCategory("General")]
public delegate void ControlCallbackHandler(dfControl control);

[dfEventCategory("Mouse Input")]
public delegate void ControlMultiTouchEventHandler(dfControl control, dfTouchEventArgs touchData );

/// <summary>
/// The first argument is the container and the second is the child control.
/// </summary>
[dfEventCategory("Child Controls")]
public delegate void ChildControlEventHandler(dfControl container, dfControl child);

[dfEventCategory("Drag and Drop")]
public delegate void DragEventHandler(dfControl control, dfDragEventArgs dragEvent);

[dfEventCategory("Focus")]
public delegate void FocusEventHandler(dfControl control, dfFocusEventArgs args);
