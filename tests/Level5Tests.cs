/*
 * Tests level 5 (Scene_5). The player taps the five ants, then uses the soap, shower, mask and
 * shower again, and NEXT ends on MainPage. StartAndKill taps the ants in the given order without
 * waiting between taps. The tests check that the soap refuses drags until the fifth ant is gone,
 * that the soap stage ends only when every bubble is opaque, and that the soap sound keeps playing
 * while the soap is held.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level5Tests
{
    /// <summary>Starts level 5 with the given character and taps the ants in the given order.</summary>
    static void StartAndKill(int ch, params int[] ants)
    {
        Play.Start("unlock=5");
        Play.ToLevel(5, ch);
        foreach (int ant in ants) Play.Do("tap ant" + ant);
    }

    /// <summary>
    /// Reads the alpha of every object tagged "bubbles". The soap stage is expected to finish once
    /// all of them reach 1.
    /// </summary>
    static float[] BubbleAlphas()
    {
        return GameObject.FindGameObjectsWithTag("bubbles").Select(b => b.GetComponent<SpriteRenderer>().color.a).ToArray();
    }

    [Fact]
    public void PlayingTheCleaningEndsOnTheMainPage()
    {
        StartAndKill(1, 1, 2, 3, 4, 5);
        Assert.True(Play.Find("boy").activeSelf);
        Assert.All(new[] { 1, 2, 3, 4, 5 }, i => Assert.True(Play.Find("smash" + i).activeSelf));
        int mark = Play.Lines.Count;
        Play.Do("drag soapicon 2 5", "wait 2.7",
            "rub showericon 0.6 1.4 72", "wait 3",
            "rub maskicon -2.5 4.8 173", "wait 5",
            "rub showericon 0.6 1.4 73", "wait 3.2",
            "tap nextbutton", "wait 0.1");
        // "abc" marks the end of the soap stage and must come exactly once, before the final step
        // line.
        Assert.Equal(new[] { "abc", "3st ICON working well" }, Play.Since(mark).FindAll(l => l == "abc" || l == "3st ICON working well"));
        Assert.DoesNotContain(Play.Since(mark), l => l.StartsWith("error"));
        Assert.Equal("MainPage", Engine.SceneName);
        // Level 5 ends on MainPage, and "unlock" stays at 5.
        Assert.Equal(5, Play.Pref("unlock"));
    }

    [Fact]
    public void SoapTakesNoDragBeforeTheFifthAntAndBackLeaves()
    {
        // The ants are killed in reverse order, leaving ant1 alive. The soap must still refuse
        // input, and the bubbles stay fully transparent.
        StartAndKill(2, 5, 4, 3, 2);
        int mark = Play.Lines.Count;
        Play.Do("drag soapicon 2 5");
        Assert.Equal(new[] { "soapicon takes no input" }, Play.Since(mark));
        Assert.All(BubbleAlphas(), a => Assert.Equal(0f, a));

        Play.Do("tap ant1");
        // The fifth kill enables the soap's collider whatever order the ants were tapped in.
        Assert.True(Play.Find("soapicon").GetComponent<BoxCollider>().enabled);
        Play.Do("tap back", "wait 0.1");
        Assert.Equal("Scene_Selection", Engine.SceneName);
    }

    [Fact]
    public void SoapStageEndsOnlyWhenEveryBubbleIsOpaque()
    {
        StartAndKill(1, 1, 2, 3, 4, 5);
        int mark = Play.Lines.Count;
        // Each drag to (1, 2) moves the soap over the hand for 10 frames, then one frame per rub.
        Play.Do("rub soapicon 1 2 9");
        // Nine rubs are not enough: no "abc" yet, and every bubble is still below full alpha.
        Assert.DoesNotContain("abc", Play.Since(mark));
        Assert.All(BubbleAlphas(), a => Assert.True(a < 1));

        Play.Do("rub soapicon 1 2 5");
        // Mark is unchanged, so this counts across both rubs: the stage ends exactly once.
        Assert.Single(Play.Since(mark), "abc");
        // Twenty step lines across both rubs pins how often the soap step logs, so changing its
        // rate fails here.
        Assert.Equal(20, Play.Since(mark).Count(l => l == "1st ICON working well"));
        // A small overshoot past 1 is accepted, up to 0.01.
        Assert.All(BubbleAlphas(), a => Assert.InRange(a, 1f, 1.01f));
    }

    [Fact]
    public void SoapSoundPlaysOnWhileTheSoapIsHeld()
    {
        StartAndKill(1, 1, 2, 3, 4, 5);
        var soap = Play.Find("soapicon");
        // The soap is pressed once and then held over the hand for 13 frames.
        Engine.Press(soap, false);
        for (int i = 0; i < 13; i++) Engine.Hold(new Vector3(1, 2, 0));
        // A clip time near 0.2 s shows the sound kept running from the press; restarting it on
        // each held frame would keep its time near zero.
        Assert.InRange(soap.GetComponent<AudioSource>().time, 0.19f, 0.21f);
        Engine.Release();
    }
}
