using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's scene and input are static.
public class gameTests
{
    static string run(string input)
    {
        GameObject.scene.Clear();
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        game.Main();
        return output.ToString();
    }

    // The line printed after each frame.
    static string at(float x, float vel = 5, bool grounded = true)
    {
        return "x=" + x + " vel=" + vel + " grounded=" + grounded + "\n";
    }

    [Fact]
    public void walking()
    {
        // A release starts walking, a press stops it; pressing both at once is ignored.
        Assert.Equal(at(2) + at(4) + at(6) + at(6) + at(4) + at(2) + at(0),
            run("-RightArrow\n\n+LeftArrow\n\n-LeftArrow\n+RightArrow +LeftArrow\n+LeftArrow\n"));
    }

    [Fact]
    public void chargedJump()
    {
        // An early release, a full charge while walking, then one standing still.
        Assert.Equal("played jumpStart\n" + at(0) + "played jumpFail\n" + at(0) +
            at(2) + "played jumpStart\n" + at(4) + at(6) + "played jumpMid\n" + at(8) +
            "played jumpFail\n" + at(10) + at(12) + "played jumpStart\n" + at(12) + at(12) +
            "played jumpMid\n" + at(12) + "pushed (0, 3200)\nplayed jumpEnd\n" + at(12, 5, false),
            run("+Space\n-Space\n-RightArrow\n+Space\n\n\n-Space\n+LeftArrow\n+Space\n\n\n-Space\n"));
    }

    [Fact]
    public void wall()
    {
        // Speed triples to 15 and 45 and stays; a press then restores it.
        Assert.Equal(at(2) + "played jumpFail\n" + at(-4, 15) + "played jumpFail\n" + at(14, 45) +
            "played jumpFail\n" + at(-4, 45) + at(-22),
            run("-RightArrow\nhit:wall\nhit:wall\nhit:wall\n+RightArrow\n"));
    }

    [Fact]
    public void landing()
    {
        Assert.Equal("pushed (0, 3200)\nplayed jumpEnd\n" + at(0, 5, false) + at(0),
            run("-Space\nhit:ground\n"));
    }

    [Fact]
    public void princess()
    {
        Assert.Equal("loaded scene 2\n" + at(0), run("hit:princess\n"));
    }

    [Fact]
    public void collectibles()
    {
        Assert.Equal("destroyed coin\n" + at(0) + at(0), run("touch:coin\ntouch:coin\n"));
    }

    [Fact]
    public void spawner()
    {
        Assert.Equal("created red(Clone) at (0, 0)\ncreated blue(Clone) at (0, 0)\n" + at(0),
            run("spawner.Spawn blueSpawner.Spawn\n"));
    }

    [Fact]
    public void startButton()
    {
        Assert.Equal("loaded scene 1\nplayed failNoise\n" + at(0), run("button.startGame\n"));
    }
}
