// Tests of single levels' parts: moving parts, gravity, the level 104 code lock, the
// level 60 and 65 cups, and the level 81 lasers and light.
using UnityEngine;
using Xunit;

public class PartsTests : GameTest
{
    /// <summary>
    /// Makes a GameObject with the given name holding one new T.
    /// </summary>
    static T Part<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// A Ball-tagged object with a collider, ready to pass to a trigger; each call makes a new
    /// ball.
    /// </summary>
    static Collider2D Ball()
    {
        GameObject ball = new GameObject("Ball") { tag = "Ball" };
        return ball.AddComponent<Collider2D>();
    }

    [Fact]
    public void MovingPartsSwingBetweenTheirLimits()
    {
        // With 0.25 s frames and speed 4, each part moves one unit a frame: Bounce goes 0, -1, -2,
        // then right to -1, 0, 1; Swing goes 1 (top), 0, then -1 (bottom), 0, 1; Rise climbs to 2,
        // then falls to 1, 0 and stays at 0.
        BounceHorizontal bounce = Part<BounceHorizontal>("Bounce");
        bounce.speed = 4;
        bounce.leftPos = -2;
        GoUpAndDown swing = Part<GoUpAndDown>("Swing");
        swing.topY = 1;
        swing.bottomY = -1;
        swing.speed = 4;
        swing.goingUp = true;
        GoUpAndDown2 rise = Part<GoUpAndDown2>("Rise");
        rise.topY = 2;
        rise.speed = 4;
        rise.goingUp = true;

        Steps(0.5f, 0.25f);
        Assert.Equal(-2, bounce.transform.localPosition.x);
        Assert.Equal(0, swing.transform.localPosition.y);
        Assert.Equal(2, rise.transform.localPosition.y);
        Steps(0.75f, 0.25f);
        Assert.Equal(1, bounce.transform.localPosition.x);
        Assert.Equal(1, swing.transform.localPosition.y);
        Assert.Equal(0, rise.transform.localPosition.y);

        ElevatorLevel105 button = Part<ElevatorLevel105>("Button");
        button.elevator = rise.gameObject;
        // While held, the elevator button is expected to bring Rise from 0 to 1 in two frames; one
        // frame after release it stands at 0.75.
        button.OnPointerDown(null);
        Steps(0.5f, 0.25f);
        Assert.Equal(1, rise.transform.localPosition.y);
        button.OnPointerUp(null);
        Host.Step(0.25f);
        Assert.Equal(0.75f, rise.transform.localPosition.y);
    }

    [Fact]
    public void GravityFlipsOnTimerButtonAndTrigger()
    {
        Rigidbody2D body = Part<Rigidbody2D>("Body");
        body.gameObject.AddComponent<SpriteRenderer>();
        body.gameObject.AddComponent<ChangeGravity>();
        // Gravity is expected to be 1 after the first frame and to flip to -1 after 4.02 s more
        // (201 frames), tinting the body (0, 0.75, 1).
        Host.Step(0.02f);
        Assert.Equal(1, body.gravityScale);
        Steps(4.02f);
        Assert.Equal(-1, body.gravityScale);
        Assert.Equal(new Color(0, 0.75f, 1), body.GetComponent<SpriteRenderer>().color);

        GameObject ball = Ball().gameObject;
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<SpriteRenderer>();
        GameObject popped = new GameObject("Popped");
        // Popped is destroyed before the press, so the list holds a dead entry; the press must
        // still flip the live ball to -1 and the release set it back to 1.
        InvertGravity invert = Part<InvertGravity>("Invert");
        invert.balls = new[] { popped, ball };
        GameObject.Destroy(popped);
        invert.OnPointerDown(null);
        Assert.Equal(-1, ball.GetComponent<Rigidbody2D>().gravityScale);
        invert.OnPointerUp(null);
        Assert.Equal(1, ball.GetComponent<Rigidbody2D>().gravityScale);
        Assert.InRange(ball.GetComponent<SpriteRenderer>().color.r, 0, 1);

        // The triggers are expected to play ToBlueBall on TheBall's Animator when toBlue is set,
        // and ToRedBall when it is left false.
        Animator theBall = Part<Animator>("TheBall");
        theBall.gameObject.AddComponent<Collider2D>();
        BallTransformGravity toBlue = Part<BallTransformGravity>("ToBlue");
        toBlue.toBlue = true;
        toBlue.gameObject.SendMessage("OnTriggerEnter2D", theBall.GetComponent<Collider2D>());
        Assert.Equal("ToBlueBall", theBall.playedState);
        Part<BallTransformGravity>("ToRed").gameObject.SendMessage("OnTriggerEnter2D", theBall.GetComponent<Collider2D>());
        Assert.Equal("ToRedBall", theBall.playedState);
    }

    [Fact]
    public void TheLastSixButtonsOpenTheMatchingDoor()
    {
        GameObject[] doors = new GameObject[4];
        for (int i = 0; i < doors.Length; i++)
        {
            doors[i] = Part<CloseDoor>("Door" + i).gameObject;
        }
        // Seven slots, so that c - '0' maps each digit character to index 1 to 6, leaving slot 0
        // empty; buttonIndex gets the character itself.
        Level104[] buttons = new Level104[7];
        for (char c = '1'; c <= '6'; c++)
        {
            buttons[c - '0'] = Part<Level104>("Button" + c);
            buttons[c - '0'].buttonIndex = c;
            buttons[c - '0'].doors = doors;
        }
        Host.Step(0.02f);

        // Going by the test name, only the last six of the eight presses count, 3 5 4 2 6 1; they
        // are expected to open Door1 by squashing its y scale to 0, while Door0 stays shut.
        foreach (char c in "22354261")
        {
            buttons[c - '0'].OnPointerDown(null);
        }
        Steps(1.02f);
        Assert.Equal(0, doors[1].transform.localScale.y);
        Assert.Equal(1, doors[1].transform.localScale.x);
        Assert.Equal(1, doors[0].transform.localScale.y);
    }

