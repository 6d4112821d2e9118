using UnityEngine;
using MadLevelManager;

public class starscriptsecond : MonoBehaviour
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
    /// Records "star_2" for the current level, then removes the pickup.
    /// </summary>
    void OnTriggerEnter()
    {
        EarnStar("star_2");        
        Destroy(transform.gameObject);
    }

    /// <summary>
    /// The flag is stored in the Mad Level Manager profile under the current level name.
    /// </summary>
    void EarnStar(string name)
    {
        MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, name, true);
    }
}
