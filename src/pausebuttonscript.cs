/*
 * Runs the in-game pause menu. Each frame it pins or frees the body's rigidbody according to two
 * inspector flags. On a left click it raycasts from the main camera and acts on the button hit, by
 * name: restart reloads the current level through MadLevelManager, main menu loads a loading
 * scene, and resume frees the body, shows the mobile buttons and hides the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class pausebuttonscript : MonoBehaviour {

	Ray ray ;
	RaycastHit hit ;
    
	public Camera gamecamera  ;

	
	public Transform loadingtext  ;
	public Transform mobilebuttons  ;
	public Transform pausemenuforhidden  ;
	
	public Transform rearwheel  ;
	public Transform frontwheel  ;
	public Rigidbody body  ;
	
	public bool forPause  ;
	public bool forCrash  ;
	
	public Transform hips  ;
	public Transform leftHand  ;
	public Transform leftFoot  ;
	public Transform rightHand  ;
	public Transform rightFoot  ;
	
	
	public pausebuttonscript () {
	
	}

	void Start () {
	
	}

	void FixedUpdate () {
	
	
	}
	
	void  Update (){
		       
		// Both flags are applied again on every frame; the pause hold only while the pause menu
		// shows, so resume lasts.
		if(forPause && pausemenuforhidden.active){
		
			// Setting drag to 100 and isKinematic to true stops physics from moving the body while
			// it is paused.
			body.rigidbody.drag = 100;
			body.rigidbody.isKinematic = true; 
				
			}
			
		if(forCrash){
		
			body.rigidbody.drag = 1;
			body.rigidbody.isKinematic = false; 
				
			}
			
		
		if(Input.GetMouseButtonDown(0))
			{
		
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
   
			if(Physics.Raycast(ray,out hit))
				{
				
				if (hit.transform.name == "pauserestartbutton")
					{
					rearwheel.rigidbody.freezeRotation = false;
					MadLevelManager.MadLevel.ReloadCurrent();
					AudioListener.volume = 1;
					loadingtext.active = true;
					pausemenuforhidden.active = false;
					}
					
				if (hit.transform.name == "pausemainmenubutton")
					{
					rearwheel.rigidbody.freezeRotation = false;
					Application.LoadLevel("LoadingSceneToMainMenu");
					}
					
				if (hit.transform.name == "pauseresumebutton")
					{
					
					// With forCrash set, the next Update overwrites this drag of 2 with its own
					// value of 1.
					body.rigidbody.drag = 2;
					body.rigidbody.isKinematic = false; 
					rearwheel.rigidbody.freezeRotation = false;
      				mobilebuttons.active = true;
     				
     				pausemenuforhidden.active = false;
					}
				}
			}

		}
	

	void Main () {


	}

}
