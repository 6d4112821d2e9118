using UnityEngine;

public class LoadMainMenu : MonoBehaviour {
	
	// Placed on inventory main menu object so it can load the main menu when wants

	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape))
		{	
			// Scene name must match a scene included in the build.
			Application.LoadLevel("mainmenusnow");

		}
	}
}
