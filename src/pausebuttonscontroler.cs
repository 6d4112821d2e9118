using UnityEngine;

[System.Serializable]
public class pausebuttonscontroler : MonoBehaviour {
	
	 private RaycastHit hit  ;
	 private bool options  ;

	
	public GUITexture mainmenu  ;

	void  Start (){}
	
	void  Update (){
						
			
		foreach( Touch touch  in Input.touches ){
		
			// do not register the touch if it has just ended or it has been canceled
			if ( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) continue;
		
			// Any touch that has not ended and lands inside the mainmenu texture loads the main
			// scene.
			if ( mainmenu.HitTest ( touch.position ) ){
				
				Application.LoadLevel("main");
				
			}
			
		}

			
		if (Input.touchCount == 0)
			return;
			
	}
	
		
		/// <summary>
		/// A mouse click on this object's collider does the same as a touch.
		/// </summary>
		void  OnMouseDown (){
		
		Application.LoadLevel("main");

		}
	
	void  Main (){}

}
