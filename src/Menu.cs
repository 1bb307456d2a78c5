/*
 * Navigation buttons. BacktoMenu goes to the countdown menu when the scene has an object named
 * isCountDown, the same marker CountDownTimer checks, and to the normal menu otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public void BacktoLevels()
    {
        SceneManager.LoadScene("LevelSelect");
    }

    public void BacktoMenu()
    {
        GameObject isCountDown = GameObject.Find("isCountDown");
        if (isCountDown != null)
        {
            SceneManager.LoadScene("MenuCountdown");
        } else
        {
            SceneManager.LoadScene("Menu");
        }
    }
}
