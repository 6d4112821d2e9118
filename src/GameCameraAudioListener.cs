/*
 * Pauses or resumes all game audio on wake according to MainMenuController's static music flag.
 */
using UnityEngine;

public class GameCameraAudioListener : MonoBehaviour {

    void Awake()
    {
		if(!MainMenuController.isMusic)
		{
			AudioListener.pause = true;
		}else{
			AudioListener.pause = false;
		}
    }
	// Use this for initialization
	void Start () {
	
	}

}
