/*
 * Declares serializable depth-of-field option enums whose members carry explicit integer values.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum DofResolution : int {
	High = 2,
	Medium = 3,
	Low = 4,
}

[System.Serializable]
public enum DofBlurriness : int {
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[System.Serializable]
public enum BokehDestination : int {
	Background = 1,
	Foreground = 2,
	/// <summary>
	/// Equals Background plus Foreground, since 1 + 2 = 3.
	/// </summary>
	BackgroundAndForeground = 3,
}
