/*
 * Runs the host's Main with scripted standard input and captured output. Each input line runs as a
 * Lua chunk against ctrl, and the board is printed after every line. Callbacks set by the first
 * line print "started" and "landed", and a failing chunk prints its error without stopping the
 * host.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class HostTests
{
    [Fact]
    public void HostRunsEachLineThenPrintsTheBoard()
    {
        TextReader input = Console.In;
        TextWriter output = Console.Out;
        StringWriter written = new StringWriter();
        Console.SetIn(new StringReader(
            "ctrl:SetInitFunction(function() print('started') end, nil, nil, function() print('landed') end)\n" +
            "ctrl:StartGame()\nctrl:SetDirction('down')\nctrl:SetPause()\n"));
        Console.SetOut(written);
        try
        {
            Program.Main();
        }
        finally
        {
            Console.SetIn(input);
            Console.SetOut(output);
        }

        string[] lines = written.ToString().Split(Environment.NewLine);
        // Each of the four lines gives 20 board rows and a status line. Add the three printed
        // lines ("started", "landed" and the error) and the empty string after the last newline:
        // 84 + 3 + 1 = 88.
        Assert.Equal(4 * 21 + 3 + 1, lines.Length);
        Assert.Equal("started", lines[21]);
        // The falling piece shows four '@' cells after StartGame.
        Assert.Equal(2, lines.Skip(22).Take(20).Sum(line => line.Count(c => c == '@')) / 2);
        Assert.Equal("landed", lines[43]);
        // After down, the piece has landed as four '#' cells.
        Assert.Equal(4, lines.Skip(44).Take(20).Sum(line => line.Count(c => c == '#')));
        Assert.StartsWith("[string \"ctrl:SetPause()\"]:1: no overload", lines[65]);
        // The last status line, after the error, shows the game still playing at level 1.
        Assert.Equal("level 1  xiaochuCount 0  playing", lines[86]);
    }
}
