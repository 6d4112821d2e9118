/*
 * Shrinks the object once at Start by taking 0.5 off each scale axis, so a scale of 1 becomes 0.5.
 */
using UnityEngine;

[System.Serializable]
public class resizerloading : MonoBehaviour {

	public resizerloading () {
		
	}
		

		void  Start (){
			gameObject.transform.localScale = gameObject.transform.localScale + new Vector3(-0.5F, -0.5F, -0.5F);
		}
			
		void  Update (){
			
		}
		
		void  Main (){}

}
