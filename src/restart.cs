/*
 * Button handlers for resuming, restarting or leaving a level. Resume sends clickResume to the
 * object tagged 2DMotorcycle. Restart increments a PlayerPrefs counter keyed by the current scene
 * name, then reloads that scene.
 */
using UnityEngine;

public class restart : MonoBehaviour
{

    public void OnClick_ResumeBtn()
    {
        GameObject bike = GameObject.FindGameObjectWithTag("2DMotorcycle");
        bike.SendMessage("clickResume");
    }

    public void OnClick_RestartBtn()
    {
        // A missing key reads as 0, so the first restart stores 1.
        PlayerPrefs.SetInt(Application.loadedLevelName, PlayerPrefs.GetInt(Application.loadedLevelName, 0) + 1);

        Application.LoadLevel(Application.loadedLevel);
    }

    public void OnClick_MainMenuBtn()
    {
        Application.LoadLevel("mainmenusnow");
    }

    bool FailedTwiceInThisLevel()
    {
        string oriStr = PlayerPrefs.GetString("failCount", string.Empty);
        if (oriStr == string.Empty) 
        {
            return false;
        }

        string[] values = oriStr.Split('-');
        if (values.Length <= 1)
        {
            return false;
        }

        // Expects "scene-count" text; only the first two parts are read, and int.Parse throws on a
        // non-numeric count.
        int iCnt = int.Parse(values[1]);
        string curSceneName = values[0];

        if(Application.loadedLevelName != curSceneName)
        {
            return false;
        }

        if (iCnt >= 2)
            return true;
        else
            return false;
    }
}
