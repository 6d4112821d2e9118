/*
 * Adds a component whose methods are all empty, so it has no effect.
 */
using UnityEngine;

[System.Serializable]
public class objscreenfit : MonoBehaviour {

	public objscreenfit () {
	
	}

	void Start () {
	
	}

	void Update () {
	
	}

	void Main () {


	}

}
