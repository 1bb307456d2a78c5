// The base of the game's tests: the engine is static, so tests run one at a time, each from a
// clean engine in the game's first scene.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        DrawingManager.canDraw = true;
        AdsController.adsEnabled = true;
        AdsController.levels = 0;
        AdsController.retries = 0;
        AdNetwork.bannerOnScreen = false;
        AdNetwork.interstitialsShown = 0;
        CountDownObject.levelDoubleTime = 0;
        Scenes.Start(Scenes.BuildOrder());
    }

    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    protected static Manager LevelManager => GameObject.Find("Manager").GetComponent<Manager>();

    protected static void Play(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Step(0.02f);
    }

    protected static void Steps(float seconds, float frame = 0.02f)
    {
        for (int i = 0; i < System.Math.Round(seconds / frame); i++)
        {
            Host.Step(frame);
        }
    }

    /// <summary>
    /// Plays the level until its balls are in the cup and the result panel shows.
    /// </summary>
    protected static Manager PassLevel(string level)
    {
        Play(level);
        foreach (GameObject ball in GameObject.FindGameObjectsWithTag("Ball"))
        {
            Scenes.Touch(ball, GameObject.Find("Cup"));
        }
        Steps(1.6f);
        return LevelManager;
    }
}
