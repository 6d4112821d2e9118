// The start: does Unity's part for the game's scripts. It registers the scenes the game starts
// through, built from the game's own components, loads the title and runs frames for a few
// seconds of game time or until the game quits, printing each level as it loads.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("title");
        string shown = null;
        for (int frame = 0; frame < 250 && !Host.quit; frame++)
        {
            Host.Frame();
            if (Application.loadedLevelName != shown)
                Console.WriteLine("Level loaded: " + (shown = Application.loadedLevelName));
        }
    }
}

public static class Scenes
{
    public static readonly string[] menuButtons = { "bplay2", "bcareer2", "bdirt2", "bcity2", "bmissions2", "btocity2", "bback2", "exittomain", "bquit2" };

    public static void Register()
    {
        Host.AddScene("title", () =>
        {
            var title = new GameObject("title");
            title.AddComponent<screenresolutionfit1>();
            title.AddComponent<timertoscenes>().bytomain = true;
        });
        Host.AddScene("LoadingSceneToMainMenu", () => new GameObject("loading").AddComponent<tomainforloadingscript>().garage = true);
        Host.AddScene("mainmenu", MainMenu);
    }

    static Transform Spot(string name, float x, float y)
    {
        var spot = new GameObject(name).transform;
        spot.position = new Vector3(x, y);
        return spot;
    }

    // The 3D menu: the follower glides between the targets; the buttons, one collider each in a
    // row 100 pixels apart, stand before the camera.
    static void MainMenu()
    {
        new GameObject("MenuMusic").AddComponent<music>();
        var menu = new GameObject("menu");
        menu.AddComponent<AudioSource>();
        var to = menu.AddComponent<toposition>();
        to.targetmain = Spot("targetmain", 0, 0);
        to.targetplaymode = Spot("targetplaymode", 10, 0);
        to.targetdirtmode = Spot("targetdirtmode", 20, 0);
        to.targetcitymode = Spot("targetcitymode", 30, 0);
        to.targetexitmode = Spot("targetexitmode", 40, 0);
        to.follower = Spot("follower", 0, 10);
        to.loading = Spot("loading", 0, -10);
        to.clicksound = new AudioClip { name = "click" };
        for (int i = 0; i < menuButtons.Length; i++)
        {
            var button = Spot(menuButtons[i], 100 * i + 50, 50);
            button.localScale = new Vector3(80, 40, 1);
            button.gameObject.AddComponent<Collider>();
        }
        var camera = Spot("Main Camera", 0, 0);
        camera.position = new Vector3(0, 0, -10);
        camera.gameObject.tag = "MainCamera";
        camera.gameObject.AddComponent<Camera>();
    }
}
