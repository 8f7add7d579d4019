using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the player as a user would, on a PlayerPrefs file of the test's own.</summary>
public static class Play
{
    public static string PrefsFile;

    /// <summary>Starts the player at the splash with the given saved prefs ("key=value").</summary>
    public static void Start(params string[] prefs)
    {
        PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".txt");
        File.WriteAllLines(PrefsFile, prefs);
        GameManager.Instance = new GameManager();
        Engine.Out = TextWriter.Null;
        GamePlayer.Start(PrefsFile);
    }

    public static void Do(params string[] commands)
    {
        foreach (var c in commands) GamePlayer.Run(c);
    }

    /// <summary>From the splash through the menus into the level, as a new user plays it.</summary>
    public static void ToLevel(int level, int ch)
    {
        Do("wait 3.1", "tap play", "wait 0.6", ch == 1 ? "tap boy" : "tap girl", "wait 0.6", "tap level" + level, "wait 0.1");
        Assert.Equal(level < 3 ? "Scene_" + level : level == 5 ? "Scene_5" : "Scene_3", Engine.SceneName);
    }

    /// <summary>A level finished with NEXT: no error lines, "unlock" raised to the value, the level select with that level open.</summary>
    public static void AssertUnlocked(int unlock)
    {
        Assert.DoesNotContain(Engine.Lines, l => l.StartsWith("error"));
        Assert.Equal(unlock, Pref("unlock"));
        Assert.Equal("Scene_Selection", Engine.SceneName);
        Assert.False(Find("lock" + unlock).activeSelf);
    }

    public static GameObject Find(string name) { return Engine.Objects.First(o => o.name == name); }
    public static List<string> Lines { get { return Engine.Lines; } }
    public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    /// <summary>Lines printed since the given count.</summary>
    public static List<string> Since(int mark) { return Engine.Lines.Skip(mark).ToList(); }
}
