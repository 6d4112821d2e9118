using UnityEngine;
using MadLevelManager;

public class starscriptthird : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Records "star_3" for the current level, then removes the pickup.
    /// </summary>
    void OnTriggerEnter()
    {
        EarnStar("star_3");
        Destroy(transform.gameObject);
    }

    /// <summary>
    /// The same key written again just sets the flag to true once more.
    /// </summary>
    void EarnStar(string name)
    {
        MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, name, true);
    }
}
