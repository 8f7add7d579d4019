/*
 * Tests level 4, the surgery, which is Scene_3 with "mywork" 2. PlayToTheNuts plays the cream,
 * straightener and plate steps. After that the nuts and the screwdriver alternate: nut i+1 is
 * dropped at Nuts[i], then the screwtool is dragged to Screws[i]. One test plays to NEXT and
 * checks the whole ordered log. The other checks that each tool refuses input until its turn
 * comes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level 4, the surgery (Scene_3 with "mywork" 2).</summary>
public class Level4Tests
{
    // World drop points for nut n and for the screwdriver's step n (the plate tray rests at (-2.37, -3.89)).
    static readonly string[] Nuts = { "-0.47 1.91", "-0.47 0.96", "0.38 1.81", "0.33 0.86" };
    /// <summary>
    /// Index i in both arrays belongs to the same round, so Nut(i) and Screw(i) must be called in
    /// that order for each i.
    /// </summary>
    static readonly string[] Screws = { "-0.47 1.91", "-0.47 1.31", "0.38 2.01", "0.33 1.21" };

    /// <summary>Into level 4, then the cream on both cracks, both straightenings and both plates, until nut1 is offered.</summary>
    static void PlayToTheNuts(int ch)
    {
        Play.Start("unlock=4");
        Play.ToLevel(4, ch);
        Play.Do("wait 1.8",
            "drag sndscenecream -2.2 2.5", "wait 1.3",
            "drag sndscenecream -0.5 2.0", "wait 3.5",
            "drag straightnerobject -0.6 0.5", "tap straightnerobject", "wait 2.8",
            "drag straightnerobject 0.5 0.5", "tap straightnerobject", "wait 4.0",
            "drag fixingplate1 -0.47 1.71", "wait 1.1",
            "drag fixingplate2 0.48 1.11", "wait 3.4");
    }

    /// <summary>
    /// For example, Nut(2) runs "drag nut3 0.38 1.81" and then waits 3.7 s.
    /// </summary>
    static void Nut(int i) { Play.Do("drag nut" + (i + 1) + " " + Nuts[i], "wait 3.7"); }
    /// <summary>
    /// The last screw (i = 3) waits 4.6 s instead of 3.8 s before the stitches are offered.
    /// </summary>
    static void Screw(int i) { Play.Do("drag screwtool " + Screws[i], i < 3 ? "wait 3.8" : "wait 4.6"); }

    [Fact]
    public void PlayingTheSurgeryToNextUnlocksLevel5()
    {
        PlayToTheNuts(2);
        for (int i = 0; i < 4; i++)
        {
            Nut(i);
            Screw(i);
        }
        // The stitches tool is dragged twice, then the spray is rubbed, then the bandage is tapped
        // four times before NEXT.
        Play.Do("drag stichestool 0.1 3.0", "drag stichestool 0.09 -2", "wait 1.5",
            "rub spray 0 1 101", "wait 1.9",
            "tap bandageicon", "wait 1.1", "tap bandageicon", "wait 1.1", "tap bandageicon", "wait 1.1",
            "tap bandageicon", "wait 1.5", "tap nextbutton", "wait 0.1");

        string one = "4th ICON working well", two = "4th 2 ICON working well";
        // Only lines ending in "working well" or equal to a marker are kept, so other log lines
        // may change freely, but an extra, missing or reordered step fails.
        var expected = new[] { "drag again start", one, two, one, two, one, two,
            one, one, "screw1", "2nd nut", one, one, "for NUT 3", "3rd nut", one, one, "4th screw",
            "finally", "stiching", "done", "spray", "3st ICON working well" };
        var marks = new[] { "drag again start", "screw1", "2nd nut", "for NUT 3", "3rd nut", "4th screw", "finally", "stiching", "done", "spray" };
        // Play.Lines holds the whole log since Play.Start, menus included, so the filter must not
        // match any menu line.
        Assert.Equal(expected, Play.Lines.Where(l => l.EndsWith("working well") || marks.Contains(l)));
        Play.AssertUnlocked(5);
    }

    [Fact]
    public void TheNutsAndTheScrewdriverTakeTurns()
    {
        PlayToTheNuts(1);
        for (int i = 0; i < 4; i++)
        {
            int mark = Play.Lines.Count;
            // Before each nut is placed, a screwtool drag must be refused and logged as taking no
            // input.
            Play.Do("drag screwtool " + Screws[i]);
            Assert.Contains("screwtool takes no input", Play.Since(mark));
            Nut(i);
            if (i < 3)
            {
                // Once nut i+1 is placed, the next nut is still refused until the screw has been
                // turned. The mark is still the one from the start of the round, so both refusals
                // fall inside Since(mark).
                Play.Do("drag nut" + (i + 2) + " " + Nuts[i + 1]);
                Assert.Contains("nut" + (i + 2) + " takes no input", Play.Since(mark));
            }
            Screw(i);
            // Each screw hands over: the screwtool's collider goes off and the next nut's collider
            // comes on.
            Assert.False(Engine.HasEnabledCollider(Play.Find("screwtool")));
            if (i < 3) Assert.True(Engine.HasEnabledCollider(Play.Find("nut" + (i + 2))));
        }
        // "finally" appears only after the fourth screw, matching its place in the first test's
        // expected order.
        Assert.Contains("finally", Play.Lines);
    }
}