    [Fact]
    public void SwitchesHitInOrderRecolourAndMoveTheCup()
    {
        SpriteRenderer cup = Part<SpriteRenderer>("Cup");
        cup.transform.position = new Vector3(3, 1, 0);
        MoveCupLevel60[] switches = new MoveCupLevel60[3];
        for (int i = 0; i < switches.Length; i++)
        {
            switches[i] = Part<MoveCupLevel60>("Switch" + i);
            switches[i].switchNumber = i + 1;
            switches[i].cup = cup.gameObject;
        }
        Host.Step(0.02f);

        // Switches 1 then 2 are expected to recolour the cup to exactly (0.99, 0.67, 0), then (0,
        // 0.74, 0.99).
        switches[0].OnTriggerEnter2D(Ball());
        Assert.Equal(new Color(0.99f, 0.67f, 0f), cup.color);
        switches[1].OnTriggerEnter2D(Ball());
        Assert.Equal(new Color(0f, 0.74f, 0.99f), cup.color);
        // Switch 3 starts the move; 1.02 s later the cup is expected at y -2.35 and turned to 180.
        switches[2].OnTriggerEnter2D(Ball());
        Steps(1.02f);
        // Precision 3 rounds both sides to three decimals, because -2.35f widened to double is not
        // exactly -2.35.
        Assert.Equal(-2.35f, cup.transform.position.y, 3);
        Assert.Equal(180, cup.transform.rotation.eulerAngles.z, 3);

        SpriteRenderer cup65 = Part<SpriteRenderer>("Cup65");
        MoveCupLevel65[] switches65 = new MoveCupLevel65[5];
        for (int i = 0; i < switches65.Length; i++)
        {
            switches65[i] = Part<MoveCupLevel65>("Switch65" + i);
            switches65[i].switchNumber = i + 1;
            switches65[i].cup = cup65.gameObject;
        }
        Host.Step(0.02f);
        foreach (MoveCupLevel65 hit in switches65)
        {
            hit.OnTriggerEnter2D(Ball());
        }
        Steps(1.02f);
        // All five level 65 switches turn that cup to -90, which the stub Quaternion keeps as a
        // negative angle.
        Assert.Equal(-90, cup65.transform.rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void ASwitchOutOfOrderGreysTheCupAndUsedOnesAreIgnored()
    {
        SpriteRenderer cup = Part<SpriteRenderer>("Cup");
        MoveCupLevel60 first = Part<MoveCupLevel60>("Switch1");
        first.switchNumber = 1;
        first.cup = cup.gameObject;
        MoveCupLevel60 third = Part<MoveCupLevel60>("Switch3");
        third.switchNumber = 3;
        third.cup = cup.gameObject;
        Host.Step(0.02f);

        // An untagged Stone is ignored, so the cup keeps its default white.
        first.OnTriggerEnter2D(new GameObject("Stone").AddComponent<Collider2D>());
        Assert.Equal(Color.white, cup.color);
        first.OnTriggerEnter2D(Ball());
        // Skipping switch 2 greys the cup; a used switch hit again is ignored, so the colour stays
        // grey and step stays 1.
        third.OnTriggerEnter2D(Ball());
        Assert.Equal(Color.grey, cup.color);
        first.OnTriggerEnter2D(Ball());
        Assert.Equal(Color.grey, cup.color);
        Assert.Equal(1, MoveCupLevel60.step);
    }

    [Fact]
    public void LasersMoveTheObjectAndABallLightsTheLevel()
    {
        Level81 mover = Part<Level81>("Mover");
        mover.transform.localPosition = new Vector3(-6.25f, 0, 0);
        // The two calls differ only in the collider's object name, so that name picks the move:
        // laser1 takes x from -6.25 to -1.75 and y to 3.75, then laser3 takes x to 2.85.
        mover.gameObject.SendMessage("OnTriggerEnter2D", Part<Collider2D>("laser1"));
        Assert.Equal(-1.75f, mover.transform.localPosition.x, 3);
        Assert.Equal(3.75f, mover.transform.localPosition.y);
        mover.gameObject.SendMessage("OnTriggerEnter2D", Part<Collider2D>("laser3"));
        Assert.Equal(2.85f, mover.transform.localPosition.x, 3);

        LightUp light = Part<LightUp>("Light");
        light.mainCamera = Part<Camera>("Main Camera");
        light.blocks = new[] { Part<SpriteRenderer>("Block").gameObject };
        light.blocks[0].GetComponent<SpriteRenderer>().enabled = false;
        // A collider not tagged Ball leaves the hidden block hidden.
        light.OnTriggerEnter2D(Part<Collider2D>("Stone"));
        Assert.False(light.blocks[0].GetComponent<SpriteRenderer>().enabled);
        // A ball is expected to turn the camera background white and show the blocks.
        light.OnTriggerEnter2D(Ball());
        Assert.Equal(Color.white, light.mainCamera.backgroundColor);
        Assert.True(light.blocks[0].GetComponent<SpriteRenderer>().enabled);
    }
}
