using UnityEngine;
using UnityEngine.UI;
using static BuildList;

/// <summary>Build-list entry for level scene Scene_1: the check-up (Check_Up, with Drag added to each tool in turn).</summary>
public static class Level1
{
    public static void Build()
    {
        Camera();
        var root = new GameObject("Scene_1");
        var check = root.AddComponent<Check_Up>();

        check.CHARACTER1 = Character("boy", "Cha1");
        check.CHARACTER2 = Character("girl", "Cha2");
        check.text = Place("text", 2.5f, 2.5f);
        check.text.SetActive(false);
        check.hand = Place("hand");
        check.hand.SetActive(false);
        check.ECG_MACHINE = Place("ecgmachine", 2.18f, 10f);

        // The tool strip: the first three tools sit in the tray row at their return slots; the
        // pills and the glass come into view when the strip slides to x -8 after the shock.
        check.SCROLL = Place("scroll");
        Tool("tharmometre-icon", -2.24f, -4.4f, check.SCROLL, "thermameter");
        Tool("pulseicon", -0.1f, -4.75f, check.SCROLL, "pulsemeter");
        Tool("electric-shock-icon", 2.23f, -4.6f, check.SCROLL, "shockpads");
        Tool("medicine-bottle", 6.2f, -4.4f, check.SCROLL, "pill");
        Tool("glass-icon", 8.37f, -3.95f, check.SCROLL, "water");

        HideSprite(Place("Cutthermameter", -0.45f, 0.25f));
        var ecg = Place("ecgimage", 0f, 5.4f);
        ecg.AddComponent<Image>().enabled = false;
        ecg.GetComponent<Animator>().enabled = false;
        Place("ecgnormal");
        var shock = Place("electricshock", 0f, -1.6f);
        HideSprite(shock);
        shock.GetComponent<Animator>().enabled = false;

        var next = Place("nextbutton", 4f, -4f);
        HideSprite(next);
        Button(next, root, "NEXT", 0, false);
        Button(Place("back", -4f, 4f), root, "PRE");

        Place("tnPar", -0.45f, 0.25f);
        Place("ecgpar", 0f, -1.6f);
        Place("electricshockPar", 0f, -1.6f);
        Place("medcnpar", 0f, 0.35f);
        Place("waterPar", -0.2f, -0.9f);
        Place("taskcompletepar");
        Place("beforenextpar", 4f, -4f);
        Place("nextpar", 4f, -4f);
        Place("prepar", -4f, 4f);
        Placeholders("Sndclick", "AppSnd");
    }

    /// <summary>An inactive patient whose head (shaken by the shock) holds the lips.</summary>
    static GameObject Character(string name, string head)
    {
        var character = Place(name);
        Place("lips", -0.1f, -0.2f, Place(head, 0f, 0.5f, character));
        character.SetActive(false);
        return character;
    }

    /// <summary>A tool in the strip; its child 0, the tool as held, shows only while it is in use.</summary>
    static void Tool(string name, float x, float y, GameObject strip, string held)
    {
        Place(held, 0f, 0f, Place(name, x, y, strip)).SetActive(false);
    }
}
