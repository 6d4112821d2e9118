// Stand-in for Mad Level Manager (MadLevelManager): levels over an ordered list of level names that
// the host sets (the configuration; a level is named as its scene), and a profile kept in
// PlayerPrefs under "level:completed", "level:locked" and "level:property".
using System;
using UnityEngine;

namespace MadLevelManager
{
    public static class MadLevel
    {
        public static string[] configuration = new string[0];
        public static string currentLevelName => Application.loadedLevelName;
        public static void LoadLevelByName(string levelName) => Application.LoadLevel(levelName);
        public static void ReloadCurrent() => LoadLevelByName(currentLevelName);
        public static bool HasNext() => GetNextLevelName() != null;
        public static void LoadNext() => LoadLevelByName(GetNextLevelName());

        public static string GetNextLevelName()
        {
            int index = Array.IndexOf(configuration, currentLevelName);
            return index >= 0 && index + 1 < configuration.Length ? configuration[index + 1] : null;
        }
    }

    public static class MadLevelProfile
    {
        public static void SetCompleted(string levelName, bool completed) => SetLevelBoolean(levelName, "completed", completed);
        public static void SetLocked(string levelName, bool locked) => SetLevelBoolean(levelName, "locked", locked);
        public static void SetLevelBoolean(string levelName, string property, bool val) => PlayerPrefs.SetInt(levelName + ":" + property, val ? 1 : 0);
    }
}
