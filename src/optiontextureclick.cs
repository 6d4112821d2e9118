/*
 * Swaps from the 3D camera to the pause camera in three cases: a live touch on optionsTexture, the
 * T key held down, or a mouse click on this object's collider.
 */
using UnityEngine;

[System.Serializable]
public class optiontextureclick : MonoBehaviour {

	 private RaycastHit hit  ;
	 private bool options  ;
	
	public GUITexture optionsTexture  ;
	public Camera camerapause  ;
	public Camera camera3d  ;
	
	void  Start (){}
	
	void  Update (){
						

	foreach( Touch touch  in Input.touches ){
	
		// do not register the touch if it has just ended or it has been canceled
		if ( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) continue;
	
			if ( optionsTexture.HitTest ( touch.position ) ){

				camerapause.camera.active = true;
				camera3d.camera.active = false;
			
			}
			
		}



				
			// GetKey is true on every frame the key is down, so the swap is applied again each
			// frame while T is held.
			if ( Input.GetKey( "t" ) ){

			camerapause.camera.active = true;
				camera3d.camera.active = false;
			
			}

	}
	
		
		void  OnMouseDown (){
			
			camerapause.camera.active = true;
			camera3d.camera.active = false;
					
		}
	
	void  Main (){
		
		camera3d.camera.active = true;
		camerapause.camera.active = false;

	}

}
