/*
 * Runs the program once and checks the recorded rectangles and printed lines against an 8 by 8
 * grid; Shapes.All is static, so it must start empty.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.SmallBasic.Library;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void DrawsTheGridAndPrintsEachRectanglesPosition()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // With empty input, the pause's read returns at once instead of waiting.
        Console.SetIn(new StringReader(""));

        _SmallBasicProgram._Main();

        // Rows are outer and columns inner, so cells run (100,40), (200,40) through (800,320).
        var cells = from r in Enumerable.Range(1, 8) from c in Enumerable.Range(1, 8) select (x: c * 100, y: r * 40);
        Assert.Equal(cells.Select(p => $"100 40 {p.x} {p.y}"), Shapes.All.Select(s => $"{s.Width} {s.Height} {s.Left} {s.Top}"));
        Assert.All(Shapes.All, s => Assert.Matches("^#[0-9A-F]{6}$", s.Color.ToString()));
        var lines = cells.SelectMany(p => new[] { $"{p.x}", $"{p.y}" }).Append("Press any key to continue...");
        Assert.Equal(lines, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
