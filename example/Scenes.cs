// The example's part of Unity: the build order, the objects of each scene as its scene file would
// hold them, and the contacts and pointer strokes that physics and input would deliver.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Menu, LevelSelect, Level1 to Level110 and MenuCountdown, so that level n is at build index
    /// n + 1.
    /// </summary>
    public static List<string> BuildOrder()
    {
        List<string> names = new List<string> { "Menu", "LevelSelect" };
        for (int n = 1; n <= Manager.NUM_LEVELS; n++)
        {
            names.Add("Level" + n);
        }
        names.Add("MenuCountdown");
        return names;
    }

    /// <summary>
    /// Loads the first scene; every scene loaded from then on is filled by Fill.
    /// </summary>
    public static void Start(List<string> buildOrder)
    {
        Host.SetBuildOrder(buildOrder.ToArray());
        SceneManager.sceneLoaded += Fill;
        SceneManager.LoadScene(0);
    }

    static void Fill(Scene scene, LoadSceneMode mode)
    {
        if (scene.name.StartsWith("Menu"))
        {
            new GameObject("LocalizationManager").AddComponent<LocalizationManager>();
            new GameObject("AdsController").AddComponent<AdsController>();
            GameObject music = new GameObject("Music") { tag = "Music" };
            music.AddComponent<LoopMusic>();
            if (scene.name == "MenuCountdown")
            {
                new GameObject("isCountDown").AddComponent<CountDownObject>();
            }
        }
        else if (scene.name == "LevelSelect")
        {
            for (int n = 1; n <= Manager.NUM_LEVELS; n++)
            {
                GameObject button = new GameObject("Level" + n);
                button.AddComponent<Button>();
                button.AddComponent<LevelButtonSingle>().LevelNumber = n;
                Child(button, "Check").AddComponent<Image>().enabled = false;
            }
        }
        else
        {
            FillLevel();
        }
    }

    static void FillLevel()
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        GameObject pointer = new GameObject("Pointer");
        pointer.AddComponent<Collider2D>();
        pointer.AddComponent<Mousey>();
        new GameObject("DrawingManager").AddComponent<DrawingManager>().pointer = pointer;
        new GameObject("DrawingArea").AddComponent<AreaChecker>();

        Manager manager = new GameObject("Manager").AddComponent<Manager>();
        manager.ResultPanel = Panel("ResultPanel", "level_passed");
        manager.Restart = new GameObject("Restart");
        manager.Menu = new GameObject("Menu");
        manager.Menu.AddComponent<Menu>();
        manager.Skip = new GameObject("Skip");
        manager.ColorPencil = new GameObject("ColorPencil");
        GameObject colorPanel = new GameObject("ColorPanel");
        manager.ColorPencil.AddComponent<ColorChange>().panel = colorPanel;
        GameObject red = Child(colorPanel, "Red");
        red.AddComponent<Image>().color = Color.red;
        red.AddComponent<ColorChange>().panel = colorPanel;
        colorPanel.SetActive(false);

        GameObject timer = new GameObject("Timer");
        Child(timer, "Time").AddComponent<Text>();
        timer.AddComponent<CountDownTimer>().timeOutPanel = Panel("TimeOutPanel", "time_out");

        GameObject exploder = Host.Prefab("Exploder");
        exploder.AddComponent<GrowCircle>().targetScale = new Vector3(3, 3, 1);
        for (int i = 0; i < 2; i++)
        {
            GameObject ball = new GameObject("Ball" + (i + 1)) { tag = "Ball" };
            ball.transform.position = new Vector3(i - 0.5f, 4, 0);
            ball.AddComponent<Collider2D>();
            ball.AddComponent<Rigidbody2D>();
            ball.AddComponent<MakeKinematic>();
            ball.AddComponent<PopBalls>().Exploder = exploder;
        }
        GameObject cup = new GameObject("Cup") { tag = "InCup" };
        cup.AddComponent<Collider2D>();
        cup.AddComponent<CheckForBall>();
        new GameObject("Banner").AddComponent<BannerController>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// A hidden panel whose text shows the value of the key.
    /// </summary>
    static GameObject Panel(string name, string key)
    {
        GameObject panel = new GameObject(name);
        GameObject text = Child(panel, "Text");
        text.AddComponent<Text>();
        text.AddComponent<LocalizedText>().key = key;
        panel.SetActive(false);
        return panel;
    }

    /// <summary>
    /// Delivers a contact both ways, as the physics engine would.
    /// </summary>
    public static void Touch(GameObject a, GameObject b)
    {
        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
    }

    /// <summary>
    /// Presses the mouse at the first point, moves it through the others a frame each, and
    /// releases it.
    /// </summary>
    public static void Stroke(params Vector3[] points)
    {
        foreach (Vector3 point in points)
        {
            Host.SetMouse(point, true);
            Host.Step(0.02f);
        }
        Host.SetMouse(points[points.Length - 1], false);
        Host.Step(0.02f);
    }
}
