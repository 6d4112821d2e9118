/*
 * Declares serializable enums for bloom and lens flare options: HDR use, screen blending, flare
 * style, tweak level and depth-of-field coverage.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum HDRBloomMode : int {
	Auto = 0,
	On = 1,
	Off = 2,
}

[System.Serializable]
public enum BloomScreenBlendMode : int {
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum LensflareStyle34 : int {
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[System.Serializable]
public enum TweakMode34 : int {
	Basic = 0,
	Complex = 1,
}

[System.Serializable]
public enum Dof34QualitySetting : int {
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
