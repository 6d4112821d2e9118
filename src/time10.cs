/*
 * On any trigger entry, restores normal game speed of 1 and then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class time10 : MonoBehaviour {

	 

	public time10 () {
	
	}

	void Start () {
	
	}

	void Update () {
	
	}
	
	void  OnTriggerEnter (  Collider other  ){
		
		Time.timeScale = 1;
		
		Destroy(gameObject) ;
		
	}

	void Main () {


	}

}
