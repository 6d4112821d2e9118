using UnityEngine;

/// <summary>
/// Pickup whose trigger handler does nothing, so contact leaves no record.
/// </summary>
public class starscript2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter()
    {        
    }

    void Complete()
    {
    }

}
