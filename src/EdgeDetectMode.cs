/*
 * Declares a serializable enum listing four depth-based or depth-normals edge detection modes.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum EdgeDetectMode : int {
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
}
