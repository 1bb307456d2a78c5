using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws a stroke while the pointer is held over the drawing area, then turns it into a falling
/// body. Other scripts find it by the name "DrawingManager".
/// </summary>
public class DrawingManager : MonoBehaviour
{
    /// <summary>
    /// Mousey clears it while the pointer touches anything tagged "Outside".
    /// </summary>
    public static bool canDraw = true;

    public Color colorStart;
    public Color colorEnd;

    /// <summary>
    /// The pointer object that carries Mousey; it follows the pointer.
    /// </summary>
    public GameObject pointer;

    private LineRenderer currentLine;
    private List<Vector3> points = new List<Vector3>();

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = 0;
        pointer.transform.position = mousePos;

        bool allowed = Globals.TouchInArea == 1 && canDraw;

        if (Input.GetMouseButtonDown(0) && allowed)
        {
            currentLine = new GameObject("Line").AddComponent<LineRenderer>();
            currentLine.startColor = colorStart;
            currentLine.endColor = colorEnd;
            points.Clear();
            AddPoint(mousePos);
        }
        else if (Input.GetMouseButton(0) && allowed && currentLine != null && mousePos != points[points.Count - 1])
        {
            AddPoint(mousePos);
        }

        // On release the stroke gets a collider through its points and a body, so that it falls.
        if (Input.GetMouseButtonUp(0) && currentLine != null)
        {
            Vector2[] edge = new Vector2[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                edge[i] = points[i];
            }
            currentLine.gameObject.AddComponent<EdgeCollider2D>().points = edge;
            currentLine.gameObject.AddComponent<Rigidbody2D>();
            currentLine = null;
        }
    }

    void AddPoint(Vector3 point)
    {
        points.Add(point);
        currentLine.positionCount = points.Count;
        currentLine.SetPosition(points.Count - 1, point);
    }
}
