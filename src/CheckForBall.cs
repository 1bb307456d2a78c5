/*
 * Marks the level completed in Globals when a Ball-tagged collider enters this trigger, and clears
 * TouchInArea.
 */
using UnityEngine;

public class CheckForBall : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D thing)
    {
        if(thing.tag == "Ball")
        {
            Globals.LevelCompleted = true;
            Globals.TouchInArea = 0;
        }
    }
}
