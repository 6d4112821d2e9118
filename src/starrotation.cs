/*
 * Spins the object about its up axis at 100 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class starrotation : MonoBehaviour {

	public starrotation () {
	
	}

	void Start () {
	
	}

	void Update ()
	{
		
	transform.Rotate(Vector3.up * Time.deltaTime * 100);
		
	}

	void Main () {


	}

}
