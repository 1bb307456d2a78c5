using UnityEngine;

public class MakeKinematic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// A ball in a cup is made very heavy so that other bodies barely move it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D thing)
    {
        if (thing.gameObject.tag == "InCup")
        {
            GetComponent<Rigidbody2D>().mass = 100;
        }

    }

}
