/*
 * On a left click, raycasts from the main camera. If the object hit is named "restartbutton", the
 * current level reloads; if it is "lvltomainmenubutton", the "main" scene loads.
 */
using UnityEngine;

[System.Serializable]
public class pausemenucontroller : MonoBehaviour {

	Ray ray ;
	RaycastHit hit ;

	void  Start (){}

	void  Update (){
	
	if(Input.GetMouseButtonDown(0)){
		
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
   
		if(Physics.Raycast(ray,out hit)){
			
			if (hit.transform.name == "restartbutton")
					Application.LoadLevel(Application.loadedLevel);
			
			if (hit.transform.name == "lvltomainmenubutton")
					Application.LoadLevel("main");
				
			}
		}
	
	}
		
	void  Main (){}

}
