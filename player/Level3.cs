/*
 * Builds in code the Scene_3 object tree that Frondhand_Treatment and its helper scripts use,
 * filling the treatment's fields on the root with the placeholders made here. Build lays out the
 * shared parts, then FirstStage (level 3) and SecondStage (level 4), so both levels' objects are
 * in the one scene. Every object comes from BuildList.Place with its full component set. Shrunk,
 * Hidden and Inactive each change one starting state of it: scale zero, sprite off, or inactive.
 */
using UnityEngine;
using static BuildList;

/// <summary>
/// Build-list entry 6, Scene_3: the front-hand treatment on "Handfront". "mywork" 1 plays level 3
/// (ice to opener), "mywork" 2 plays level 4 (the surgery).
/// </summary>
public static class Level3
{
    public static void Build()
    {
        Camera();
        var root = new GameObject("Handfront");
        var front = root.AddComponent<Frondhand_Treatment>();
        front.CHARACTER1 = Place("boy");
        front.CHARACTER2 = Place("girl");
        // Both characters start inactive, so neither shows until the level code turns one on.
        front.CHARACTER1.SetActive(false);
        front.CHARACTER2.SetActive(false);
        // One mouth for both characters: LipsScript picks the sprite by "CH".
        Place("lips", 0f, 3f).AddComponent<LipsScript>();

        // Unlike HAND2 and HAND3, which are made inactive, these three stay active with only their
        // sprite off.
        front.HAND = Hidden("hand", 0f, 0f);
        front.Second_Sencehand = Hidden("screen2hand", 0f, 0f);
        front.Straighthand = Hidden("ST_hand", 0f, 0f);
        front.HAND2 = Place("hand2", 0.06f, -1.55f);
        front.HAND3 = Place("hand3", 1.23f, -2.64f);
        front.HAND2.SetActive(false);
        front.HAND3.SetActive(false);
        front.CUT = Hidden("cut", 0.5f, -0.5f);
        front.Bg = Place("bg");
        // Bg must be set before SecondStage, which parents surgerybg to it; with a null Bg, Place
        // would skip the parent and leave surgerybg at the root.
        FirstStage(front, root);
        SecondStage(front, root);
        Button(Place("back", -4f, 4f), root, "PRE");
        // The next button starts with a hidden sprite and a disabled tk2dButton, so no NEXT is
        // sent until the level code enables it; back works from the start.
        var next = Place("nextbutton", 4f, -1f);
        HideSprite(next);
        Button(next, root, "NEXT", 0, false);
        Placeholders("Sndclick", "AppSnd", "moveclick");
        Placeholders("taskcompletepar", "beforenextpar", "nextpar", "prepar", "spraypar");
    }

