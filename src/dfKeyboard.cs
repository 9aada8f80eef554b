/*
 * Keyboard delegate in the Keyboard Input category, taking the control and its key event
 * arguments.
 */
using UnityEngine;

#pragma warning disable 1591

[dfEventCategory("Keyboard Input")]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );
