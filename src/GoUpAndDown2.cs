/*
 * Works like GoUpAndDown, but after reaching topY it sinks and stops at bottomY instead of
 * bouncing. ElevatorLevel105 drives it by setting goingUp and speed on press and release.
 */
using UnityEngine;

public class GoUpAndDown2 : MonoBehaviour
{
    public float topY;
    public float bottomY;

    public bool goingUp;
    public float speed;

    Vector3 top = Vector3.up;

    // Update is called once per frame
    void Update()
    {
        if (goingUp)
        {
            transform.localPosition += top * speed * Time.deltaTime;


            if (transform.localPosition.y >= topY)
            {
                goingUp = false;

            }

        }
        else
        {
            // Moving only while above bottomY makes bottomY a floor where the object rests.
            if (transform.localPosition.y > bottomY)
            {
                transform.localPosition += -top * speed * Time.deltaTime;
            }
        }

    }
}
