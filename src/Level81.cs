/*
 * Moves the object to y 3.75 when it enters the trigger of an object named laser1 or laser3,
 * mapping its x linearly with getPos1 or getPos2.
 */
using UnityEngine;

public class Level81 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.name == "laser1")
        {
            Vector3 currentPos = gameObject.transform.localPosition;
            gameObject.transform.localPosition = new Vector3(getPos1(currentPos.x), 3.75f, currentPos.z);
        } else if (collider.name == "laser3")
        {
            Vector3 currentPos = gameObject.transform.localPosition;
            gameObject.transform.localPosition = new Vector3(getPos2(currentPos.x), 3.75f, currentPos.z);
        }
    }

    float getPos1(float x)
    {
        // Maps -6.25 to -1.75 and scales distances by 4.05/3.95, about 1.025; x = -2.3 gives 2.30.
        return ((x + 6.25f) * 4.05f / 3.95f) - 1.75f;
    }

    float getPos2(float x)
    {
        // Maps -1.75 to 2.85 and scales distances by 3.55/4.05, about 0.877; x = 2.3 gives 6.40.
        return ((x + 1.75f) * 3.55f / 4.05f) + 2.85f;
    }

}
