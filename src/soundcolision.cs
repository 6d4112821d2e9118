/*
 * Plays crashSound once through this object's AudioSource each time a collision begins;
 * PlayOneShot lets it overlap sounds already playing.
 */
using UnityEngine;

[System.Serializable]
public class soundcolision : MonoBehaviour {

	
	
	public AudioClip crashSound ;


	public soundcolision () {
		
	}
	

	void  OnCollisionEnter (  Collision collision  ){
		
		GetComponent<AudioSource>().PlayOneShot(crashSound) ;
		
	}

	void Main () {


	}

}
