/*
 * Colour-picker button. OpenPanel shows the picker panel, and ChangeColor applies this button's
 * Image colour to the drawing line and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorChange : MonoBehaviour
{
    public GameObject panel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OpenPanel()
    {
        panel.SetActive(true);
    }

    public void ChangeColor()
    {
        DrawingManager drawScript = GameObject.Find("DrawingManager").GetComponent<DrawingManager>();
        Color c = gameObject.GetComponent<Image>().color;
        drawScript.colorStart = c;
        drawScript.colorEnd = c;
        // Manager.Start reads these values back on each level load, so the choice carries over
        // between scenes and sessions.
        PlayerPrefs.SetFloat("red_color", c.r);
        PlayerPrefs.SetFloat("green_color", c.g);
        PlayerPrefs.SetFloat("blue_color", c.b);

        panel.SetActive(false);
    }
}
