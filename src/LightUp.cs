using UnityEngine;

public class LightUp : MonoBehaviour
{
    public GameObject[] blocks;
    public Camera mainCamera;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// A ball entering this trigger turns the background white and reveals the hidden blocks.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag != "Ball")
        {
            return;
        }

        mainCamera.backgroundColor = Color.white;
        foreach (GameObject block in blocks)
        {
            block.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
