/*
 * Moves the object up and down along its local y axis between bottomY and topY at speed units per
 * second, reversing whenever the position passes a bound.
 */
using UnityEngine;

public class GoUpAndDown : MonoBehaviour
{
    public float topY;
    public float bottomY;

    public bool goingUp;
    public float speed;

    Vector3 top = Vector3.up;

    // Update is called once per frame
    void Update()
    {
        // The initial value of goingUp sets the first direction; the bound check runs after each
        // step, so a bound can be passed by one frame's movement.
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
            transform.localPosition += -top * speed * Time.deltaTime;


            if (transform.localPosition.y <= bottomY)
            {
                goingUp = true;
            }
        }

    }  
}
