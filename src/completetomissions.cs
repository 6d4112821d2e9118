/*
 * At startup, marks the current level completed in the level profile, destroys this object and
 * loads the Missions Levels scene; trigger entries are ignored.
 */
using UnityEngine;

public class completetomissions : MonoBehaviour
{

	bool completed;
	// Use this for initialization
	void Start ()
    {
        MarkLevelCompleted();
        Destroy(gameObject);

        MadLevelManager.MadLevel.LoadLevelByName("Missions Levels");
    }
	
	void FixedUpdate ()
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
