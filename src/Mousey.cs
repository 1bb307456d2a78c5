/*
 * Turns DrawingManager.canDraw off while this object touches anything tagged Outside and back on
 * when it leaves. It handles both trigger contacts and solid contacts, and ShowMe copies the flag
 * each frame.
 */
using UnityEngine;

public class Mousey : MonoBehaviour
{
    public bool ShowMe;

    // Update is called once per frame
    void Update()
    {
        ShowMe = DrawingManager.canDraw;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Outside")
        {
            DrawingManager.canDraw = false;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "Outside")
        {
            // A single shared flag is used, so leaving any Outside object turns drawing back on.
            DrawingManager.canDraw = true;
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Outside")
        {
            DrawingManager.canDraw = false;
        }
    }

    void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.tag == "Outside")
        {
            DrawingManager.canDraw = true;
        }
    }
}
