/*
 * Makes its UI element transparent to pointer raycasts by rejecting every hit location.
 */
using UnityEngine;
using UnityEngine.UI;
public class IgnoreRaycast : MonoBehaviour,ICanvasRaycastFilter {

	public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
	{
			Debug.Log("11111111");
			return false;
	

	}

}
