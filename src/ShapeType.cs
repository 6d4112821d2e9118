/*
 * Shape kinds: None is the default zero value, then Box, Capsule, Sphere.
 */
using UnityEngine;

public enum ShapeType
{
	None, Box, Capsule, Sphere
}
