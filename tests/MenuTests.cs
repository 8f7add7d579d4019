/*
 * Tests the menu scenes. Splash switches to MainPage after 3 s. The MainPage intro moves the
 * cutter, fills the bar and animates the lips. The tests cover the play, sound, rate, remove-ads
 * and shop buttons, the character choice saved as "CH", the level select locks driven by "unlock",
 * how each level's scene is loaded, prefs carried from one run to the next, and the idle
 * animations. Most tests wait 3.1 s first so that the splash has already given way to MainPage.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    static SpriteRenderer Sprite(string name) { return Play.Find(name).GetComponent<SpriteRenderer>(); }

    [Fact]
    public void SplashOpensTheMainPageAfterThreeSeconds()
    {
        Play.Start();
        // The switch happens between 2.9 s and 3.1 s, pinning the splash time to about 3 s.
        Play.Do("wait 2.9");
        Assert.Equal("Splash", Engine.SceneName);
        Play.Do("wait 0.2");
        Assert.Equal("MainPage", Engine.SceneName);
    }

    [Fact]
    public void MainPageIntroFillsTheBarThenTheCutterLeavesAndTheLipsRelax()
    {
        Play.Start();
        Play.Do("wait 3.1");
        // An empty prefs file ends up with "level" and "unlock" both at 1 once MainPage has
        // opened.
        Assert.Equal(1, Play.Pref("level"));
        Assert.Equal(1, Play.Pref("unlock"));
        Play.Do("wait 1");
        // Cutter x is compared to two decimal places at about 4.1 s after the start.
        Assert.Equal(-1.93f, Play.Find("cutter").transform.position.x, 2);
        Play.Do("wait 0.2");
        Assert.Equal("lips pain", Sprite("lips").sprite.name);
        var fill = Play.Find("cutbar").GetComponent<Image>();
        // The bar has just started filling: above 0 but at most 0.1.
        Assert.InRange(fill.fillAmount, 0.001f, 0.1f);
        Play.Do("wait 3.6");
        // After 3.6 s more the bar is nearly full but not yet at 1. The next loop steps single
        // frames until it reaches 1.
        Assert.InRange(fill.fillAmount, 0.9f, 0.999f);
        while (fill.fillAmount < 1) Engine.Frame();
        // The lips switch from "lips pain" to "lips open" as soon as the bar is full.
        Assert.Equal("lips open", Sprite("lips").sprite.name);
        Play.Do("wait 1.1");
        // The cutter has left to x -10, and SpriteChange now drives the lips.
        Assert.Equal(-10f, Play.Find("cutter").transform.position.x, 2);
        Assert.True(Play.Find("lips").GetComponent<SpriteChange>().enabled);
        var seen = new System.Collections.Generic.HashSet<string>();
        // Over 300 frames the lips must show exactly two sprites, closed and open, and never "lips
        // pain" again.
        for (int i = 0; i < 300; i++, Engine.Frame()) seen.Add(Sprite("lips").sprite.name);
        Assert.Equal(new[] { "lips closed", "lips open" }, new System.Collections.Generic.SortedSet<string>(seen));
    }

    [Fact]
    public void PlayClicksAndOpensTheCharacterChoiceAfterHalfASecond()
    {
        Play.Start();
        Play.Do("wait 3.1", "tap play");
        // A tap starts the click sound and the play particles at once, while the scene is still
        // MainPage.
        Assert.True(Play.Find("Sndclick").GetComponent<AudioSource>().isPlaying);
        Assert.True(Play.Find("playPar").GetComponent<ParticleSystem>().isPlaying);
        Play.Do("wait 0.4");
        Assert.Equal("MainPage", Engine.SceneName);
        // The scene changes between 0.4 s and 0.6 s after the tap.
        Play.Do("wait 0.2");
        Assert.Equal("Character_Selection", Engine.SceneName);
    }

    [Fact]
    public void SoundButtonTogglesVolumeSpriteAndItsOwnItemNumber()
    {
        Play.Start();
        Play.Do("wait 3.1", "tap sound");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("sound off", Sprite("sound").sprite.name);
        // While the sound is off, itemNumber is 4. Since tk2dButton sends its itemNumber with the
        // message, the next click carries the value for turning the sound back on.
        Assert.Equal(4, Play.Find("sound").GetComponent<tk2dButton>().itemNumber);
        Play.Do("tap sound");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("sound", Sprite("sound").sprite.name);
        // With the sound back on, itemNumber returns to 3.
        Assert.Equal(3, Play.Find("sound").GetComponent<tk2dButton>().itemNumber);
    }

    [Fact]
    public void RateRemoveAdsAndShopOnlyClickAndLog()
    {
        Play.Start();
        Play.Do("wait 3.1");
        int mark = Play.Lines.Count;
        Play.Do("tap rate", "tap removeads", "tap shop", "wait 1");
        // Exactly these three lines, in tap order, and nothing else; none of these buttons changes
        // the scene or the "RemoveAds" pref.
        Assert.Equal(new[] { "rate", "stop ads", "iap" }, Play.Since(mark));
        Assert.True(Play.Find("Sndclick").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("MainPage", Engine.SceneName);
        Assert.Equal(0, Play.Pref("RemoveAds"));
    }

    [Fact]
    public void CharacterChoiceSavesAndLocksBothButtonsAndBackReturnsToTheMainPage()
    {
        Play.Start();
        // Back on the character choice returns to MainPage.
        Play.Do("wait 3.1", "tap play", "wait 0.6", "tap back", "wait 0.1");
        Assert.Equal("MainPage", Engine.SceneName);
        Play.Do("tap play", "wait 0.6", "tap girl");
        Assert.Equal(2, Play.Pref("CH"));
        // After one choice both buttons are disabled, so the later boy tap leaves "CH" at 2.
        Assert.False(Play.Find("boy").GetComponent<tk2dButton>().enabled);
        Assert.False(Play.Find("girl").GetComponent<tk2dButton>().enabled);
        Assert.True(Play.Find("Gud2").GetComponent<ParticleSystem>().isPlaying);
        Play.Do("tap boy", "wait 0.4");
        Assert.Equal(2, Play.Pref("CH"));
        Assert.Equal("Character_Selection", Engine.SceneName);
        // As with play, the scene changes between 0.4 s and 0.6 s after the choice.
        Play.Do("wait 0.2");
        Assert.Equal("Scene_Selection", Engine.SceneName);
    }

    [Fact]
    public void LevelSelectOpensOnlyTheUnlockedLevelsAndBackReturnsToTheMainPage()
    {
        Play.Start("unlock=2");
        Play.Do("wait 3.1", "tap play", "wait 0.6", "tap boy", "wait 0.6");
        for (int i = 1; i <= 5; i++)
        {
            // With "unlock" 2, locks 3 to 5 are shown, and only the buttons for levels 1 and 2 are
            // enabled.
            Assert.Equal(i > 2, Play.Find("lock" + i).activeSelf);
            Assert.Equal(i <= 2, Play.Find("level" + i).GetComponent<Button>().enabled);
        }
        // A tap on a locked level does nothing: the scene stays and "level" remains 1.
        Play.Do("tap level3", "wait 1");
        Assert.Equal("Scene_Selection", Engine.SceneName);
        Assert.Equal(1, Play.Pref("level"));
        Play.Do("tap back", "wait 0.1");
        Assert.Equal("MainPage", Engine.SceneName);
    }

    /// <summary>
    /// Levels 3 and 4 share Scene_3 and differ only in "mywork" (1 and 2). Only they pass through
    /// the loading scene, which logs "scene 8 Loading". For example, level 4 expects Scene_3,
    /// "mywork" 2 and that line.
    /// </summary>
    [Theory]
    [InlineData(2, 0, "Scene_2")]
    [InlineData(3, 1, "Scene_3")]
    [InlineData(4, 2, "Scene_3")]
    [InlineData(5, 0, "Scene_5")]
    public void ChoosingALevelLoadsItsSceneDirectlyOrThroughTheLoadingScene(int level, int mywork, string scene)
    {
        Play.Start("unlock=5");
        Play.Do("wait 3.1", "tap play", "wait 0.6", "tap girl", "wait 0.6");
        int mark = Play.Lines.Count;
        Play.Do("tap level" + level, "wait 0.1");
        Assert.Equal(scene, Engine.SceneName);
        Assert.Equal(level, Play.Pref("level"));
        Assert.Equal(mywork, Play.Pref("mywork"));
        Assert.Equal(level >= 3, Play.Since(mark).Contains("scene 8 Loading"));
    }

    [Fact]
    public void ProgressSavedInOneRunIsReadByTheNext()
    {
        // The run starts with "level" 2 and "unlock" 3, and the character choice must keep both
        // values.
        Play.Start("level=2", "unlock=3");
        Play.Do("wait 3.1", "tap play", "wait 0.6", "tap girl", "wait 0.1");
        Assert.Equal(2, Play.Pref("level"));
        Assert.Equal(3, Play.Pref("unlock"));
        // This restarts the player on the same PrefsFile without Play.Start. Reading "CH" 2 back
        // shows that the choice reached the file.
        GamePlayer.Start(Play.PrefsFile);
        Assert.Equal("Splash", Engine.SceneName);
        Assert.Equal(2, Play.Pref("CH"));
        Assert.Equal(3, Play.Pref("unlock"));
    }

    [Fact]
    public void EyesBlinkAndBalloonsKeepRising()
    {
        Play.Start();
        Play.Do("wait 5");
        var balloons = Play.Find("balloons").transform;
        // After 5 s there are between 2 and 5 balloons. Half a second later the first one has
        // risen and the count has passed 3.
        Assert.InRange(balloons.childCount, 2, 5);
        var first = balloons.GetChild(0);
        float y = first.position.y;
        Play.Do("wait 0.5");
        Assert.True(first.position.y > y);
        Assert.True(balloons.childCount > 3);

        Play.Do("tap play", "wait 0.6");
        var eyes = Sprite("girleyes");
        Assert.True(eyes.enabled);
        Play.Do("wait 0.7");
        // The girl's eyes, shown just after the character choice opens, are hidden 0.7 s later and
        // shown again 2 s after that.
        Assert.False(eyes.enabled);
        Play.Do("wait 2");
        Assert.True(eyes.enabled);
    }
}