    /// <summary>Level 3: the tools on the scroll, the splinters, the X-ray and its bones.</summary>
    static void FirstStage(Frondhand_Treatment front, GameObject root)
    {
        // The scroll slides in to (3.1, -3.78) at the start; the tools sit at their home spots on it.
        var scroll = Place("scroll", 10f, -3.78f);
        // Ice and cotton keep their colliders on; the picker and the cream start with theirs off.
        Tool("iceicon", 0f, 0.07f, scroll, true);
        var picker = Tool("pickericon", -2.58f, -0.77f, scroll, false);
        // The arms hang under child 0, the held picker that Tool made inactive, so they show only
        // with it.
        Place("pickerarm1", -0.1f, 0f, picker.transform.GetChild(0).gameObject);
        Place("pickerarm2", 0.1f, 0f, picker.transform.GetChild(0).gameObject);
        Tool("creamicon", -0.7f, -0.75f, scroll, false);
        Tool("cottonicon", 1.65f, -0.7f, scroll, true);
        // The cutter icon is built by hand because its held child carries a disabled
        // Marker_Script_f. Its two packets sit at the root, not under the cutter. The cutter is
        // made inactive only after that setup.
        var cutterIcon = Place("cuttericon", 3.9f, -0.7f, scroll);
        NoCollider(cutterIcon);
        var cutter = Place("cutter", 0f, 0f, cutterIcon);
        NoCollider(cutter);
        var marker = cutter.AddComponent<Marker_Script_f>();
        marker.enabled = false;
        marker.Current_Packet = Inactive("cutterpacket", 0f, 0f);
        marker.Next_Packet = Inactive("cutternextpacket", 0f, 0f);
        cutter.SetActive(false);
        var opener = Place("openericon", 5.3f, -0.7f, scroll);
        NoCollider(opener);
        Inactive("openerblade1", -0.2f, 0f, opener);
        Inactive("openerblade2", 0.2f, 0f, opener);
        Hidden("cuttericon2", 1f, -1.7f);

        Place("redness", -1.3f, 1.1f);
        Place("redness2", 0.9f, 0.9f);
        Place("palmredness", -0.9f, -0.7f);
        front.STICK1 = Place("stick1", -1.5f, -1f);
        front.STICK2 = Place("stick2", 1f, -1.9f);
        front.STICK3 = Place("stick3", 1.6f, 0.45f);
        front.BLOOD1 = Place("blood", -1.5f, -1f);
        front.BLOOD2 = Place("blood2", 1f, -1.9f);
        front.BLOOD3 = Place("blood3", 1.6f, 0.45f);
        Hidden("creamdrop", -1.5f, -1f);
        Hidden("creamdrop2", 1f, -1.9f);
        Hidden("creamdrop3", 1.6f, 0.45f);
        Place("firsttray", 10f, -3.4f);
        Shrunk("cut2", 0.5f, -0.5f);

        Button(Place("xraybutton", 4f, 3f), root, "XRay_use", 0, false);
        var machine = Place("xraymachine", 0f, 10f);
        Inactive("xrayscan", 0f, 0f, machine);
        Place("xraylight", 0f, 0f, machine);
        front.objects = new GameObject[8];
        // Eight holograms in a row from x -1.5 in steps of 0.4, so the last is at 1.3. The foreach
        // below gives each the hologram effect.
        for (int i = 0; i < 8; i++) front.objects[i] = Place("hologram" + (i + 1), -1.5f + 0.4f * i, 0.5f);
        foreach (var o in front.objects) o.AddComponent<_2dxFX_Hologram2>();
        Place("tray", -10f, -1.2f);
        Place("tray2", -10f, -1.2f);

        // Six cracked bones go to the tray, then six fixing bones come from tray2. Drag3.pos is
        // where the hint hand points: the cracked bone itself, or the fixing bone's place.
        front.bonefix = Place("bonefix");
        // For bone i, the cracked bone and its hidden fixed copy share x = -1.5 + 0.6i, for
        // example i = 5 gives 1.5. The fixing bone starts lower at -2.9 + 0.3i, but its Drag3.pos
        // points at the same spot as the cracked bone's.
        var cracks = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            float x = -1.5f + 0.6f * i;
            cracks[i] = Place("crack_bone" + (i + 1), x, 1.5f);
            NoCollider(cracks[i]);
            cracks[i].AddComponent<Drag3>().pos = new Vector3(x, 1.5f, 0);
            Hidden("ffcrack_bone" + (i + 1), x, 1.5f, front.bonefix);
            Place("fcrack_bone" + (i + 1), -2.9f + 0.3f * i, -1.5f).AddComponent<Drag3>().pos = new Vector3(x, 1.5f, 0);
        }
        // bonefix is made inactive only after its six hidden children are added, so they go out of
        // view with it.
        front.bonefix.SetActive(false);
        // BONE1 to BONE3 are the first three cracked bones and BONE21 to BONE23 the last three.
        front.BONE1 = cracks[0];
        front.BONE2 = cracks[1];
        front.BONE3 = cracks[2];
        front.BONE21 = cracks[3];
        front.BONE22 = cracks[4];
        front.BONE23 = cracks[5];

