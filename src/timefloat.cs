/*
 * On any trigger entry, sets the global time scale to the time field, 1 by default, and then
 * destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class timefloat : MonoBehaviour {

	public float time ;

	public timefloat ()
	{
		
		time = 1 ;

	}

	void Start () {
	
	}

	void Update () {
	
	}
	
	void  OnTriggerEnter (  Collider other  ){
		
		Time.timeScale = time;
		
		Destroy(gameObject) ;
		
	}

	void Main () {


	}

}
