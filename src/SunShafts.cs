/*
 * Declares serializable enums for the sun shafts blend mode and its three resolution levels.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum ShaftsScreenBlendMode : int {
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum SunShaftsResolution : int {
	Low = 0,
	Normal = 1,
	High = 2,
}
