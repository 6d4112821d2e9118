/*
 * Chooses a scene change at Start from two flags: titletoby loads "gameby" after two seconds, and
 * bytomain loads the main menu loading scene at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class timertoscenes : MonoBehaviour {

	
	public bool titletoby  ;
	public bool bytomain  ;




	public timertoscenes () {
	
	}

	void Start () {
	
		if(titletoby == true)
		StartCoroutine("TitleToBy");
		
		if(bytomain == true)
		ByToMain();

	}

	void Update () {
	
	}
	
	
	IEnumerator TitleToBy () {
		
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 this wait never ends.
		yield return new WaitForSeconds(2);
		
		Application.LoadLevel("gameby");
		
	}
	
	void  ByToMain (){
		
		Application.LoadLevel("LoadingSceneToMainMenu");
		
	}

	void Main () {


	}

}
