/*
 * Generic change delegates: one passes a control, the other any sender, along with the new value.
 */
using UnityEngine;

[dfEventCategory("Properties")]
public delegate void PropertyChangedEventHandler<T>(dfControl control, T value);

[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>(object sender, T value);
