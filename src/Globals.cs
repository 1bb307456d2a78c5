/// <summary>
/// Values shared by the scripts across scenes: whether the pointer is over the drawing area, and
/// whether a ball has reached the level's goal.
/// </summary>
public class Globals
{
    public static int TouchInArea;
    public static bool LevelCompleted;
}
