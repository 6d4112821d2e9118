/*
 * Spins the transform about its up axis each frame at rVelocity degrees per second while rPlanar
 * or rUpper is set.
 */
using UnityEngine;

[System.Serializable]
public class myrotation : MonoBehaviour {

	public bool rPlanar;
	public bool rUpper;
	public float rVelocity;

	public myrotation ()
	{
		
		rVelocity = 100;

	}
	
	void Update (){
		
		if(rPlanar) rPlanarFunc();
		// With both flags set, two equal rotations run, so the default 100 gives 200 degrees per
		// second.
		if(rUpper) rUpperFunc();

	}
	
	void rPlanarFunc (){

		transform.Rotate(Vector3.up * Time.deltaTime * rVelocity);
		
	}

	void rUpperFunc (){

		transform.Rotate(Vector3.up * Time.deltaTime * rVelocity);
		
	}
	
	void Main (){}

}
