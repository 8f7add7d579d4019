using UnityEngine;
using static BuildList;

/// <summary>Build-list entry 5, Scene_2: level 2, the back-hand treatment (Backhand_Treatment, Drag2 on each tool once offered).</summary>
public static class Level2
{
    public static void Build()
    {
        Camera();
        var root = new GameObject("BackHanddscene");
        var scene = root.AddComponent<Backhand_Treatment>();
        scene.CHARACTER1 = Place("character1");
        scene.CHARACTER1.SetActive(false);
        scene.CHARACTER2 = Place("character2");
        scene.CHARACTER2.SetActive(false);
        Place("lips", 0f, 2f).AddComponent<LipsScript>();

        scene.Bg = Place("bg");
        scene.FUNGUS1 = Place("fungus1", -0.85f, 0.85f, scene.Bg);
        scene.FUNGUS2 = Place("fungus2", 1.2f, 0.8f, scene.Bg);
        scene.GLASS1 = Place("glass1", -1.65f, 0.1f, scene.Bg);
        scene.GLASS2 = Place("glass2", -0.76f, -1.07f, scene.Bg);
        scene.GLASS3 = Place("glass3", 0.99f, -0.34f, scene.Bg);
        scene.BLOOD1 = Place("blood1", -2f, -0.5f, scene.Bg);
        scene.BLOOD2 = Place("blood2", -1f, -2.1f, scene.Bg);
        scene.BLOOD3 = Place("blood3", 0.46f, -1.1f, scene.Bg);
        scene.PIMPLE1 = Place("pimple1", 2.73f, 0.61f, scene.Bg);
        scene.PIMPLE2 = Place("pimple2", 1.61f, -0.35f, scene.Bg);
        scene.PIMPLE3 = Place("pimple3", 1.08f, 4.07f, scene.Bg);
        scene.WOUND = Place("wound", -0.45f, -2.75f);
        Alpha(scene.WOUND, 1);
        Alpha(Place("dirtmask", -2.55f, 0f), 1);
        Place("glass");
        Place("tray", 10f, -3.27f);
        foreach (var drop in new[] { "creamdrop", "creamdrop2", "creamdrop3" }) HideSprite(Place(drop));

        // INDICATOR is Drag2's drop hint, which it switches off on every drop; "indicator" is the
        // hand's hint that Backhand_Treatment finds by name.
        scene.INDICATOR = Place("hint");
        scene.INDICATOR.SetActive(false);
        HideSprite(Place("indicator"));
        scene.h = new Sprite("h");
        var hand = Place("hand1", 10f, 2.12f);
        hand.GetComponent<Animator>().enabled = false;
        Button(hand, root, "PINCHING", 0, false);

        // Cream and laser rest on SCROLL (their rest spots are local to it), which slides them in
        // after the bandage.
        scene.SCROLL = Place("scroll", 0f, 0.3f);
        var syringe = Tool("injectionicon", -2.07f, -4.6f, null).transform.GetChild(0).gameObject;
        Place("plunger", 0f, 0f, syringe);
        Place("fill", 0f, 0f, syringe).transform.localScale = Vector3.zero;
        var picker = Tool("pickericon", -0.33f, -4.96f, null);
        NoCollider(picker);
        Place("arm1", 0f, 0f, picker.transform.GetChild(0).gameObject);
        Place("arm2", 0f, 0f, picker.transform.GetChild(0).gameObject);
        Tool("bandageicon", 1.5f, -4.6f, null, "bandage");
        NoCollider(Tool("creamicon", 5.85f, -5.02f, scene.SCROLL));
        Tool("lasericon", 8.31f, -5.02f, scene.SCROLL);
        Tool("tissueicon", 3.5f, -4.6f, null);

        var next = Place("nextbutton", 4f, -4f);
        HideSprite(next);
        Button(next, root, "NEXT", 0, false);
        Button(Place("back", -4f, 4f), root, "PRE");
        foreach (var par in new[] { "taskcompletepar", "beforenextpar", "nextpar", "prepar", "injecpar", "pickerpar", "bandagepar", "creampar", "lazerpar", "tissuepar" }) Place(par);
        Place("ouchithurt");
        Placeholders("Sndclick", "AppSnd");
    }

    /// <summary>A tool icon with its "held" look as child 0, inactive.</summary>
    static GameObject Tool(string name, float x, float y, GameObject parent, string held = null)
    {
        var tool = Place(name, x, y, parent);
        Place(held ?? name + "held", 0f, 0f, tool).SetActive(false);
        return tool;
    }
}
