/*
 * Declares a serializable enum choosing between simple and advanced color correction.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum ColorCorrectionMode : int {
	Simple = 0,
	Advanced = 1,
}
