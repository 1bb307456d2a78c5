/*
 * Moves the object back and forth along its local x axis between leftPos and rightPos at speed
 * units per second.
 */
using UnityEngine;

public class BounceHorizontal : MonoBehaviour
{
    public float speed = 5f;
    public bool goingLeft = true;

    public float leftPos = -5f;
    public float rightPos = 5f;

    // Update is called once per frame
    void Update()
    {
        // The bound is checked after the step, so the object can pass a bound by up to one frame's
        // movement; at speed 5 and 60 frames per second that is about 0.083 units.
        if (goingLeft)
        {
            transform.localPosition += Vector3.left * speed * Time.deltaTime;


            if (transform.localPosition.x <= leftPos)
            {
                goingLeft = false;

            }

        } else
        {
            transform.localPosition += Vector3.right * speed * Time.deltaTime;


            if (transform.localPosition.x >= rightPos)
            {
                goingLeft = true;

            }
        }
    }
}
