using UnityEngine;

/// <summary>
/// Pickup whose trigger and Complete handlers are both empty.
/// </summary>
public class starscript3 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter()
    {
    }
    void Complete()
    {
    }
}
