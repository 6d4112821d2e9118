/*
 * Nine serializable effector identifiers: Body, then left/right shoulders, thighs, hands and feet.
 */
using UnityEngine;

namespace RootMotion.FinalIK {
	[System.Serializable]
	public enum FullBodyBipedEffector {
		Body,
		LeftShoulder,
		RightShoulder,
		LeftThigh,
		RightThigh,
		LeftHand,
		RightHand,
		LeftFoot,
		RightFoot
	}
}
