using System.Linq;
using UnityEngine;
using Xunit;

public class Level2Tests
{
    // Each tool move with the log line its step prints and the wait until the next tool is offered.
    static readonly (string move, string log, float wait)[] Tools =
    {
        ("drag injectionicon -0.85 0.85", "working well", 7.5f),
        ("drag injectionicon 1.2 0.8", "2 working well", 8.4f),
        ("drag pickericon -1.67 0", "working well", 6.4f),
        ("drag pickericon -0.8 -0.9", "2nd working well", 6.4f),
        ("drag pickericon 0.8 0.25", "3rd working well", 5.9f),
        ("drag bandageicon -3.55 3.05", "3RD ICON working well", 3.2f),
        ("drag creamicon -2 -0.5", "4th ICON working well", 1.2f),
        ("drag creamicon -1 -2.1", "4th 2 ICON working well", 1.2f),
        ("drag creamicon 0.46 -1.1", "4th 3 ICON working well", 2.8f),
        ("rub lasericon -0.45 -2.75 200", "4 ICON working well", 2.6f),
    };

    /// <summary>From the menus into level 2 and through the tools up to the offered pinching hand.</summary>
    static void ToPinch(int ch)
    {
        Play.Start("unlock=2");
        Play.ToLevel(2, ch);
        foreach (var (move, log, wait) in Tools)
        {
            int mark = Play.Lines.Count;
            Play.Do(move);
            Assert.Contains(log, Play.Since(mark));
            Play.Do("wait " + wait.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        Assert.True(Play.Find("hand1").GetComponent<tk2dButton>().enabled);
    }

    // ScaleTo x and y only: a shrunk sprite keeps its z scale.
    static bool Shrunk(string name) { return Play.Find(name).transform.localScale.x == 0 && Play.Find(name).transform.localScale.y == 0; }

    [Fact]
    public void PlaysToNextWhichUnlocksLevel3()
    {
        ToPinch(2);
        Play.Do("tap hand1", "wait 3.9", "tap hand1", "wait 2.1", "tap hand1", "wait 3.1");
        Assert.True(Shrunk("pimple1"));
        Assert.True(Shrunk("pimple3"));
        int mark = Play.Lines.Count;
        Play.Do("drag tissueicon -2.55 0", "wait 4.4");
        Assert.Contains("6th ICON working well", Play.Since(mark));
        Assert.Contains("tissuesssssss", Play.Since(mark));
        Assert.True(Play.Find("dirtmask").GetComponent<SpriteRenderer>().color.a <= 0);
        Play.Do("tap nextbutton", "wait 0.1");
        Play.AssertUnlocked(3);
    }

    [Fact]
    public void PinchWaitsForTheHandAndTheTissueFadeStartsOnce()
    {
        ToPinch(1);
        var hand = Play.Find("hand1").GetComponent<tk2dButton>();
        // A second tap while the first pinch plays is not taken: one pinch, one step on.
        Play.Do("tap hand1", "wait 0.5", "tap hand1", "wait 4");
        Assert.Equal(2, GameManager.Instance.Count);
        Assert.False(Shrunk("pimple2"));
        Assert.True(hand.enabled);
        Play.Do("tap hand1", "wait 2.1", "tap hand1", "wait 3.1");
        Assert.True(Shrunk("pimple2"));

        // Held in its zone for 2.5 s, the tissue starts the fade and its steps once.
        int mark = Play.Lines.Count;
        Play.Do("rub tissueicon -2.55 0 150");
        Assert.True(Play.Since(mark).Count(l => l == "6th ICON working well") > 100);
        Assert.False(GameManager.Instance.fg);
        Play.Do("wait 4.4");
        Assert.Single(Play.Since(mark), "tissuesssssss");
        Assert.False(GameManager.Instance.flag);
        Assert.True(Play.Find("nextbutton").GetComponent<tk2dButton>().enabled);
    }
}
