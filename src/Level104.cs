/*
 * Code-entry puzzle. Each button pushes its buttonIndex character onto a shared six-character
 * buffer, then checks whether the buffer spells one of four codes; each code closes one door
 * through CloseDoor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;


public class Level104 : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Static, so all buttons in the scene write to the same buffer and it is kept across scene
    /// loads.
    /// </summary>
    private static List<char> number = new List<char>(6);

    public char buttonIndex;

    public GameObject[] doors;

    static Dictionary<string, int> m_numbers;

    // Start is called before the first frame update
    void Start()
    {
        // Pads the buffer with '0' up to six entries. Every button's Start runs this, but the loop
        // does nothing once the count is six.
        while (number.Count < 6)
            number.Add('0');
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   public void OnPointerDown(PointerEventData eventData)
    {
        // Drops the oldest entry and appends the new one, keeping exactly six: "000000" becomes
        // "000001" after a press of '1'.
        number.RemoveAt(0);
        number.Add(buttonIndex);

        checkNumber();

    }

    public void checkNumber()
    {
        string myNum = string.Empty;
        foreach (char c in number)
        {
            myNum += c;
        }

        // Only the latest six presses count, so a code matches as soon as its last character
        // completes it, whatever came before.
        switch (myNum)
        {
            case "135246":
                {
                    doors[0].GetComponent<CloseDoor>().CloseTheDoor();
                    break;
                }
            case "354261":
                {
                    doors[1].GetComponent<CloseDoor>().CloseTheDoor();
                    break;
                }
            case "643512":
                {
                    doors[2].GetComponent<CloseDoor>().CloseTheDoor();
                    break;
                }
            case "154326":
                {
                    doors[3].GetComponent<CloseDoor>().CloseTheDoor();
                    break;
                }

            default:
                {
                    break;
                }

        }

    }

}
