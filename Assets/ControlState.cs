/*
 * Lists touch-control phases: waiting for touches, moving, zooming, rotating, and waiting for
 * release.
 */
using System;
using UnityEngine;

[Serializable]
public enum ControlState {
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers, 
}
