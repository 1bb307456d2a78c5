/*
 * Level countdown that runs only in scenes containing an object named isCountDown and disables
 * itself otherwise. Start picks the time limit from timetable. Update counts it down in scaled
 * time, and at zero it freezes the game and shows timeOutPanel. Manager calls StopTimer when the
 * level is passed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CountDownTimer : MonoBehaviour
{
    public GameObject timeOutPanel;

    private float time;

    private bool stopped = false;

    /// <summary>
    /// Seconds allowed per level, indexed by level number minus one.
    /// </summary>
    private float[] timetable = new float[] {10,10, 15,15,15,15,15,15,15,15, 20,
15,15,15,10,15,15,20,15,15, 15,30,25,30,10,10,35,10,120,90, 30,15,15,40,60,40,30,20,15,15,
15,15,10,5,25,90,30,30,30,30, 25,40,15,50,30,45,40,50,15,35, 25,30,15,20,60,120,30,30,30,60,
30,40,35,35,120,45,30,50,20,120, 15,20,60,30,30,20,60,60,30,40, 15,20,10,40,30,60,80,45,15,60,
10,20,25,20,30,20,20,20,20,30 };

    // Start is called before the first frame update
    void Start()
    {
        GameObject isCountDown = GameObject.Find("isCountDown");
        if (isCountDown != null)
        {
            gameObject.SetActive(true);
            // The level number is the build index minus one, the same formula Manager uses.
            int currentLevel = SceneManager.GetActiveScene().buildIndex - 1;
            if (currentLevel <= timetable.Length)
            {
                // For example, build index 5 gives level 4 and timetable[3], which is 15 seconds;
                // if Manager.RestartLevelDoubleTime stored level 4, the limit becomes 30.
                time = timetable[currentLevel - 1];
                if (currentLevel == CountDownObject.levelDoubleTime)
                {
                    time *= 2;
                }

                // The double-time request is used up here, so only the next load of that level
                // gets the doubled limit.
                CountDownObject.levelDoubleTime = -1;
            }
            else
            {
                time = 120;
            }
               
        }
        else
        {
            gameObject.SetActive(false);
        }

        // Reset here because a time-out on the previous attempt leaves timeScale at 0.
        Time.timeScale = 1.0f;
    }

    // Update is called once per frame
    void Update()
    {
        if(!stopped)
        {
            if(time > 0)
            {
                time -= Time.deltaTime;
            } else
            {
                // Pinning time at -1 makes the display read 00:00, and timeScale 0 halts play.
                time = -1;
                Time.timeScale = 0;
                timeOutPanel.SetActive(true);
            }
        }

        WriteTimer();

    }

    private void WriteTimer()
    {
        // One second is added before truncating, so the display rounds up: 14.3 seconds shows
        // 00:15, 89.5 shows 01:30, and -1 shows 00:00.
        int minutes = (int)(time + 1) / 60;
        int secs = (int)(time + 1) % 60;

        string textMin = (minutes < 10) ? "0" + minutes : minutes.ToString();
        string textSecs = (secs < 10) ? "0" + secs : secs.ToString();

        gameObject.GetComponentInChildren<Text>().text = textMin + ":" + textSecs;
    }

    public void StopTimer()
    {
        stopped = true;
    }
}
