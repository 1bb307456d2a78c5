/*
 * When this object enters a trigger tagged InCup, the following Update spawns the Exploder prefab
 * at its position and rotation and destroys this object.
 */
using UnityEngine;

public class PopBalls : MonoBehaviour
{
    public bool popme;
    public GameObject Exploder;

    void OnTriggerEnter2D(Collider2D thing)
    {
        if (thing.gameObject.tag == "InCup")
        {
            // Only a flag is set here; the spawning and destroying happen in Update.
            popme = true;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (popme)
        {
            Instantiate(Exploder, gameObject.transform.position, gameObject.transform.rotation);

            Destroy(gameObject);
        }

    }

}
