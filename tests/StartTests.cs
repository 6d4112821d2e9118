/*
 * Checks the startup chain after Scenes.Register: title shows for one frame, then
 * LoadingSceneToMainMenu reaches mainmenu after about one second, where the menu object carries
 * toposition.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void TitleReachesTheMainMenuThroughTheLoadingScene()
    {
        Scenes.Register();
        Application.LoadLevel("title");
        Host.Frame();
        Assert.Equal("title", Application.loadedLevelName);
        Host.Frame();
        Assert.Equal("LoadingSceneToMainMenu", Application.loadedLevelName);
        float took = FramesUntil("mainmenu", 3);
        Assert.Equal("mainmenu", Application.loadedLevelName);
        Assert.InRange(took, 0.95f, 1.1f);
        Assert.NotNull(GameObject.Find("menu").GetComponent<toposition>());
    }
}
