/*
 * Level-select button. It is disabled while its LevelNumber exceeds the saved LevelsOpen count,
 * and it shows its Check image once Manager has stored "Level" plus the number as 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelButtonSingle : MonoBehaviour
{


    public int LevelNumber;

    // Start is called before the first frame update
    void Start()
    {

        // A missing key reads as 0, so on the first run level 1 becomes open.
        if (PlayerPrefs.GetInt("LevelsOpen") == 0)
            PlayerPrefs.SetInt("LevelsOpen", 1);


        if (PlayerPrefs.GetInt("LevelsOpen") < LevelNumber)
            gameObject.GetComponent<Button>().interactable = false;

        if (PlayerPrefs.GetInt("Level" + LevelNumber, 0) == 1)
            gameObject.transform.Find("Check").GetComponent<Image>().enabled = true;

    }



    public void LoadThisLevel()
    {

        // Loads the scene whose name matches this object's name, so each button must be named
        // after its scene.
        SceneManager.LoadScene(gameObject.name);
    }
}
