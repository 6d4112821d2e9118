/*
 * Requests a fullscreen resolution of 800 by 480 when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class screenresolutionfit1 : MonoBehaviour {

	public screenresolutionfit1 () {
		
	}
	
	void Start () {
	
		Screen.SetResolution(800,480,true);

	}

	void awake () {
	
		Screen.SetResolution(800,480,true);

	}

	void Main () {


	}

}
