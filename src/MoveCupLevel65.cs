/*
 * The same step-based switch puzzle as MoveCupLevel60, with its own static counter and colours.
 * The switch numbered step plus one recolours the cup and advances step; lower-numbered switches
 * are ignored, and higher-numbered ones grey the cup. Only step 5 animates, rotating the cup to z
 * -90.
 */
using UnityEngine;

public class MoveCupLevel65 : MonoBehaviour
{
    public int switchNumber;
    public GameObject cup;

    /// <summary>
    /// Set back to 0 by every instance's Start at scene load; it is separate from MoveCupLevel60's
    /// counter.
    /// </summary>
    public static int step = 0;

    /// <summary>
    /// Eight entries, indexed by step before it increments.
    /// </summary>
    Color[] colors = new Color[]
    {
        new Color(0.56f, 1f, 0.56f),
        new Color(0.99f, 0.67f, 0f),
        new Color(0f, 0.74f, 0.99f),
        new Color(1f, 0.43f, 0.43f),
        new Color(1f, 0.43f, 0.43f),
        new Color(0.99f, 0.67f, 0f),
        new Color(1f, 0.43f, 0.84f),
        new Color(0f, 0.84f, 0.67f)

    };

    // Start is called before the first frame update
    void Start()
    {
        step = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {

        if (collider.tag != "Ball")
        {
            return;
        }


        if (switchNumber < step + 1)
        {
            return;
        }
        else if (switchNumber == step + 1)
        {
            // Logs the switch number, step, palette size and the colour about to be applied.
            Debug.Log(switchNumber + " " + step + " " + colors.Length + " " + colors[step]);
            cup.GetComponent<SpriteRenderer>().color = colors[step];

            cup.SetActive(false);

            cup.SetActive(true);
            step++;

            // Steps 1 to 4 change only the colour.
            switch (step)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;

                case 4:
                    break;

                case 5:
                    iTween.RotateTo(cup, iTween.Hash("z", -90, "time", 1.0f));
                    break;
            }

        }
        else
        {
            cup.GetComponent<SpriteRenderer>().color = Color.grey;

        }



    }
}
