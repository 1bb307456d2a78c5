using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Switches the ball named "TheBall" between its red and blue animator states when it enters this
/// trigger.
/// </summary>
public class BallTransformGravity : MonoBehaviour
{
    public bool toBlue;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "TheBall")
        {
            Animator anim = other.gameObject.GetComponent<Animator>();
            // The toBlue flag set on each trigger object decides which of the two states is
            // played.
            if (toBlue)
            {
                anim.Play("ToBlueBall");
            } else
            {
                anim.Play("ToRedBall");
            }

        }
    }


}
