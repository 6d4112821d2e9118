/*
 * At startup, marks the current level completed in the level profile, destroys this object and
 * loads the City Levels scene; trigger entries are ignored.
 */
using UnityEngine;

public class completetocity : MonoBehaviour
{

	bool completed;
	// Use this for initialization
	void Start ()
    {
        MarkLevelCompleted();
        Destroy(gameObject);

        MadLevelManager.MadLevel.LoadLevelByName("City Levels");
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
