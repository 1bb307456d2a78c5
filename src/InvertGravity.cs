/*
 * Button that reverses gravity for a set of balls while it is held. Pointer down gives each ball
 * gravityScale -1 and a blue tint, and pointer up restores gravityScale 1 and red.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class InvertGravity : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public GameObject[] balls;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        foreach (GameObject ball in balls)
        {
            // Balls can be destroyed during play, for example by PopBalls. Unity's equality check
            // treats a destroyed object as null, so those entries are skipped.
            if (ball != null)
            {
                ball.GetComponent<Rigidbody2D>().gravityScale = -1;

                ball.GetComponent<SpriteRenderer>().color = new Color(0, 190.0F / 255.0F, 253.0F / 255.0F);

            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        foreach (GameObject ball in balls)
        {
            if (ball != null)
            {
                // Release restores every remaining ball, even one that was not flipped by this
                // press.
                ball.GetComponent<Rigidbody2D>().gravityScale = 1;

                ball.GetComponent<SpriteRenderer>().color = new Color(253.0F / 255.0F, 0, 0);

            }
        }
    }

}
