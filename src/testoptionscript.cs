/*
 * Starts with the game camera and mobile buttons on. When the first touch begins on this object's
 * GUITexture, it switches to the pause camera and hides the buttons.
 */
using UnityEngine;

[System.Serializable]
public class testoptionscript : MonoBehaviour {
    
	public Camera gamecamera  ;
	public Camera pausecamera  ;
	
	public Transform mobilebuttons  ;

	public testoptionscript () {
	
	}

	void Start () {
		gamecamera.camera.active = true;
			
		pausecamera.camera.active = false;
		mobilebuttons.active = true;
	}

	void Update () {
	
    // Only touch 0 is checked, so a second finger landing on the texture while another finger is
    // down is ignored.
    if (Input.touchCount > 0)
        if (Input.GetTouch(0).phase == TouchPhase.Began)
            if (guiTexture.HitTest(Input.GetTouch(0).position)) {
                gamecamera.camera.active = false;    
			
			pausecamera.camera.active = true;
			mobilebuttons.active = false;
            }
	}

	void Main () {


	}

}
