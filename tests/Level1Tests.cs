/*
 * Tests level 1 (Scene_1), driven through Play's command player. One test plays all five tool
 * steps to NEXT and expects "unlock" to reach 2. One drops tools where no step is taken and then
 * leaves with back. One replays the level with a saved unlock of 3. Every test calls Play.Start
 * first, which gives it a fresh prefs file and a new GameManager, and then Play.ToLevel for the
 * menus.
 */
using UnityEngine;
using Xunit;

public class Level1Tests
{
    /// <summary>
    /// These are compared with every line containing "working well" since the mark, in order, so a
    /// missing, repeated or reordered step fails.
    /// </summary>
    static readonly string[] Steps = { "working well", "2ND working well", "3rd working well", "4th working well", "5th working well" };

    /// <summary>Plays the check-up from the thermometer to NEXT, waiting each time for the next tool to be offered.</summary>
    static void PlayLevel()
    {
        Play.Do("drag tharmometre-icon -0.45 0.25", "wait 6",
            "drag pulseicon 0 -1.6", "wait 10.5",
            "drag electric-shock-icon 0 -1.6", "wait 5.5",
            "drag medicine-bottle 0 0.35", "wait 2.2",
            "drag glass-icon -0.2 -0.9", "wait 4.5",
            "tap nextbutton", "wait 0.1");
    }

    [Fact]
    public void PlayingTheCheckUpUnlocksLevel2()
    {
        Play.Start();
        Play.ToLevel(1, 1);
        // The mark is taken after ToLevel, so lines printed by the menus are left out of the
        // comparison.
        int mark = Play.Lines.Count;
        PlayLevel();
        Assert.Equal(Steps, Play.Since(mark).FindAll(l => l.Contains("working well")));
        Play.AssertUnlocked(2);
    }

    [Fact]
    public void MissedDropsTakeNoStepAndBackLeavesUnlock()
    {
        Play.Start();
        Play.ToLevel(1, 2);
        int mark = Play.Lines.Count;
        // The thermometer goes to a far point, and the pulse icon is dragged before the
        // thermometer step is done, so neither drop should take a step.
        Play.Do("drag tharmometre-icon -4 2", "drag pulseicon 0 -1.6");
        Assert.Equal(new Vector3(-2.24f, -4.4f, 0), Play.Find("tharmometre-icon").transform.position);
        Assert.Equal(new Vector3(-0.1f, -4.75f, 0), Play.Find("pulseicon").transform.position);
        Assert.DoesNotContain(Play.Since(mark), l => l.Contains("working well"));

        Play.Do("tap back", "wait 0.1");
        Assert.Equal("Scene_Selection", Engine.SceneName);
        // Leaving with back keeps the "unlock" of 1 that a fresh start gives.
        Assert.Equal(1, Play.Pref("unlock"));
    }

    [Fact]
    public void ReplayingLevel1KeepsAHigherUnlock()
    {
        Play.Start("unlock=3");
        Play.ToLevel(1, 2);
        PlayLevel();
        Assert.Equal("Scene_Selection", Engine.SceneName);
        // Playing level 1 again does not lower a saved unlock of 3 to 2.
        Assert.Equal(3, Play.Pref("unlock"));
    }
}
