/*
 * Declares only an empty constructor and an empty Main, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class time08 : MonoBehaviour {

	public time08 () {
	
	}

	void Main () {


	}

}
