using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets its Text from the key in Start, so LocalizationManager must already have woken up.
/// </summary>
public class LocalizedText : MonoBehaviour
{

    public string key;

    // Start is called before the first frame update
    void Start()
    {
        Text text = GetComponent<Text>();
        text.text = LocalizationManager.instance.GetLocalizedValue(key);
    }
}
