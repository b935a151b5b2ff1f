using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's scene and the game's singletons are shared state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
    /// <summary>A fresh level, with new GameManager and ShowAds instances and only this level's builder.</summary>
    public static void Level(int index, Action build = null)
    {
        foreach (var singleton in new[] { typeof(GameManager), typeof(ShowAds) })
            singleton.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Host.levels.Clear();
        if (build != null) Host.levels[index] = build;
        Application.LoadLevel(index);
        Host.log.Clear();
    }

    /// <summary>The camera and the drag surface bg with its ClickSetPosition.</summary>
    public static ClickSetPosition Backdrop()
    {
        Opening.MainCamera();
        var bg = Opening.Add<ClickSetPosition>("bg", 0, 0);
        bg.transform.localScale = new Vector3(14, 10, 1);
        return bg;
    }

    public static int Played(string sound) { return Host.log.Count(line => line == "sound " + sound); }
    public static bool AdShown() { return Host.log.Remove("interstitial shown interstitial"); }
    public static void Press(GameObject over) { Host.MouseDown(Opening.Aim(over.transform.position)); }
    public static void Move(GameObject over) { Host.MouseMove(Opening.Aim(over.transform.position)); }
}
