/*
 * Keeps a single Music-tagged object alive across scene loads; a newly loaded one that finds
 * another destroys itself.
 */
using UnityEngine;

public class LoopMusic : MonoBehaviour
{
    void Awake()
    {
        // The count includes this object, so a value above one means another already exists.
        if(GameObject.FindGameObjectsWithTag("Music").Length > 1)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(transform.gameObject);
    }
}
