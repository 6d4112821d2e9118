using UnityEngine;

namespace RootMotion.FinalIK {
	/// <summary>
	/// Body chains solvable by FBBIK
	/// </summary>
	[System.Serializable]
	public enum FullBodyBipedChain {
		/// <summary>
		/// The four limbs; Body is not a chain.
		/// </summary>
		LeftArm,
		RightArm,
		LeftLeg,
		RightLeg
	}
}
