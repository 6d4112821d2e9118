using UnityEngine;
using MadLevelManager;

public class starscript : MonoBehaviour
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
    /// Any trigger contact collects the star, whatever collider enters.
    /// </summary>
    void OnTriggerEnter()
    {
        EarnStar("star_1");
        // Destroying the pickup stops it being collected a second time.
        Destroy(transform.gameObject);
    }


    void EarnStar(string name)
    {
        MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, name, true);
    }
}
