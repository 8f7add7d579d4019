using UnityEngine;
using static BuildList;

/// <summary>Build-list entry for level scene Scene_5: the hand cleaning (Cleaning, with Drag4 on the soap, shower and mask).</summary>
public static class Level5
{
    public static void Build()
    {
        Camera();
        var root = new GameObject("HandCleaning");
        var cleaning = root.AddComponent<Cleaning>();

        cleaning.CHARACTER1 = Place("boy");
        cleaning.CHARACTER1.SetActive(false);
        cleaning.CHARACTER2 = Place("girl");
        cleaning.CHARACTER2.SetActive(false);
        cleaning.HAND = Place("hand", -2.28f, 1.42f);
        HideSprite(cleaning.HAND);
        cleaning.DIRTMASK = Place("dirtmask", -2.28f, 1.42f);
        Alpha(Place("greenmask", -2.28f, 1.42f), 0);

        // The ants crawl on the hand; a tap on one sends KILLn, which puts its smash mark there.
        var ants = new GameObject[5];
        var smashes = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            float x = -3.2f + 0.45f * i, y = 0.6f + 0.4f * (i % 3);
            ants[i] = Place("ant" + (i + 1), x, y);
            ants[i].AddComponent<AntMoveMent>();
            Button(ants[i], root, "KILL" + (i + 1));
            smashes[i] = Place("smash" + (i + 1), x, y);
            smashes[i].SetActive(false);
        }
        cleaning.ANT1 = ants[0]; cleaning.ANT2 = ants[1]; cleaning.ANT3 = ants[2]; cleaning.ANT4 = ants[3]; cleaning.ANT5 = ants[4];
        cleaning.SMASH1 = smashes[0]; cleaning.SMASH2 = smashes[1]; cleaning.SMASH3 = smashes[2]; cleaning.SMASH4 = smashes[3]; cleaning.SMASH5 = smashes[4];

        // The soap raises the bubbles' alpha; w1 then turns their colliders on.
        for (int i = 1; i <= 60; i++)
        {
            var bubble = Place("bubble (" + i + ")", -3.4f + 0.25f * ((i - 1) % 10), 0.6f + 0.3f * ((i - 1) / 10));
            bubble.tag = "bubbles";
            Alpha(bubble, 0);
            NoCollider(bubble);
        }

        // The tools at their rest spots (the spots w1, w2 and w3 move them back to). The soap and
        // the shower hold their Drag4 from the start (w3 adds the shower's "again"); Cleaning turns
        // each collider on when its turn comes.
        Tool("soapicon", -0.012f, 0.008f, "soap").AddComponent<Drag4>();
        Tool("showericon", 0.22f, -4.6f, "shower").AddComponent<Drag4>();
        Tool("maskicon", 0f, 0.07f, "mask");

        var next = Place("nextbutton", 4f, -4f);
        HideSprite(next);
        Button(next, root, "HOME", 0, false);
        Button(Place("back", -4f, 4f), root, "PRE");

        Place("bg");
        Place("soappar", -2.28f, 1.42f);
        Place("showrpar", -2.28f, 1.42f);
        Place("maskpar", -2.28f, 1.42f);
        Place("taskcompletepar");
        Place("beforenextpar", 4f, -4f);
        Place("nextpar", 4f, -4f);
        Place("prepar", -4f, 4f);
        Placeholders("Sndclick", "AppSnd", "moveclick");
    }

    /// <summary>A tool with its collider off; its child 0, the tool as held, shows only while it is in use.</summary>
    static GameObject Tool(string name, float x, float y, string held)
    {
        var tool = Place(name, x, y);
        NoCollider(tool);
        Place(held, 0f, 0f, tool).SetActive(false);
        return tool;
    }
}
