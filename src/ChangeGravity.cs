/*
 * Flips the object's gravity and colour every four seconds. goDown sets normal gravity and red,
 * waits, then starts goUp, which sets reversed gravity and light blue, waits, and starts goDown
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChangeGravity : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(goDown());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each coroutine ends after starting the other, so only one runs at a time and the cycle
    /// continues while the object is active.
    /// </summary>
    IEnumerator goUp()
    {
        gameObject.GetComponent<Rigidbody2D>().gravityScale = -1;
        gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0.75f, 1);
        yield return new WaitForSeconds(4);
        StartCoroutine(goDown());

    }

    IEnumerator goDown()
    {
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
        gameObject.GetComponent<SpriteRenderer>().color = Color.red;
        yield return new WaitForSeconds(4);
        StartCoroutine(goUp());

    }

   

}
