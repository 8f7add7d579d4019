using UnityEngine;
using UnityEngine.UI;
using static BuildList;

/// <summary>Build-list entries 0 to 3 and 8: splash, main page, character choice, level select, loading.</summary>
public static class Menus
{
    public static void Splash()
    {
        Camera();
        new GameObject("Splash").AddComponent<SplashScr>();
    }

    public static void MainPage()
    {
        Camera();
        var page = new GameObject("MainPage");
        var main = page.AddComponent<MainPage>();
        main.Cutter = Place("cutter", -10f, -1.36f);
        main.cut = Place("cutbar", -1.8f, -2.2f);
        main.cut.AddComponent<Image>().fillAmount = 0;
        main.sndBtn = Place("sound", 3.5f, 4f);
        main.sndBtn.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("MainPage/sound");
        Button(main.sndBtn, page, "mainBtns", 3);
        main.lipsPain = new Sprite("lips pain");
        main.LipsNormal = new Sprite("lips open");

        var lips = Place("lips", 0f, 0.5f);
        lips.GetComponent<SpriteRenderer>().sprite = main.LipsNormal;
        var blink = lips.AddComponent<SpriteChange>();
        blink.sprite1 = main.LipsNormal;
        blink.sprite2 = new Sprite("lips closed");
        blink.enabled = false;

        Button(Place("play", 0f, -4f), page, "mainBtns", 1);
        Button(Place("rate", -3.5f, 4f), page, "mainBtns", 2);
        Button(Place("removeads", -3.5f, -4f), page, "mainBtns", 5);
        Button(Place("shop", 3.5f, -4f), page, "mainBtns", 6);
        Place("playPar", 0f, -4f);
        Place("soundPar", 3.5f, 4f);
        Placeholders("Sndclick", "AppSnd", "effclick", "moveclick");

        // The balloon template is a prefab: kept out of the scene, its clones rise on their own.
        var balloon = Place("balloon", 0f, -7f);
        Engine.MakeAsset(balloon);
        iTween.MoveTo(balloon, iTween.Hash("y", 9f, "time", 6f, "easetype", iTween.EaseType.linear));
        var bg = Place("bg");
        var balloons = bg.AddComponent<InstatiatingBallons>();
        balloons.Ballons = balloon;
        balloons.ColneParent = Place("balloons");
    }

    public static void CharacterSelection()
    {
        Camera();
        var root = new GameObject("Character_Selection");
        var selection = root.AddComponent<Character_Selection>();
        selection.BOY_FACE = Place("boyface", -2.5f, 1f);
        selection.GIRL_FACE = Place("girlface", 2.5f, 1f);
        Place("boyeyes", 0f, 0.3f, selection.BOY_FACE).AddComponent<Eye_Blinking>();
        Place("girleyes", 0f, 0.3f, selection.GIRL_FACE).AddComponent<Eye_Blinking>();
        Button(Place("boy", -2.5f, -1f), root, "Selection", 1);
        Button(Place("girl", 2.5f, -1f), root, "Selection", 2);
        Place("Gud1", -2.5f, -1f);
        Place("Gud2", 2.5f, -1f);
        Button(Place("back", -4f, 4f), root, "PRE");
        Place("prepar", -4f, 4f);
        Placeholders("Sndclick");
    }

    public static void SceneSelection()
    {
        Camera();
        var root = new GameObject("Scene_Selection");
        var select = root.AddComponent<Scene_Selection>();
        var container = Place("Container", 0f, -0.449f);
        select.mylock = new GameObject[6];
        select.buton = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            int level = i;
            select.buton[i] = Place("level" + i, -16f + 2.5f * i, 0f, container);
            var button = select.buton[i].AddComponent<UnityEngine.UI.Button>();
            button.enabled = false;
            button.onClick.AddListener(() => select.selectLevel(level));
            select.mylock[i] = Place("lock" + i, 0f, 0f, select.buton[i]);
        }
        Place("ch", 0f, 3f);
        Button(Place("back", -4f, 4f), root, "PRE");
        Place("prepar", -4f, 4f);
        Placeholders("Sndclick");
    }

    public static void Loading()
    {
        Camera();
        new GameObject("Loading").AddComponent<DProjectManager>();
    }
}
