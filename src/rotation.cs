/*
 * Copies the world rotation of hand onto this object every frame, so the object turns exactly as
 * hand does.
 */
using UnityEngine;

[System.Serializable]
public class rotation : MonoBehaviour {

	public Transform hand  ;
	public float rotate  ;
	

	public rotation (){
		
		rotate = 40 ;

	}

		
	void  Start (){}
		
		
	void  Update (){
			
		gameObject.transform.rotation = hand.transform.rotation ;
			
	}

	void  Main (){}

}
