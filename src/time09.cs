/*
 * On any trigger entry, slows the game to 0.9 speed and then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class time09 : MonoBehaviour {

	 

	public time09 () {
	
	}

	void Start () {
	
	}

	void Update () {
	
	}
	
	void  OnTriggerEnter (  Collider other  ){
		
		Time.timeScale = 0.9F;
		
		Destroy(gameObject) ;
		
	}

	void Main () {


	}

}
