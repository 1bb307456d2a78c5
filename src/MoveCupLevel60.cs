/*
 * Sequence puzzle. Several switches share a static step counter, and a ball hitting the switch
 * numbered step plus one recolours the cup, advances step and starts an iTween move or rotation
 * for that step. Lower-numbered switches are ignored, and higher-numbered ones turn the cup grey.
 */
using UnityEngine;

public class MoveCupLevel60 : MonoBehaviour
{
    public int switchNumber;
    public GameObject cup;

    /// <summary>
    /// Static, so every switch sees the same progress; each instance's Start sets it back to 0 when
    /// the scene loads.
    /// </summary>
    public static int step = 0;

    /// <summary>
    /// Indexed by step before it increments, so colors[0] belongs to switch 1.
    /// </summary>
    Color[] colors = new Color[]
    {
        new Color(0.99f, 0.67f, 0f),
        new Color(0f, 0.74f, 0.99f),
        new Color(0.56f, 1f, 0.56f),
        new Color(1f, 0.43f, 0.84f),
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
            
        // At step 2, switches 1 and 2 are ignored, switch 3 advances, and switch 4 or higher only
        // greys the cup.
        if (switchNumber < step + 1)
        {
            return;
        } else if (switchNumber == step + 1)
        {
            cup.GetComponent<SpriteRenderer>().color = colors[step];

            // Turning the cup off and on runs its OnDisable and OnEnable callbacks before the new
            // step's animation starts.
            cup.SetActive(false);

            cup.SetActive(true);
            step++;

            // step now counts completed switches. At 1 the cup levels to z 0, at 2 it drops to y
            // -2.35, at 3 it turns to z 180, at 4 it slides to x 5.75, and at 5 it turns to z 90;
            // a sixth switch only recolours it.
            switch (step)
            {
                case 1:
                    iTween.RotateTo(cup, iTween.Hash("z", 0, "time", 1.0f));
                    break;
                case 2:
                    Vector3 currentPos = cup.transform.position;
                    iTween.MoveTo(cup, new Vector3(currentPos.x, -2.35f, 0), 1f);
                    break;
                case 3: 
                    iTween.RotateTo(cup, iTween.Hash("z", 180, "time", 1.0f));
                    break;

                case 4:
                    Vector3 currentPos4 = cup.transform.position;
                    iTween.MoveTo(cup, new Vector3(5.75f, currentPos4.y, 0f), 1f);
                    break;

                case 5:
                    iTween.RotateTo(cup, iTween.Hash("z", 90, "time", 1.0f));
                    break;
            }
            
        } else
        {
            // Grey marks an out-of-order hit. step is left unchanged, so the correct switch still
            // works afterwards.
            cup.GetComponent<SpriteRenderer>().color = Color.grey;

        }
        


    }

}
