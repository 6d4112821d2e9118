/*
 * On a left click, loads the "tomain" scene if the raycast from the main camera hits an object
 * named "pausemainmenubutton".
 */
using UnityEngine;

[System.Serializable]
public class selectorsBackToMain : MonoBehaviour {

	Ray ray ;
	RaycastHit hit ;
    
    
	public Camera gamecamera  ;
	

	void Start () {
	
	}

	void FixedUpdate () {
	
	}
	
	void  Update (){
		
		
		if(Input.GetMouseButtonDown(0))
			{
		
			// The ray comes from Camera.main, the enabled camera tagged MainCamera, and not from
			// the gamecamera field.
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
   
			if(Physics.Raycast(ray,out hit))
				{
				if (hit.transform.name == "pausemainmenubutton")
					Application.LoadLevel("tomain");
				}
			}
	
	}
	

	void Main () {


	}

}
