using UnityEngine;

/// <summary>
/// Eases the scale toward targetScale and removes the object after 3 seconds.
/// </summary>
public class GrowCircle : MonoBehaviour
{
    public Vector3 targetScale; 
    public float speed = 2.0f; 


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(GrowScale());
    }

    // Update is called once per frame
    void Update()
    {
        // The lerp moves a fraction of the remaining distance each frame, so it slows as it nears
        // the target.
        transform.localScale = Vector3.Lerp(transform.localScale, targetScale, speed * Time.deltaTime);
    }

    System.Collections.IEnumerator GrowScale()
    {
        yield return new WaitForSeconds(3f);
        Destroy(gameObject);
    }

}