        Placeholders("icepar", "pickerpar", "creampar", "cottonpar", "cutterpar", "opennerpar", "xraybtnpar");
    }

    /// <summary>Level 4: the cream for the cracks, the straightener, plates, nuts and screwdriver, stitches, spray and bandage.</summary>
    static void SecondStage(Frondhand_Treatment front, GameObject root)
    {
        // Parented to Bg, the surgery background follows it and stays invisible until it is scaled
        // up.
        Shrunk("surgerybg", 0f, 0f, front.Bg);
        // Only the first drop on the cream has a Drag3 from the scene; w22 adds the second.
        Place("sndscenecream", -10f, -3.14f).AddComponent<Drag3>();
        Shrunk("creamdrop11", -2.2f, 2.3f);
        Shrunk("creamdrop22", -0.5f, 2f);
        Shrunk("absorbcreamdrop1", -2.2f, 2.3f);
        Shrunk("absorbcreamdrop2", -0.5f, 2f);
        Place("crack1", -2.2f, 2.3f);
        Place("crack2", -0.5f, 2f);

        var straightener = Place("straightnerobject", -10f, -4.4f);
        Place("straightnerjaw1", -0.1f, 0.5f, straightener);
        Place("straightnerjaw2", 0.1f, 0.5f, straightener);
        // The straightener sends strbtn, but only once its button is enabled.
        Button(straightener, root, "strbtn", 0, false);
        for (int i = 1; i <= 2; i++)
        {
            // Two bones, at x -1.2 and 0.3, each split into an upper and a lower piece.
            var bone = Place("bonee" + i, -1.2f + 1.5f * (i - 1), 0.5f);
            Place("bonee" + i + "piece1", 0f, 0.4f, bone);
            Place("bonee" + i + "piece2", 0f, -0.4f, bone);
        }

        // The plate tray: the nuts have their Drag3 from the scene and take input once offered.
        var plate = Place("scndsecenplate", -10f, -3.89f);
        Place("fixingplate1", 0.5f, 0.5f, plate);
        Place("fixingplate2", 1.1f, 0.5f, plate);
        for (int i = 1; i <= 4; i++)
        {
            // The nuts sit at local x 1.4, 1.8, 2.2 and 2.6 on the plate tray. Their colliders
            // start off.
            var nut = Place("nut" + i, 1.4f + 0.4f * (i - 1), 0.5f, plate);
            NoCollider(nut);
            nut.AddComponent<Drag3>();
        }
        NoCollider(Place("screwtool", 3f, 0.54f, plate));
        front.HAND4 = Hidden("hand4", 0f, 0f);
        Place("cut3", 0f, 1f);

        var stitcher = Place("stichestool", -10f, -3.1f);
        var marker = stitcher.AddComponent<Marker_Script_f>();
        marker.enabled = false;
        marker.Current_Packet = Inactive("stichespacket", 0f, 0f);
        marker.Next_Packet = Inactive("stichesnextpacket", 0f, 0f);
        // Only the stitch marker gets a pos; the cutter's marker keeps its default.
        marker.pos = new Vector3(-2.2f, -3.1f, 0);
        front.STICHES = Hidden("stiches", 0f, 1f);
        Place("spray", 10f, -4.2f);
        // palmanticeptic stays white, but with alpha 0.
        Alpha(Place("palmanticeptic", 0f, 0.5f), 0f);
        Hidden("lastscenestiches", 0f, 1f);
        front.fadeImg = Place("fadeImg");
        // The fade image starts twice off: its Image is disabled and its object inactive.
        front.fadeImg.AddComponent<UnityEngine.UI.Image>().enabled = false;
        front.fadeImg.SetActive(false);
        Button(Place("bandageicon", 4f, -3f), root, "DOING_BANDAGE", 0, false);
        // The bandages step down from y 1.0 to -0.5 in steps of 0.5. Each is both scaled to zero
        // and given a hidden sprite.
        for (int i = 1; i <= 4; i++) HideSprite(Shrunk("bandage" + i, 0f, 1.5f - 0.5f * i));

        Placeholders("sndscnecreampar", "straightnerpar", "plate1par", "plate2par", "nutpar1", "nutpar2", "nutpar3", "nutpar4",
            "screwtoolpar", "stichestoolpar", "bandagepar");
    }

    /// <summary>A placeholder at scale 0, for the code to scale up.</summary>
    static GameObject Shrunk(string name, float x, float y, GameObject parent = null)
    {
        var go = Place(name, x, y, parent);
        go.transform.localScale = Vector3.zero;
        return go;
    }

    /// <summary>A tool on the scroll with its held-state child 0 (inactive).</summary>
    static GameObject Tool(string name, float x, float y, GameObject scroll, bool collider)
    {
        // The held child is the tool's only child when it is made, so it is child 0, the one the
        // pickerarm lines above reach by index.
        var tool = Place(name, x, y, scroll);
        if (!collider) NoCollider(tool);
        Inactive(name + "held", 0f, 0f, tool);
        return tool;
    }

    static GameObject Hidden(string name, float x, float y, GameObject parent = null)
    {
        var go = Place(name, x, y, parent);
        HideSprite(go);
        return go;
    }

    static GameObject Inactive(string name, float x, float y, GameObject parent = null)
    {
        var go = Place(name, x, y, parent);
        go.SetActive(false);
        return go;
    }
}
