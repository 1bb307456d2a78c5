using System.Collections;
using UnityEngine;

/// <summary>
/// Squashes or stretches the door on y over one second and keeps its current x scale.
/// </summary>
public class CloseDoor : MonoBehaviour
{
    public float finalYScale;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CloseTheDoor()
    {

        // The z scale is always set to 1.
        Vector3 tempScale = new Vector3(gameObject.transform.localScale.x, finalYScale, 1);
        Hashtable ht = iTween.Hash("scale", tempScale, "time", 1);
        iTween.ScaleTo(gameObject, ht);

    }

}
