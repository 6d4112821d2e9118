/*
 * On any trigger entry, slows the game to 0.7 speed and then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class time07 : MonoBehaviour {

	 

	public time07 () {
	
	}

	void Start () {
	
	}

	void Update () {
	
	}
	
	void  OnTriggerEnter (  Collider other  ){
		
		Time.timeScale = 0.7F;
		
		Destroy(gameObject) ;
		
	}

	void Main () {


	}

}
