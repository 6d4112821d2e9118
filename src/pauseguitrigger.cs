/*
 * Starts the scene in play mode, with the mobile buttons and level title shown. A live touch on
 * optionsTexture then pauses the game, hiding those two and showing the pause buttons.
 */
using UnityEngine;

[System.Serializable]
public class pauseguitrigger : MonoBehaviour {

	private RaycastHit hit  ;
	private bool options  ;
	
	public GUITexture optionsTexture  ;
	public Transform mobilebuttons  ;
	public Transform leveltittle  ;
	public Transform pausebuttons  ;

	public pauseguitrigger () {
		
	}


	void Start () {
		
		mobilebuttons.active = true;
		leveltittle.active = true;
		pausebuttons.active = false;
		// Time.timeScale is global and is not reset when a scene loads, so a pause left at 0 would
		// carry over into this scene.
		Time.timeScale = 1;
		
	}

	
	void  Update (){
						
					
		foreach( Touch touch  in Input.touches ){
		
			// do not register the touch if it has just ended or it has been canceled
			if ( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) continue;
		
			if ( optionsTexture.HitTest ( touch.position ) ){
				
				mobilebuttons.active = false;
				
			leveltittle.active = false;
			pausebuttons.active = true;
			Time.timeScale = 0;
			
			}
			
		}

			

		if (Input.touchCount == 0)
			return;
			
	}

	void Main () {
		

	}

}
