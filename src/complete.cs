/*
 * On any trigger entry, marks the current level completed in the level profile, destroys this
 * object and loads the Dirt Levels scene.
 */
using UnityEngine;

public class complete : MonoBehaviour
{
    private bool completed;

    // Use this for initialization
    void Start ()
    {
	}

    void FixedUpdate ()
    {
	}

    void OnTriggerEnter()
    {
        MarkLevelCompleted();
        Destroy(gameObject);

        MadLevelManager.MadLevel.LoadLevelByName("Dirt Levels");
    }
    void MarkLevelCompleted()
    {
        MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
        completed = true;

    }
}
