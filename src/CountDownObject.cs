using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the level whose countdown should be doubled, and survives scene loads.
/// </summary>
public class CountDownObject : MonoBehaviour
{
    private static CountDownObject _instance;

    /// <summary>
    /// The value is static, so it survives scene loads even apart from the object.
    /// </summary>
    public static int levelDoubleTime;

    public static CountDownObject Instance
    {

        get { return _instance; }

    }

    void Awake()
    {
        // A duplicate copy brought in by reloading a scene destroys itself, so only the first copy
        // remains.
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject.transform);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
