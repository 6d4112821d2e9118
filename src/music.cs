/*
 * Keeps this object alive across scene loads, and on Awake first destroys any object it finds
 * named "GameMusic".
 */
using UnityEngine;

[System.Serializable]
public class music : MonoBehaviour {

	public music () {
	
	}

	void Start () {
	
	}

	void Update () {
	
	}
	

	void Awake () {
  		
		GameObject musicInstance = GameObject.Find("GameMusic");
		
		//Destroying music
		if (musicInstance)
			{Destroy(musicInstance);}
		
		//Saving music
		DontDestroyOnLoad(this.gameObject);
  
	}

	void Main () {


	}

}
