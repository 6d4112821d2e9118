using UnityEngine;

/// <summary>
/// Component with empty Start and Update, so it has no behaviour.
/// </summary>
public class timertoscene : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
