/*
 * One second after Start, loads a scene chosen by inspector flags. The garage flag leads to
 * "mainmenu", and city, dirt and missions each lead to their own test-level scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tomainforloadingscript : MonoBehaviour {

	public bool garage  ;
	public bool city  ;
	public bool dirt  ;
	public bool missions  ;
	

	public tomainforloadingscript () {
		
	}

	void Start () {
		
		// Coroutines here are started by their method names as strings, so renaming a method also
		// means changing its string.
		if(garage == true)
		StartCoroutine("SwitchToGarage");
		
		if(city == true)
		StartCoroutine("SwitchToCity");
		
		if(dirt == true)
		StartCoroutine("SwitchToDirt");
		
		if(missions == true)
		StartCoroutine("SwitchToMission");
		
	}
	

	void Update () {
	
	}
	
	IEnumerator SwitchToMission () {

		// The one-second wait uses scaled time, so it never ends while Time.timeScale is 0.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("missionslevelstest");
	}
	
	IEnumerator SwitchToGarage () {

		yield return new WaitForSeconds(1);
		Application.LoadLevel("mainmenu");
	}
	
	IEnumerator SwitchToCity () {

		yield return new WaitForSeconds(1);
		Application.LoadLevel("citylevelstest");
	}
	
	IEnumerator SwitchToDirt () {

		yield return new WaitForSeconds(1);
		Application.LoadLevel("dirtlevelstest");
		
	}

	void Main () {


	}

}
