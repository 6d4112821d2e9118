/*
 * Runs the main menu. On wake it reconciles the static music flag with the Android setting, it
 * starts analytics, and each frame it keeps the music button sprite in sync. While the about panel
 * is open, isAbout makes the other button handlers return without acting.
 */
using UnityEngine;
using System.Collections.Generic;
using MadLevelManager;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {

    public GameObject aboutPanel;

    public List<Sprite> spriteList;
    public Image musicImg;//背景音乐按钮的图片
    /// <summary>
    /// Static, so its value survives scene loads and can be read by GameCameraAudioListener; it
    /// starts true.
    /// </summary>
    public static bool isMusic =true;//游戏背景音乐的状态
    public GameObject quitGamePanel;
    public string levelToLoad = "LevelName";
    private bool isAbout;
    void Awake()
    {
        Debug.Log(isMusic);
        // When the Android side reports 1, the current value is kept; any other value forces music
        // off.
        if (AndroidManager.GetInstance().IsMusicEnable() == 1)
        {
            if (isMusic == true)
                isMusic = true;
            else
                isMusic = false;
        }
        else
        {

            isMusic = false;
        }
    }
	void Start(){
        Debug.Log("初始化Umeng");
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", AndroidManager.GetInstance().CallJavaFuncStr("GetChannel", string.Empty));

        // The level id is the scene index minus 4; for example, scene index 5 reports "1".
        Umeng.GA.StartLevel((Application.loadedLevel-4).ToString());        
        Debug.Log("channel " + AndroidManager.GetInstance().CallJavaFuncStr("GetChannel", string.Empty));

	}

	void Update(){
        if (isMusic == true)
        {
            // spriteList needs at least two entries: index 1 is shown when music is on and index 0
            // when it is off.
            musicImg.overrideSprite = spriteList[1];
        }
        else
        {
            musicImg.overrideSprite = spriteList[0];
        }
        //点击返回键，退出游戏界面
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quitGamePanel.SetActive(true);
        }  
    }

    public void PlayGame()
    {
        if (isAbout)
            return;
        //需要把原来存储的数据全部置为0
        for (int i = 1; i <20;i++ )
        {
            PlayerPrefs.SetInt("snow" + i.ToString(), 0);
        }
        Application.LoadLevel("LoadingSceneToMap");
   	    MadLevelManager.MadLevel.LoadLevelByName(levelToLoad);
        
    }
    public void Quite()
    {
        if (isAbout)
            return;
        quitGamePanel.SetActive(true);
    }

    public void About()
    {
        isAbout = true;
        aboutPanel.SetActive(true);
    }
    public void QuitAboutPanel()
    {
        isAbout = false;
        aboutPanel.SetActive(false);
    }
    public void MoreGame()
    {
        if (isAbout)
            return;

        AndroidManager.GetInstance().MoreGames();
    }

    public void IsMusic()
    {
        if (isAbout)
            return;
        // Only flips the flag; Update swaps the sprite and GameCameraAudioListener applies the
        // setting on its next Awake.
        isMusic = !isMusic;
    }
}
