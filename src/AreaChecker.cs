using UnityEngine;

/// <summary>
/// Reports whether the pointer is over this area, but only while the level is running and not
/// paused.
/// </summary>
public class AreaChecker : MonoBehaviour
{
    public int ShowItToMe;

    // Start is called before the first frame update
    void Start()
    {
        // The values are reset on each scene start because Globals holds them across scenes.
        Globals.TouchInArea = 0;
        Globals.LevelCompleted = false;
    }

    // Update is called once per frame
    void Update()
    {
        ShowItToMe = Globals.TouchInArea;
    }

    void OnMouseOver()
    {
        if(!Globals.LevelCompleted && Time.timeScale == 1)
        {
            Globals.TouchInArea = 1;
        }

    }

    void OnMouseExit()
    {
        Globals.TouchInArea = 0;
    }
}
