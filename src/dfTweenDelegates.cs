/*
 * Animation notification delegate that receives only the tween that raised it.
 */
using UnityEngine;

[dfEventCategory("Animation Events")]
public delegate void TweenNotification( dfTweenPlayableBase sender );
