/*
 * Keeps the loading camera off from Start until a collider tagged "levelselect" enters this
 * object's trigger, which switches it on.
 */
using UnityEngine;

[System.Serializable]
public class levelselectortouchtagtocameraloading : MonoBehaviour {

	public Camera loadingcamera;
	
	public levelselectortouchtagtocameraloading () {
		
	}
	
	void  Start (){

		loadingcamera.camera.active = false;

	}
	
	void  Update (){}
	
	void  OnTriggerEnter ( Collider  obj  ){

		if(obj.gameObject.tag == "levelselect")

			loadingcamera.camera.active = true;

	}
	
	void  Main (){}

}
