/*
 * Declares serializable integer enums for a touch-control state machine, the ways movement carries
 * over on a jump, and a choice of one axis.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum ControlState : int {
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}

[System.Serializable]
public enum MovementTransferOnJump : int {
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}

[System.Serializable]
public enum ConstraintAxis : int {
	X = 0,
	Y = 1,
	Z = 2,
}
