using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Holding the button drives the elevator up at speed 2; releasing it lets it sink at speed 1.
/// </summary>
public class ElevatorLevel105 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject elevator;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnPointerDown(PointerEventData eventData)
    {

        GoUpAndDown2 goUpAndDown = elevator.GetComponent<GoUpAndDown2>();
        goUpAndDown.goingUp = true;
        goUpAndDown.speed = 2;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        GoUpAndDown2 goUpAndDown = elevator.GetComponent<GoUpAndDown2>();
        goUpAndDown.goingUp = false;
        goUpAndDown.speed = 1f;
    }
}
