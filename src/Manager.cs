/*
 * Per-level controller. Start applies the saved pencil colour to DrawingManager. Update waits
 * until no Ball-tagged objects remain, then runs LevelPassed once; it stops the timer, saves
 * progress, picks the next scene and shows the result panel. The button handlers load the next
 * scene, the same scene or level select, and report to AdsController.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Firebase;
using Firebase.Messaging;
using Firebase.Analytics;

public class Manager : MonoBehaviour
{

    public GameObject ResultPanel;
    public GameObject Restart;
    public GameObject Menu;
    public GameObject ColorPencil;
    public GameObject Skip;
    public int CountBalls = 3;

    /// <summary>
    /// Seconds added to the timestamp saved in LevelPassed; 86400 is one day.
    /// </summary>
    public static int WAIT_TIME = 86400;
    public static int NUM_LEVELS = 110;

    public bool finish = false;

    /// <summary>
    /// The scene NextLevel loads. It stays 1 unless LevelPassed picks another.
    /// </summary>
    private int nextScene = 1;

    private void Start()
    {
        // color pencil
        float r = PlayerPrefs.GetFloat("red_color", 0);
        float g = PlayerPrefs.GetFloat("green_color", 0);
        // The default colour is blue until ColorChange saves a choice.
        float b = PlayerPrefs.GetFloat("blue_color", 1);
        DrawingManager drawScript = GameObject.Find("DrawingManager").GetComponent<DrawingManager>();
        drawScript.colorStart = new Color(r, g, b);
        drawScript.colorEnd = new Color(r, g, b);
    }

    public void BacktoLevels()
    {
        SceneManager.LoadScene("LevelSelect");

    }

    public void NextLevel()
    {

        SceneManager.LoadScene(nextScene);

        // Going back to scene 1 does not count toward the ad counter.
        if(nextScene != 1)
        {
            if (AdsController.adsEnabled)
            {
                AdsController.levels++;

                AdsController.Instance.checkAd();
            }
        }

    }

    public void RestartLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);


        if(AdsController.adsEnabled)
        {
            AdsController.retries++;

            AdsController.Instance.checkAd();
        }
    }

    public void RestartLevelDoubleTime()
    {
        // After the reload, CountDownTimer compares this with its own build index minus one and
        // doubles the time limit.
        CountDownObject.levelDoubleTime = SceneManager.GetActiveScene().buildIndex - 1;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);


        if (AdsController.adsEnabled)
        {
            AdsController.retries++;

            AdsController.Instance.checkAd();
        }
    }

    // Update is called once per frame
    void Update()
    {
        CountBalls = GameObject.FindGameObjectsWithTag("Ball").Length;
        // finish stops the coroutine from starting again on every frame after the last ball is
        // gone.
        if (CountBalls == 0 && !finish)
        {
            finish = true;
            StartCoroutine(LevelPassed());
        }
    }

    IEnumerator LevelPassed()
    {
        GameObject timer = GameObject.Find("Timer");
        if(timer != null)
        {
            timer.GetComponent<CountDownTimer>().StopTimer();
        }

        // The level number is the build index minus one, so build index 24 is level 23.
        int currentLevel = SceneManager.GetActiveScene().buildIndex - 1;
        PlayerPrefs.SetInt("Level" + currentLevel, 1);

        // After the last level, play returns to scene 1.
        if (currentLevel >= NUM_LEVELS)
        {
            nextScene = 1;
        } else if (currentLevel < 20 || (currentLevel % 5) != 0 || !AdsController.adsEnabled)
        {

            // This branch covers levels below 20, levels that are not multiples of 5, and any
            // level while ads are off, and it unlocks the next level. For level 23, LevelsOpen
            // rises to 24 if it was 23 or less, and nextScene becomes build index 25.
            if (PlayerPrefs.GetInt("LevelsOpen") <= currentLevel)
            {
                PlayerPrefs.SetInt("LevelsOpen", SceneManager.GetActiveScene().buildIndex);
            }
            nextScene = SceneManager.GetActiveScene().buildIndex + 1;
        } else if(currentLevel >= NUM_LEVELS)
        {
            nextScene = 1;
        }
        else
        {
            // retrieve the stored timestamp

            string lasttimestampStr = PlayerPrefs.GetString("last_play_timestamp", string.Empty);

            // With ads on, levels 20, 25, 30 and so on are gates that do not raise LevelsOpen. The
            // next scene is offered only if it was already unlocked; otherwise NextLevel goes to
            // scene 1.
            int levelsOpen = PlayerPrefs.GetInt("LevelsOpen");
           
            if (levelsOpen > currentLevel)
            {
                nextScene = SceneManager.GetActiveScene().buildIndex + 1;
            } else
            {
                nextScene = 1;
            }
            
            // A timestamp is stored only when none exists yet. Its value is the current time in
            // whole seconds from DateTime's tick origin, plus WAIT_TIME.
            if(lasttimestampStr == string.Empty)
            {
                // if not found in the memory, save it with the current time plus the wait time
                PlayerPrefs.SetString("last_play_timestamp", (System.DateTime.Now.Ticks / System.TimeSpan.TicksPerSecond + WAIT_TIME).ToString());
            }
           
        }

        // Hides the in-level buttons while the result panel is pending.
        Restart.SetActive(false);
        Menu.SetActive(false);
        ColorPencil.SetActive(false);
        Skip.SetActive(false);

        // The delay counts scaled time before the result panel appears.
        yield return new WaitForSeconds(1.5f);
        ResultPanel.SetActive(true);
    }
}
