/*
 * At startup, marks the current level completed, destroys this object and returns to the Levels
 * scene, unlocking the next level first when one exists.
 */
using UnityEngine;

public class completetodirt : MonoBehaviour
{

    private bool completed;

    // Use this for initialization
    void Start()
    {
        GameObject Panels = GameObject.FindGameObjectWithTag("LeftTopPanel");
        if (Panels != null)
        {
        }
        MarkLevelCompleted();
        Destroy(gameObject);

        // The next level is unlocked before the Levels scene loads; on the last level there is
        // nothing to unlock, so only the load runs.
        if (MadLevelManager.MadLevel.HasNext())
        {
            MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
            MadLevelManager.MadLevelProfile.SetLocked(MadLevelManager.MadLevel.GetNextLevelName(), false);
            MadLevelManager.MadLevel.LoadLevelByName("Levels");
        }
        else
        {
            MadLevelManager.MadLevel.LoadLevelByName("Levels");
        }
    }

    void FixedUpdate()
    {


    }
    void OnTriggerEnter()
    {


    }
    void MarkLevelCompleted()
    {
        MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
        completed = true;

    }
}
