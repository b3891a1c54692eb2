/*
 * Runs the game end to end. Play resets static state and feeds text lines to Program.Main through
 * the redirected console. It returns one snapshot line per input line. In each input line, words
 * name methods to call and keys to hold, and the largest number gives the frame count.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    private static string[] Play(string input, int score = 0)
    {
        (Movements.score, Movements._sideWayForce, Application.quitting) = (score, 34f, false);
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        // Output ends with a newline, so the split array has one extra empty element.
        return output.ToString().Split('\n');
    }

    [Fact]
    public void StartMenu()
    {
        var lines = Play("\n\n");
        Assert.NotEqual(lines[0], lines[1]);
    }

    [Fact]
    public void Steering()
    {
        var lines = Play("gameOn\nLeftArrow RightArrow 20\nRightArrow 88");
        Assert.Equal(new[] { "Basket(-1", "Basket(-7" }, lines[1..3].Select(l => l[..9]));
    }

    [Fact]
    public void Spawning()
    {
        var lines = Play("gameOn\n98\n1\n69\n1", 11);
        Assert.Equal(new[] { false, true, false, true }, lines[1..5].Select(l => l.Contains("Fruit")));
        Assert.Equal(40f, Movements._sideWayForce);
    }

    [Fact]
    public void Catching()
    {
        var lines = Play("gameOn\n59\nLeftArrow 73\n67\n100\n100\n100\nLeftArrow 10");
        Assert.Contains(")1 ", lines[1]);
        // l.Split("Life").Length - 1 counts Life objects, and a line with GameOver subtracts one
        // more, so no lives plus GameOver gives 1 - 2 = -1.
        Assert.Equal(new[] { 2, 1, 0, -1 }, lines[3..7].Select(l => l.Split("Life").Length - (l.Contains("GameOver") ? 2 : 1)));
        Assert.EndsWith("GameOver(0.0,0.0) Quit(0.0,0.0)", lines[7]);
        Assert.Equal(lines[6], lines[7]);
    }

    [Fact]
    public void Pausing()
    {
        var lines = Play("gameOn\nEscape\n100\nEscape 20\nEscape\nRestartGame\nExitGame\nEscape", 5);
        Assert.Equal(new[] { true, true, false, true }, lines[1..5].Select(l => l.Contains("Menu")));
        Assert.Equal(lines[1], lines[2]);
        Assert.NotEqual(lines[0], lines[3]);
        Assert.Equal(lines[0], lines[5]);
        // Main checks Application.quitting before reading, so the Escape line after ExitGame is
        // left unread.
        Assert.Equal((1f, 0, "Escape"), (Time.timeScale, Movements.score, Console.In.ReadLine()));
    }
}
