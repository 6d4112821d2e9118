/*
 * Drives the in-level scripts through simulated frames, touches, keys, clicks and messages, then
 * checks the state each one leaves behind. The scripts cover pause triggers, pause and restart
 * menus, countdown revival, time zones, sounds, rotating parts and camera following. Shared
 * helpers build the pieces the scripts point at: a GUI texture covering pixels 0 to 100, collider
 * buttons at chosen x positions, a tagged main camera, and a pause menu with its buttons. Level
 * tests call LoadLevel1 first, so a restart has a level name to reload and compare.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// With the inset at 0,0 and 100 wide and high, a touch at (50, 50) lands on the texture and
    /// one at (300, 50) misses it.
    /// </summary>
    static GUITexture Texture()
    {
        var texture = Make<GUITexture>();
        texture.pixelInset = new Rect(0, 0, 100, 100);
        return texture;
    }

    /// <summary>
    /// Buttons are found by name and clicked at their x position, so each one in a test gets its
    /// own x, 20 apart in the pause menu.
    /// </summary>
    static Transform Button(string name, float x)
    {
        var button = Make<Collider>(name).transform;
        button.position = new Vector3(x, 0);
        button.localScale = new Vector3(10, 10, 1);
        return button;
    }

    /// <summary>
    /// The tag is the one Camera.main looks for, and z = -10 puts the camera in front of buttons at
    /// z = 0.
    /// </summary>
    static Camera MainCamera()
    {
        var camera = Make<Camera>("Main Camera");
        camera.gameObject.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        return camera;
    }

    static void LoadLevel1()
    {
        Application.LoadLevel("Level1");
        Host.Frame();
    }

    [Fact]
    public void OnlyATouchOnTheOptionsTexturePauses()
    {
        var trigger = Make<pauseguitrigger>();
        trigger.optionsTexture = Texture();
        trigger.mobilebuttons = new GameObject("mobile").transform;
        trigger.leveltittle = new GameObject("title").transform;
        trigger.pausebuttons = new GameObject("pause").transform;
        // The first frame lets the trigger set up before any input arrives.
        Host.Frame();
        Host.Touch(new Vector2(300, 50));
        // A touch off the texture and an Ended touch on it both leave the game running, so neither
        // the position nor the phase alone is enough.
        Host.Touch(new Vector2(50, 50), TouchPhase.Ended);
        Host.Frame();
        Assert.Equal((true, true, false, 1f), (trigger.mobilebuttons.active, trigger.leveltittle.active, trigger.pausebuttons.active, Time.timeScale));
        Host.Touch(new Vector2(50, 50));
        Host.Frame();
        // Pausing hides the mobile buttons and title, shows the pause buttons and stops time.
        Assert.Equal((false, false, true, 0f), (trigger.mobilebuttons.active, trigger.leveltittle.active, trigger.pausebuttons.active, Time.timeScale));
    }

    [Fact]
    public void OptionsTextureTouchKeyOrClickSwitchesToThePauseCamera()
    {
        var click = Button("options", 0).gameObject.AddComponent<optiontextureclick>();
        click.optionsTexture = Texture();
        click.camera3d = MainCamera();
        click.camerapause = Make<Camera>("pause");
        Host.Frame();
        // After setup the 3D camera is active and the pause camera is not.
        Assert.Equal((true, false), (click.camera3d.active, click.camerapause.active));
        Host.Touch(new Vector2(300, 50));
        Host.Touch(new Vector2(50, 50), TouchPhase.Canceled);
        Host.Frame();
        Assert.Equal((true, false), (click.camera3d.active, click.camerapause.active));
        // Each input starts from the unpaused camera state, so every touch, key "t" and click at
        // the button must switch on its own.
        foreach (System.Action input in new System.Action[] { () => Host.Touch(new Vector2(50, 50)), () => Host.Key("t"), () => Host.Click(new Vector3(0, 0)) })
        {
            click.camera3d.active = true;
            click.camerapause.active = false;
            input();
            Host.Frame();
            Assert.Equal((false, true), (click.camera3d.active, click.camerapause.active));
        }
    }

    [Fact]
    public void OnlyATouchBeganOnTheTextureShowsThePauseView()
    {
        var option = Texture().gameObject.AddComponent<testoptionscript>();
        option.gamecamera = Make<Camera>("game");
        option.pausecamera = Make<Camera>("pause");
        option.mobilebuttons = new GameObject("mobile").transform;
        Host.Frame();
        Host.Touch(new Vector2(300, 50));
        Host.Frame();
        // A Moved touch on the texture does not count; only the later default-phase touch shows
        // the pause view.
        Host.Touch(new Vector2(50, 50), TouchPhase.Moved);
        Host.Frame();
        Assert.Equal((true, false, true), (option.gamecamera.active, option.pausecamera.active, option.mobilebuttons.active));
        Host.Touch(new Vector2(50, 50));
        Host.Frame();
        Assert.Equal((false, true, false), (option.gamecamera.active, option.pausecamera.active, option.mobilebuttons.active));
    }

    static pausebuttonscript PauseMenu()
    {
        LoadLevel1();
        MainCamera();
        var menu = Make<pausebuttonscript>();
        menu.body = Make<Rigidbody>("body");
        menu.rearwheel = Make<Rigidbody>("rearwheel").transform;
        menu.loadingtext = new GameObject("loadingtext").transform;
        menu.mobilebuttons = new GameObject("mobile").transform;
        menu.pausemenuforhidden = new GameObject("pausemenu").transform;
        // Loading text and mobile buttons start hidden so the tests can see a restart or resume
        // turn them on.
        menu.loadingtext.active = menu.mobilebuttons.active = false;
        // Restart at x 0, main menu at 20 and resume at 40; the tests click these x values.
        Button("pauserestartbutton", 0);
        Button("pausemainmenubutton", 20);
        Button("pauseresumebutton", 40);
        Host.Frame();
        return menu;
    }

    [Fact]
    public void PauseMenuResumeAndMainMenuButtons()
    {
        var menu = PauseMenu();
        menu.forPause = true;
        Time.timeScale = 0;
        // With forPause set while time is stopped, one frame gives drag 100 and a kinematic body.
        Host.Frame();
        Assert.Equal((100f, true), (menu.body.drag, menu.body.isKinematic));
        Host.Click(new Vector3(40, 0));
        // Two frames after clicking resume, the body is back to drag 2 and not kinematic, the
        // mobile buttons show and the pause menu hides.
        Host.Frame(2);
        Assert.Equal((2f, false, true, false), (menu.body.drag, menu.body.isKinematic, menu.mobilebuttons.active, menu.pausemenuforhidden.active));
        Host.Click(new Vector3(20, 0));
        Host.Frame();
        Assert.Equal("LoadingSceneToMainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void PauseMenuRestartReloadsTheLevel()
    {
        var menu = PauseMenu();
        // Volume starts at 0 so the test can see the restart set it back to 1.
        AudioListener.volume = 0;
        Host.Click(new Vector3(0, 0));
        Host.Frame();
        // The reload destroys the menu, yet its fields still reach the transforms, which the test
        // expects to have the loading text shown and the pause menu hidden.
        Assert.False(menu);
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal((1f, true, false), (AudioListener.volume, menu.loadingtext.active, menu.pausemenuforhidden.active));
    }

    [Fact]
    public void PauseAndCrashFlagsApplyOnEachFrame()
    {
        var menu = PauseMenu();
        menu.forPause = true;
        Host.Frame();
        Assert.Equal((100f, true), (menu.body.drag, menu.body.isKinematic));
        menu.forCrash = true;
        Host.Frame();
        // With both flags set the crash values win: drag 1 and not kinematic.
        Assert.Equal((1f, false), (menu.body.drag, menu.body.isKinematic));
    }

    [Fact]
    public void LevelMenuReloadsTheLevelOrLoadsMain()
    {
        LoadLevel1();
        MainCamera();
        var controller = Make<pausemenucontroller>();
        Button("restartbutton", 0);
        Host.Frame();
        Host.Click(new Vector3(0, 0));
        Host.Frame();
        Assert.False(controller);
        Assert.Equal("Level1", Application.loadedLevelName);
        // The reload destroyed the first controller, so a camera and a controller are made anew
        // for the main-menu button at x 20.
        MainCamera();
        Make<pausemenucontroller>();
        Button("lvltomainmenubutton", 20);
        Host.Frame();
        Host.Click(new Vector3(20, 0));
        Host.Frame();
        Assert.Equal("main", Application.loadedLevelName);
    }

    [Fact]
    public void PauseTexturesReloadTheLevelOrLoadMain()
    {
        LoadLevel1();
        var restart = Make<pauserestartbutton>();
        restart.restart = Texture();
        Host.Frame();
        Host.Touch(new Vector2(50, 50));
        Host.Frame();
        Assert.False(restart);
        Assert.Equal("Level1", Application.loadedLevelName);
        // The main-menu texture is tried twice, first with a touch on the texture and then with a
        // click on its collider; both must load "main".
        for (int click = 0; click < 2; click++)
        {
            MainCamera();
            var controller = Button("mainmenu", 0).gameObject.AddComponent<pausebuttonscontroler>();
            controller.mainmenu = Texture();
            Host.Frame();
            if (click == 0) Host.Touch(new Vector2(50, 50));
            else Host.Click(new Vector3(0, 0));
            Host.Frame();
            Assert.False(controller);
            Assert.Equal("main", Application.loadedLevelName);
        }
    }

    [Fact]
    public void SelectorsBackToMainLoadsToMain()
    {
        MainCamera();
        Make<selectorsBackToMain>();
        Button("pausemainmenubutton", 0);
        Host.Frame();
        // Time is stopped before the click, so the button must work while paused.
        Time.timeScale = 0;
        Host.Click(new Vector3(0, 0));
        Host.Frame();
        Assert.Equal("tomain", Application.loadedLevelName);
    }

    static Motorcycle2D Bike()
    {
        var bike = Make<Motorcycle2D>("bike");
        bike.gameObject.tag = "2DMotorcycle";
        bike.pausePanel = new GameObject("pausePanel");
        bike.daojishi = new GameObject("daojishi");
        // A 90° tilt about z lets the revive test see the bike stood back up to the identity
        // rotation.
        bike.transform.rotation = Quaternion.Euler(0, 0, 90);
        return bike;
    }

    [Fact]
    public void UiPauseMenuResumesRestartsAndLeaves()
    {
        LoadLevel1();
        var bike = Bike();
        var menu = Make<restart>();
        Time.timeScale = 0;
        menu.OnClick_ResumeBtn();
        // Resume hides the bike's pause panel and restores time at once, with no frame needed.
        Assert.Equal((false, 1f), (bike.pausePanel.activeSelf, Time.timeScale));
        menu.OnClick_RestartBtn();
        Host.Frame();
        Assert.False(menu);
        Make<restart>().OnClick_RestartBtn();
        Host.Frame();
        // After two restarts the test expects the "Level1" pref to be 2.
        Assert.Equal(("Level1", 2), (Application.loadedLevelName, PlayerPrefs.GetInt("Level1")));
        Make<restart>().OnClick_MainMenuBtn();
        Host.Frame();
        Assert.Equal("mainmenusnow", Application.loadedLevelName);
    }

    [Fact]
    public void CountdownEndStandsTheBikeUpOrOnlyLogs()
    {
        var countdown = Make<daojishianima>();
        // With no bike present, GoRevive is expected only to log that the object is missing.
        countdown.gameObject.SendMessage("GoRevive");
        Assert.True(Logged("游戏物体不存在！"));
        var bike = Bike();
        Time.timeScale = 0;
        countdown.gameObject.SendMessage("GoRevive");
        // With the tagged bike present, it is turned upright, the countdown object is hidden and
        // time runs again.
        Assert.Equal((Quaternion.identity, false, 1f), (bike.transform.rotation, bike.daojishi.activeSelf, Time.timeScale));
    }

    static void Enter(Component zone, float scale)
    {
        // Starting from 0.3 means every zone's scale, including 1, shows as a change.
        Time.timeScale = 0.3f;
        zone.gameObject.SendMessage("OnTriggerEnter", Make<Collider>());
        Assert.Equal(scale, Time.timeScale);
        // Each zone is expected to destroy itself after one contact.
        Assert.False(zone);
    }

    [Fact]
    public void TimeZonesSetTheTimeScaleAndGo()
    {
        Enter(Make<time07>(), 0.7f);
        Enter(Make<time09>(), 0.9f);
        Enter(Make<time10>(), 1f);
        var zone = Make<timefloat>();
        zone.time = 0.5f;
        Enter(zone, 0.5f);
    }

    [Fact]
    public void EachCollisionPlaysTheCrashSound()
    {
        var sound = Make<AudioSource>().gameObject.AddComponent<soundcolision>();
        sound.crashSound = new AudioClip { name = "crash" };
        sound.gameObject.SendMessage("OnCollisionEnter", new Collision());
        sound.gameObject.SendMessage("OnCollisionEnter", new Collision());
        // Two collisions give exactly two PlayOneShot lines with the crash clip, so the sound is
        // not limited to the first hit.
        Assert.Equal(2, Host.log.FindAll(line => line == "AudioSource.PlayOneShot crash").Count);
    }

    static void AssertTurned(Quaternion expected, Transform turned)
    {
        // Components are compared to 3 decimals because rotations built up over many frames drift
        // slightly from the exact Euler values.
        Assert.Equal(expected.x, turned.rotation.x, 3);
        Assert.Equal(expected.y, turned.rotation.y, 3);
        Assert.Equal(expected.z, turned.rotation.z, 3);
        Assert.Equal(expected.w, turned.rotation.w, 3);
    }

    [Fact]
    public void PartsSpinFollowTheHandOrShrink()
    {
        var star = Make<starrotation>();
        var planar = Make<myrotation>();
        planar.rPlanar = true;
        var both = Make<myrotation>();
        both.rPlanar = both.rUpper = true;
        var wheel = Make<wheelloadrotation>();
        var follower = Make<rotation>();
        follower.hand = new GameObject("hand").transform;
        follower.hand.rotation = Quaternion.Euler(0, 0, 30);
        var loading = Make<resizerloading>();
        // After 50 frames the test expects 100° about y for the star and the planar part, 200°
        // when both rPlanar and rUpper are set, and −100° about x for the wheel. The follower
        // copies the hand's 30° about z, and the loader's y scale ends at 0.5.
        Host.Frame(50);
        AssertTurned(Quaternion.Euler(0, 100, 0), star.transform);
        AssertTurned(Quaternion.Euler(0, 100, 0), planar.transform);
        AssertTurned(Quaternion.Euler(0, 200, 0), both.transform);
        AssertTurned(Quaternion.Euler(-100, 0, 0), wheel.transform);
        AssertTurned(Quaternion.Euler(0, 0, 30), follower.transform);
        Assert.Equal(0.5f, loading.transform.localScale.y);
    }

    [Fact]
    public void StarShowsThenTurnsDoneOnContact()
    {
        var star = Make<uistar>();
        star.starui = new GameObject("star").transform;
        star.staruidone = new GameObject("done").transform;
        Host.Frame();
        // The first frame shows the star and hides the done mark; a contact swaps the two.
        Assert.Equal((true, false), (star.starui.active, star.staruidone.active));
        star.gameObject.SendMessage("OnTriggerEnter", Make<Collider>());
        Assert.Equal((false, true), (star.starui.active, star.staruidone.active));
    }

    [Fact]
    public void CameraFollowsTheTargetKeepingItsDepth()
    {
        var follow = Make<CameraFollow2D>();
        follow.transform.position = new Vector3(0, 0, -10);
        follow.target = new GameObject("target").transform;
        follow.target.position = new Vector3(3, 4, 5);
        Host.Frame();
        // The camera takes the target's x and y, 3 and 4, but keeps its own z of −10 rather than
        // the target's 5.
        Assert.Equal((3f, 4f, -10f), (follow.transform.position.x, follow.transform.position.y, follow.transform.position.z));
    }

    [Fact]
    public void TouchOverlayAsksForAButtonAtTheCentre()
    {
        Make<MainLevel>();
        Host.Touch(new Vector2(50, 50));
        Host.Frame();
        // The touch at (50, 50) is expected to ask for a 200 by 50 button at x 640, y 360, so the
        // touch position does not place it.
        Assert.True(Logged("GUI.Button (x:640, y:360, width:200, height:50) 1"));
    }
}
