using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins hold static state: tests run one at a time, each from the stand-in's reset.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected GameTest() => Host.Reset();

    protected static T Make<T>(string name = null) where T : Component, new() => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

    protected static bool Logged(string text) => Host.log.Any(line => line != null && line.Contains(text));

    // Frames until the level is loaded, for at most the given game seconds; the seconds it took.
    protected static float FramesUntil(string level, float seconds)
    {
        float start = Time.time;
        while (Application.loadedLevelName != level && Time.time - start < seconds) Host.Frame();
        return Time.time - start;
    }
}
