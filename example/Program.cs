// The start: the example plays Level1 as Unity would run it, and prints what came of each step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Start(Scenes.BuildOrder());
        SceneManager.LoadScene("LevelSelect");
        Host.Step(0.02f);
        Console.WriteLine("Level select: Level1 open " + GameObject.Find("Level1").GetComponent<Button>().interactable
            + ", Level2 open " + GameObject.Find("Level2").GetComponent<Button>().interactable);

        GameObject.Find("Level1").GetComponent<LevelButtonSingle>().LoadThisLevel();
        Host.Step(0.02f);
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name + ", banner on screen " + AdNetwork.bannerOnScreen);

        // DrawingManager starts a line only while Globals.TouchInArea is 1, so this message goes
        // to the area before the stroke begins.
        GameObject.Find("DrawingArea").SendMessage("OnMouseOver");
        // Each point is a frame with the button held, followed by a release frame; when drawing is
        // allowed, the first frame starts the line and the next two add to it, giving three
        // positions and three collider points.
        Scenes.Stroke(new Vector3(-2, 1, 0), new Vector3(0, 0.5f, 0), new Vector3(2, 0, 0));
        GameObject line = GameObject.Find("Line");
        LineRenderer stroke = line.GetComponent<LineRenderer>();
        Console.Write("Stroke:");
        for (int i = 0; i < stroke.positionCount; i++)
        {
            Console.Write(" " + stroke.GetPosition(i));
        }
        Console.WriteLine(", colours " + stroke.startColor + " to " + stroke.endColor
            + ", collider points " + line.GetComponent<EdgeCollider2D>().points.Length
            + ", falling body " + (line.GetComponent<Rigidbody2D>() != null));

        GameObject cup = GameObject.Find("Cup");
        // The tagged balls are gathered into an array before any contact is delivered.
        foreach (GameObject ball in GameObject.FindGameObjectsWithTag("Ball"))
        {
            Scenes.Touch(ball, cup);
        }
        Manager manager = GameObject.Find("Manager").GetComponent<Manager>();
        int frames = 0;
        // The 500-frame cap ends the wait even if the panel never appears; frames counts the steps
        // taken.
        while (!manager.ResultPanel.activeSelf && frames < 500)
        {
            Host.Step(0.02f);
            frames++;
        }
        Host.Step(0.02f);
        Console.WriteLine("Balls left " + GameObject.FindGameObjectsWithTag("Ball").Length
            + ", Level1 done " + PlayerPrefs.GetInt("Level1") + ", LevelsOpen " + PlayerPrefs.GetInt("LevelsOpen")
            + ", result panel after " + frames + " frames: \"" + manager.ResultPanel.GetComponentInChildren<Text>().text + "\"");

        manager.NextLevel();
        Host.Step(0.02f);
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name + ", banner on screen " + AdNetwork.bannerOnScreen
            + ", interstitials shown " + AdNetwork.interstitialsShown);
    }
}
