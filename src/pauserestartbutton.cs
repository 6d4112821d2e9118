using UnityEngine;

[System.Serializable]
public class pauserestartbutton : MonoBehaviour {

	private RaycastHit hit  ;
	private bool options  ;
	
	public GUITexture restart  ;
	


	void  Start (){}
	
	void  Update (){
						
	foreach( Touch touch  in Input.touches ){
	
		// do not register the touch if it has just ended or it has been canceled
		if ( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			continue;

			// Any live touch inside the restart texture reloads the current scene by its index.
			if ( restart.HitTest ( touch.position ) ){

			Application.LoadLevel(Application.loadedLevel);
			
			}
			
		}
				
		if (Input.touchCount == 0){
			return;
		}
		
	}
		
		
	void  Main (){}

}
