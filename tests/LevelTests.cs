// Tests that run through whole scenes: drawing, pencil colour, finishing a level, level
// select, moving between scenes, countdown, ads, texts and music.
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Color has no Equals override, so Assert.Equal compares its fields and every channel must
    /// match exactly.
    /// </summary>
    static readonly Color Blue = new Color(0, 0, 1);
    static readonly Color Red = new Color(1, 0, 0);

    [Fact]
    public void AStrokeOverTheAreaBecomesAFallingBodyInThePencilColour()
    {
        Play("Level1");
        // Strokes are only expected to draw after OnMouseOver has been sent to the area.
        GameObject.Find("DrawingArea").SendMessage("OnMouseOver");
        Scenes.Stroke(new Vector3(-2, 1, 0), new Vector3(0, 0.5f, 0), new Vector3(0, 0.5f, 0), new Vector3(2, 0, 0));

        GameObject line = GameObject.Find("Line");
        LineRenderer stroke = line.GetComponent<LineRenderer>();
        // The repeated point (0, 0.5) counts once: four stroke points give three line positions,
        // the last at (2, 0).
        Assert.Equal(3, stroke.positionCount);
        Assert.Equal(new Vector3(2, 0, 0), stroke.GetPosition(2));
        Assert.Equal(Blue, stroke.startColor);
        Assert.Equal(Blue, stroke.endColor);
        Assert.Equal(3, line.GetComponent<EdgeCollider2D>().points.Length);
        // The Rigidbody2D is what makes the drawn line a falling body.
        Assert.NotNull(line.GetComponent<Rigidbody2D>());
        Assert.Equal(new Vector3(2, 0, 0), GameObject.Find("Pointer").transform.position);
    }

    [Fact]
    public void NothingIsDrawnOutsideTheAreaOrOverOutside()
    {
        Play("Level1");
        Scenes.Stroke(new Vector3(-2, 1, 0), new Vector3(2, 0, 0));
        Assert.Null(GameObject.Find("Line"));

        GameObject area = GameObject.Find("DrawingArea");
        area.SendMessage("OnMouseOver");
        // Leaving the area after entering it cancels drawing again.
        area.SendMessage("OnMouseExit");
        Scenes.Stroke(new Vector3(-2, 1, 0), new Vector3(2, 0, 0));
        Assert.Null(GameObject.Find("Line"));

        GameObject wall = new GameObject("Wall") { tag = "Outside" };
        wall.AddComponent<Collider2D>();
        area.SendMessage("OnMouseOver");
        // A Pointer touching an Outside-tagged object blocks drawing even while the pointer is
        // over the area.
        Scenes.Touch(GameObject.Find("Pointer"), wall);
        Scenes.Stroke(new Vector3(-2, 1, 0), new Vector3(2, 0, 0));
        Assert.Null(GameObject.Find("Line"));
    }

    [Fact]
    public void AFinishedLevelTakesNoStrokeUntilTheNextLevelStarts()
    {
        Play("Level1");
        GameObject area = GameObject.Find("DrawingArea");
        area.SendMessage("OnMouseOver");
        // Ending Level1 is expected to block drawing even after a new OnMouseOver.
        Scenes.Touch(GameObject.Find("Ball1"), GameObject.Find("Cup"));
        area.SendMessage("OnMouseOver");
        Scenes.Stroke(new Vector3(-2, 1, 0), new Vector3(2, 0, 0));
        Assert.Null(GameObject.Find("Line"));

        // No test reset runs between the two levels, so loading Level2 itself must bring drawing
        // back.
        Play("Level2");
        GameObject.Find("DrawingArea").SendMessage("OnMouseOver");
        Scenes.Stroke(new Vector3(-2, 1, 0), new Vector3(2, 0, 0));
        Assert.NotNull(GameObject.Find("Line"));
    }

    [Fact]
    public void TheChosenPencilColourIsSavedForTheNextLevel()
    {
        Play("Level1");
        DrawingManager drawing = GameObject.Find("DrawingManager").GetComponent<DrawingManager>();
        // Blue is the expected starting pencil colour.
        Assert.Equal(Blue, drawing.colorStart);

        // The panel is opened before Red is looked up and chosen; choosing a colour is expected to
        // close the panel again.
        GameObject.Find("ColorPencil").GetComponent<ColorChange>().OpenPanel();
        GameObject.Find("Red").GetComponent<ColorChange>().ChangeColor();
        Assert.Equal(Red, drawing.colorStart);
        Assert.Equal(Red, drawing.colorEnd);
        Assert.Null(GameObject.Find("ColorPanel"));

        // The red choice is expected to carry over to Level2.
        Play("Level2");
        Assert.Equal(Red, GameObject.Find("DrawingManager").GetComponent<DrawingManager>().colorEnd);
    }

    [Fact]
    public void BallsInTheCupFinishTheLevelAndOpenTheNext()
    {
        Play("Level1");
        GameObject ball = GameObject.Find("Ball1");
        foreach (GameObject each in GameObject.FindGameObjectsWithTag("Ball"))
        {
            Scenes.Touch(each, GameObject.Find("Cup"));
        }
        // Mass 100 and LevelCompleted are expected at once, before any frame runs.
        Assert.Equal(100, ball.GetComponent<Rigidbody2D>().mass);
        Assert.True(Globals.LevelCompleted);

        // Two 0.02 s frames on: the balls are gone, Level1 is marked 1, LevelsOpen is 2, and every
        // in-level control and the result panel are still hidden.
        Steps(0.04f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Ball"));
        GameObject exploder = GameObject.Find("Exploder(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelsOpen"));
        foreach (string control in new[] { "Restart", "Menu", "ColorPencil", "Skip", "ResultPanel" })
        {
            Assert.Null(GameObject.Find(control));
        }

        // The result panel appears 1.56 s after the balls reached the cup, within the 1.6 s that
        // PassLevel waits.
        Steps(1.52f);
        Assert.NotNull(GameObject.Find("ResultPanel"));
        Assert.True(exploder.transform.localScale.x > 2);
        Steps(1.5f);
        // == is used instead of Assert.Null: a destroyed Unity object equals null only through its
        // overloaded ==, while the reference itself stays set.
        Assert.True(exploder == null);

        LevelManager.NextLevel();
        Assert.Equal("Level2", ActiveScene);
    }

    [Fact]
    public void FromLevel20EveryFifthLevelWithAdsOpensOnlyALevelOpenedBefore()
    {
        // With ads on, passing level 20 is expected to return to LevelSelect without opening 21
        // and to store a time WAIT_TIME seconds ahead, in whole seconds of DateTime.Now ticks.
        PlayerPrefs.SetInt("LevelsOpen", 20);
        PassLevel("Level20").NextLevel();
        Assert.Equal("LevelSelect", ActiveScene);
        Assert.Equal(20, PlayerPrefs.GetInt("LevelsOpen"));
        long wait = long.Parse(PlayerPrefs.GetString("last_play_timestamp"));
        long now = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerSecond;
        // The time was stored just before now was read, so the gap may fall up to 5 seconds below
        // WAIT_TIME but never above it.
        Assert.InRange(wait - now, Manager.WAIT_TIME - 5, Manager.WAIT_TIME);

        // When level 21 is already open, passing level 20 loads it straight away.
        PlayerPrefs.SetInt("LevelsOpen", 21);
        PassLevel("Level20").NextLevel();
        Assert.Equal("Level21", ActiveScene);

        AdsController.adsEnabled = false;
        PlayerPrefs.SetInt("LevelsOpen", 25);
        PassLevel("Level25").NextLevel();
        Assert.Equal(26, PlayerPrefs.GetInt("LevelsOpen"));
        Assert.Equal("Level26", ActiveScene);
    }

    [Fact]
    public void LevelSelectLocksUnopenedLevelsAndMarksDoneOnes()
    {
        Play("LevelSelect");
        // A fresh start is expected to read LevelsOpen as 1, so only Level1's button is pressable.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelsOpen"));
        Assert.True(GameObject.Find("Level1").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Level2").GetComponent<Button>().interactable);

        // After the scene is reloaded, buttons up to LevelsOpen (here 3) are pressable, and only
        // levels whose own key is 1 show the Check image.
        PlayerPrefs.SetInt("LevelsOpen", 3);
        PlayerPrefs.SetInt("Level2", 1);
        Play("LevelSelect");
        Assert.True(GameObject.Find("Level3").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Level4").GetComponent<Button>().interactable);
        Assert.True(GameObject.Find("Level2").transform.Find("Check").GetComponent<Image>().enabled);
        Assert.False(GameObject.Find("Level3").transform.Find("Check").GetComponent<Image>().enabled);

        GameObject.Find("Level2").GetComponent<LevelButtonSingle>().LoadThisLevel();
        Assert.Equal("Level2", ActiveScene);
    }

    [Fact]
    public void ButtonsMoveBetweenScenes()
    {
        Play("Level3");
        // RestartLevelDoubleTime is expected to store the level number, 3, in
        // CountDownObject.levelDoubleTime.
        LevelManager.RestartLevel();
        Assert.Equal("Level3", ActiveScene);
        LevelManager.RestartLevelDoubleTime();
        Assert.Equal("Level3", ActiveScene);
        Assert.Equal(3, CountDownObject.levelDoubleTime);
        // Level3 was never passed in this test, and NextLevel is expected to lead to LevelSelect,
        // not Level4.
        LevelManager.NextLevel();
        Assert.Equal("LevelSelect", ActiveScene);

        Play("Level3");
        LevelManager.BacktoLevels();
        Assert.Equal("LevelSelect", ActiveScene);
        Play("Level3");
        GameObject.Find("Menu").GetComponent<Menu>().BacktoLevels();
        Assert.Equal("LevelSelect", ActiveScene);
        Play("Level3");
        GameObject.Find("Menu").GetComponent<Menu>().BacktoMenu();
        Assert.Equal("Menu", ActiveScene);

        // Once MenuCountdown has been visited, BacktoMenu is expected to return there instead of
        // to Menu.
        Play("MenuCountdown");
        Play("Level3");
        GameObject.Find("Menu").GetComponent<Menu>().BacktoMenu();
        Assert.Equal("MenuCountdown", ActiveScene);
    }

    [Fact]
    public void CountdownGivesEachLevelItsTimeAndDoublesItOnce()
    {
        // Playing through MenuCountdown gives Level3 a 15 s countdown, shown as mm:ss.
        Play("MenuCountdown");
        Play("Level3");
        Assert.Equal("00:15", GameObject.Find("Timer").GetComponentInChildren<Text>().text);

        // 15.1 s is 755 frames, just past the limit, so the game is expected to freeze with
        // timeScale 0 and show TimeOutPanel.
        Steps(15.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(GameObject.Find("TimeOutPanel"));
        Assert.Equal("00:00", GameObject.Find("Timer").GetComponentInChildren<Text>().text);

        // The double-time restart gives 30 s and unfreezes; the plain restart after it gives 15 s
        // again, so the doubling lasts for one restart.
        LevelManager.RestartLevelDoubleTime();
        Steps(0.04f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("00:30", GameObject.Find("Timer").GetComponentInChildren<Text>().text);

        LevelManager.RestartLevel();
        Steps(0.04f);
        Assert.Equal("00:15", GameObject.Find("Timer").GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void CountdownPastTheTableGives120Seconds()
    {
        System.Collections.Generic.List<string> buildOrder = Scenes.BuildOrder();
        // LoadScene looks names up with Array.IndexOf; an unlisted name gives -1, and
        // GetActiveScene then throws when indexing buildOrder.
        buildOrder.Add("Level111");
        Host.SetBuildOrder(buildOrder.ToArray());
        Play("MenuCountdown");
        Play("Level111");
        // A level past the countdown table is expected to get 120 s.
        Assert.Equal("02:00", GameObject.Find("Timer").GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void BannerLivesWithItsSceneAndInterstitialsFollowLevelsAndRetries()
    {
        Play("Level1");
        // The banner is expected to hide while the app is paused and return on resume.
        Assert.True(AdNetwork.bannerOnScreen);
        GameObject.Find("Banner").SendMessage("OnApplicationPause", true);
        Assert.False(AdNetwork.bannerOnScreen);
        GameObject.Find("Banner").SendMessage("OnApplicationPause", false);
        Assert.True(AdNetwork.bannerOnScreen);

        // Each restart takes the banner down before a frame runs; five retries are expected to
        // show one interstitial.
        for (int i = 0; i < 5; i++)
        {
            LevelManager.RestartLevel();
            Assert.False(AdNetwork.bannerOnScreen);
            Host.Step(0.02f);
        }
        Assert.Equal(1, AdNetwork.interstitialsShown);

        // NextLevel is expected to leave levels at 0, so three passed levels counted from zero
        // bring the interstitials to 2.
        LevelManager.NextLevel();
        Assert.Equal(0, AdsController.levels);
        for (int level = 1; level <= 3; level++)
        {
            PassLevel("Level" + level).NextLevel();
        }
        Assert.Equal(2, AdNetwork.interstitialsShown);
    }

    [Fact]
    public void TextsFollowTheSystemLanguage()
    {
        // The culture is restored in finally, so a failed assertion cannot leave a different
        // culture for later tests.
        CultureInfo culture = CultureInfo.CurrentUICulture;
        try
        {
            Assert.Equal("Level passed!", TextIn("en-US", "level_passed"));
            Assert.Equal("¡Nivel superado!", TextIn("es-ES", "level_passed"));
            Assert.Equal("Localized text not found", TextIn("es-ES", "no_such_key"));
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    /// <summary>
    /// Destroys the current LocalizationManager so that loading Menu brings one for the new
    /// culture; the label is made after the load because LoadScene destroys root objects not kept,
    /// and one frame lets LocalizedText fill it.
    /// </summary>
    static string TextIn(string culture, string key)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        GameObject.Destroy(LocalizationManager.instance.gameObject);
        SceneManager.LoadScene("Menu");
        GameObject label = new GameObject("Label");
        label.AddComponent<Text>();
        label.AddComponent<LocalizedText>().key = key;
        Host.Step(0.02f);
        return label.GetComponent<Text>().text;
    }

    [Fact]
    public void OneMusicObjectPlaysAcrossScenes()
    {
        // After two loads, the first scene's Music object must be the only one; Assert.Equal
        // compares the arrays element by element.
        GameObject music = GameObject.FindGameObjectsWithTag("Music")[0];
        Play("Level1");
        Play("Menu");
        Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("Music"));
    }
}
