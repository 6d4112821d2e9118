using System.Collections.Generic;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void TitleToByLoadsGameByTwoSecondsLater()
    {
        Make<timertoscenes>().titletoby = true;
        // Two frames are too early for a load; FramesUntil then expects one about 2 seconds after
        // start.
        Host.Frame(2);
        Assert.Null(Application.loadedLevelName);
        Assert.InRange(FramesUntil("gameby", 3), 1.95f, 2.1f);
    }

    [Theory]
    [InlineData("garage", "mainmenu")]
    [InlineData("city", "citylevelstest")]
    [InlineData("dirt", "dirtlevelstest")]
    [InlineData("missions", "missionslevelstest")]
    public void LoadingSwitchLoadsItsSceneOneSecondAfterStart(string flag, string level)
    {
        var loading = Make<tomainforloadingscript>();
        // Reflection sets the public field named by flag, so one test covers all four switches,
        // each expected to load about 1 second after start.
        typeof(tomainforloadingscript).GetField(flag).SetValue(loading, true);
        Assert.InRange(FramesUntil(level, 2), 0.95f, 1.1f);
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void LoadingSwitchWaitsWhileTimeIsStopped()
    {
        Make<tomainforloadingscript>().garage = true;
        Time.timeScale = 0;
        // With time stopped, 200 frames load nothing, so the delay counts scaled game time.
        Host.Frame(200);
        Assert.Null(Application.loadedLevelName);
        Time.timeScale = 1;
        FramesUntil("mainmenu", 2);
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    /// <summary>
    /// Loads the registered main menu and returns its "follower", whose position shows where the
    /// buttons sent it.
    /// </summary>
    static GameObject MainMenu()
    {
        Scenes.Register();
        Application.LoadLevel("mainmenu");
        Host.Frame(2);
        return GameObject.Find("follower");
    }

    /// <summary>
    /// Buttons sit 100 units apart in Scenes.menuButtons order, and the click lands at x = 100 ×
    /// index + 50. Index 2 gives 250; a name not in the list gives index −1, so x is −50.
    /// </summary>
    static void ClickButton(string name) => Host.Click(new Vector3(100 * System.Array.IndexOf(Scenes.menuButtons, name) + 50, 50));

    [Theory]
    [InlineData("bplay2", "targetplaymode")]
    [InlineData("bcareer2", "targetdirtmode")]
    [InlineData("btocity2", "targetcitymode")]
    [InlineData("bback2", "targetmain")]
    public void MenuButtonSendsTheFollowerToItsTarget(string button, string target)
    {
        var follower = MainMenu().transform;
        // The follower starts at y 7.
        Assert.Equal(7, follower.position.y, 3);
        // "bcity2" is pressed first so the second button is pressed from that state; both presses
        // must play the click sound.
        ClickButton("bcity2");
        Host.Frame(30);
        ClickButton(button);
        Host.Frame(30);
        Assert.Equal(GameObject.Find(target).transform.position.x, follower.position.x, 2);
        Assert.Equal(2, Host.log.FindAll(line => line == "AudioSource.PlayOneShot click").Count);
    }

    [Fact]
    public void ClickOnNothingDoesNothing()
    {
        var follower = MainMenu().transform;
        // A click at x −500 hits nothing: the follower stays at 0, no sound plays and the level
        // stays "mainmenu".
        Host.Click(new Vector3(-500, 50));
        Host.Frame(100);
        Assert.Equal(0, follower.position.x, 2);
        Assert.False(Logged("PlayOneShot"));
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("bdirt2", "todirt")]
    [InlineData("bcity2", "tocity")]
    [InlineData("bmissions2", "tomissions")]
    public void ModeButtonShowsLoadingThenLoadsItsLevel(string button, string level)
    {
        var follower = MainMenu().transform;
        ClickButton(button);
        // At 99 frames the follower has reached x 40 but no "loading" object exists; it appears
        // within 2 more frames, and the level loads about 4 seconds later.
        Host.Frame(99);
        Assert.Equal(40, follower.position.x, 2);
        Assert.Null(GameObject.Find("loading"));
        Host.Frame(2);
        Assert.NotNull(GameObject.Find("loading"));
        Assert.InRange(FramesUntil(level, 5), 3.95f, 4.1f);
    }

    [Fact]
    public void ExitToMainReloadsTheMenuAndQuitQuits()
    {
        var follower = MainMenu();
        ClickButton("exittomain");
        Host.Frame();
        Assert.True(Logged("PlayOneShot click"));
        // Reloading the menu makes a new follower, so the old reference is no longer the one
        // found.
        Assert.NotSame(follower, GameObject.Find("follower"));
        Assert.Equal("mainmenu", Application.loadedLevelName);
        Assert.False(Host.quit);
        ClickButton("bquit2");
        Host.Frame();
        Assert.True(Host.quit);
    }

    [Fact]
    public void MusicReplacesGameMusicAndSurvivesTheNextLoad()
    {
        var old = new GameObject("GameMusic");
        var kept = Make<music>("MenuMusic");
        // Making MenuMusic destroys the existing GameMusic, and MenuMusic itself outlives the next
        // load.
        Assert.False(old);
        Application.LoadLevel("other");
        Host.Frame();
        Assert.True(kept);
    }

    [Fact]
    public void ScreenGoesTo800By480FullScreen()
    {
        Make<screenresolutionfit1>();
        Host.Frame();
        Assert.Equal((800, 480, true), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void LoadingCameraShowsOnlyOnALevelSelectContact()
    {
        var selector = Make<levelselectortouchtagtocameraloading>();
        selector.loadingcamera = Make<Camera>();
        Host.Frame();
        Assert.False(selector.loadingcamera.gameObject.activeSelf);
        var other = Make<Collider>();
        selector.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.False(selector.loadingcamera.gameObject.activeSelf);
        // Only a contact from an object tagged "levelselect" shows the loading camera; an untagged
        // one leaves it hidden.
        other.gameObject.tag = "levelselect";
        selector.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.True(selector.loadingcamera.gameObject.activeSelf);
    }

    static MainMenuController UiMenu()
    {
        var menu = Make<MainMenuController>();
        menu.aboutPanel = new GameObject("about");
        menu.quitGamePanel = new GameObject("quit");
        menu.quitGamePanel.SetActive(false);
        // Index 0 is the off sprite and index 1 the on sprite, which the music tests read by name.
        menu.spriteList = new List<Sprite> { new Sprite { name = "off" }, new Sprite { name = "on" } };
        menu.musicImg = Make<Image>();
        menu.levelToLoad = "Level1";
        return menu;
    }

    [Fact]
    public void UiMenuStartsUmengWithTheChannelAndTogglesMusic()
    {
        MainMenuController.isMusic = true;
        UnityPlayer.currentActivity.channel = "store7";
        var menu = UiMenu();
        Host.Frame();
        // Startup logs the channel taken from the player activity, and the music image shows "on"
        // while isMusic is true.
        Assert.True(Logged("channel store7"));
        Assert.Equal("on", menu.musicImg.overrideSprite.name);
        menu.IsMusic();
        Host.Frame();
        Assert.Equal("off", menu.musicImg.overrideSprite.name);
    }

    [Fact]
    public void UiMenuAwakeTurnsMusicOffWhenTheDeviceHasItOff()
    {
        MainMenuController.isMusic = true;
        // A device setting of 0 turns isMusic off during creation, before any frame runs.
        UnityPlayer.currentActivity.musicEnabled = 0;
        UiMenu();
        Assert.False(MainMenuController.isMusic);
    }

    [Fact]
    public void PlayGameZeroesTheSnowPrefsAndLoadsTheLevel()
    {
        var menu = UiMenu();
        for (int i = 1; i < 20; i++) PlayerPrefs.SetInt("snow" + i, 3);
        menu.PlayGame();
        Host.Frame();
        // GetInt defaults to 3 here, so a key that was removed instead of set to 0 would fail the
        // check.
        Assert.All(new[] { 1, 19 }, i => Assert.Equal(0, PlayerPrefs.GetInt("snow" + i, 3)));
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    [Fact]
    public void AboutBlocksTheOtherButtonsUntilClosed()
    {
        MainMenuController.isMusic = true;
        var menu = UiMenu();
        // While the about panel is open, play, quit, more games and the music toggle are all
        // ignored; closing it lets the later MoreGame and Quite act.
        menu.About();
        menu.PlayGame();
        menu.Quite();
        menu.MoreGame();
        menu.IsMusic();
        Host.Frame();
        Assert.Null(Application.loadedLevelName);
        Assert.False(menu.quitGamePanel.activeSelf);
        Assert.False(Logged("more games"));
        Assert.True(MainMenuController.isMusic);
        menu.QuitAboutPanel();
        Assert.False(menu.aboutPanel.activeSelf);
        menu.MoreGame();
        menu.Quite();
        Assert.True(Logged("more games"));
        Assert.True(menu.quitGamePanel.activeSelf);
    }

    [Fact]
    public void EscapeOpensTheQuitPanelWhoseButtonsQuitOrHide()
    {
        var menu = UiMenu();
        var panel = menu.quitGamePanel.AddComponent<QuitGamePanelController>();
        // Escape shows the quit panel; Cancel hides it and OK quits.
        Host.Key("escape");
        Host.Frame();
        Assert.True(panel.gameObject.activeSelf);
        panel.QuitGame_Cancel();
        Assert.False(panel.gameObject.activeSelf);
        panel.QuitGame_OK();
        Assert.True(Host.quit);
    }

    [Fact]
    public void GameAudioFollowsTheMusicSetting()
    {
        MainMenuController.isMusic = false;
        Make<GameCameraAudioListener>();
        // The listener's pause follows isMusic as it stood when the component was made: off pauses
        // it, on unpauses it.
        Assert.True(AudioListener.pause);
        MainMenuController.isMusic = true;
        Make<GameCameraAudioListener>();
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void EscapeLoadsTheSnowMainMenu()
    {
        Make<LoadMainMenu>();
        Host.Frame();
        Host.Key("escape");
        Host.Frame();
        // Escape is expected to load "mainmenusnow", the same scene the in-level main-menu button
        // loads.
        Assert.Equal("mainmenusnow", Application.loadedLevelName);
    }
}
