using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level 3, the front-hand treatment (Scene_3 with "mywork" 1).</summary>
public class Level3Tests
{
    // The X-ray drop spot for every bone (the zone is local x -1.74..0.1, y -4.4..-3.2; the bones sit at the root).
    const string BoneSpot = " -0.82 -3.8";

    /// <summary>Into level 3, then ice, splinters, cream and cotton, then the X-ray until the first bone is offered.</summary>
    static void PlayToTheBones(int ch)
    {
        Play.Start("unlock=3");
        Play.ToLevel(3, ch);
        Play.Do("wait 0.6",
            "rub iceicon 4.1 2.97 100", "wait 1.7",
            "rub iceicon 6.1 2.82 100", "wait 3.9",
            "drag pickericon -1.5 -1.03", "wait 5.8",
            "drag pickericon 1.025 -1.905", "wait 4.2",
            "drag pickericon 1.625 0.455", "wait 5.5",
            "drag creamicon -0.325 -0.165", "wait 2.4",
            "drag creamicon 1.7 -1.81", "wait 2.7",
            "drag creamicon 2.515 0.45", "wait 3.6",
            "rub cottonicon 2.68 -3.065 20", "wait 1.5",
            "tap xraybutton", "wait 4.8");
    }

    static void Bone(string name, string wait) { Play.Do("drag " + name + BoneSpot, "wait " + wait); }

    [Fact]
    public void PlayingTheLevelToNextUnlocksLevel4()
    {
        PlayToTheBones(1);
        for (int i = 1; i <= 6; i++) Bone("crack_bone" + i, i < 6 ? "1.1" : "2.1");
        for (int i = 1; i <= 6; i++) Bone("fcrack_bone" + i, i < 6 ? "2.1" : "5.3");
        Play.Do("drag cuttericon 0.47 -1.25", "drag cutter 0.12 -3.2", "wait 2.5",
            "drag openericon 1.46 -0.6", "wait 1.8", "tap nextbutton", "wait 0.1");

        var expected = new[] { "1st ICON working well", "1st ICON working well", "working well", "2nd working well",
                "3rd working well", "4th ICON working well", "4th 2 ICON working well", "4th 3 ICON working well",
                "1st ICON working well" }
            .Concat(Enumerable.Repeat("working well", 12))
            .Concat(new[] { "in else", "4th ICON working well", "done", "4th ICON working well" });
        Assert.Equal(expected, Play.Lines.Where(l => l.EndsWith("working well") || l == "in else" || l == "done"));
        Play.AssertUnlocked(4);
    }

    [Fact]
    public void BonesTakeADragOnlyInTurnAndTheXRayEndsAfterTheSixthFixingBone()
    {
        PlayToTheBones(2);
        int mark = Play.Lines.Count;
        Bone("crack_bone2", "0");
        Assert.Contains("crack_bone2 takes no input", Play.Since(mark));
        for (int i = 1; i <= 6; i++) Bone("crack_bone" + i, i < 6 ? "1.1" : "2.1");

        // Every fixing bone can be picked up, but one out of turn is sent back and fixes nothing.
        var home = Play.Find("fcrack_bone2").transform.position;
        mark = Play.Lines.Count;
        Bone("fcrack_bone2", "0.1");
        Assert.DoesNotContain("bonefixing", Play.Since(mark));
        Assert.Equal(home, Play.Find("fcrack_bone2").transform.position);
        Assert.False(Play.Find("ffcrack_bone2").GetComponent<SpriteRenderer>().enabled);

        for (int i = 1; i <= 5; i++) Bone("fcrack_bone" + i, "2.1");
        Assert.All(Enumerable.Range(1, 5), i => Assert.True(Play.Find("ffcrack_bone" + i).GetComponent<SpriteRenderer>().enabled));
        Assert.DoesNotContain("in else", Play.Lines);
        Assert.False(Engine.HasEnabledCollider(Play.Find("cuttericon")));

        Bone("fcrack_bone6", "5.3");
        Assert.Single(Play.Lines, "in else");
        Assert.True(Engine.HasEnabledCollider(Play.Find("cuttericon")));

        // The back button leaves the level at any time, unlocking nothing.
        Play.Do("tap back", "wait 0.1");
        Assert.Equal("Scene_Selection", Engine.SceneName);
        Assert.Equal(3, Play.Pref("unlock"));
    }
}
