using UnityEngine;
using System.Collections;

[System.Serializable]
public class timertoscenes : MonoBehaviour {

	
	public bool titletoby  ;
	public bool bytomain  ;




	public timertoscenes () {
	
	}

	/// <summary>
	/// Start goes straight to LoadingSceneToMainMenu whatever titletoby and bytomain hold.
	/// </summary>
	void Start () {
	
		ByToMain();

	}

	void Update () {
	
	}
	
	
	IEnumerator TitleToBy () {
		
		yield return new WaitForSeconds(2);
		
		Application.LoadLevel("gameby");
		
	}
	
	void  ByToMain (){
		
		Application.LoadLevel("LoadingSceneToMainMenu");
		
	}

	void Main () {


	}

}
