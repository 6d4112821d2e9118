/*
 * Four screen corners for anchoring; LowerLeft is the default zero value.
 */
using UnityEngine;

public enum GUIAnchor {
	LowerLeft,
	LowerRight,
	TopLeft,
	TopRight
};
