/*
 * Runs the example host the way a new user would. One test feeds Program.Main a scripted command
 * list on standard input, captures what it prints and splits that output into scene dumps. A
 * theory loads each scene, runs it for five seconds and expects no caught exception.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Juego;

// The start: the example host as a new user runs it.
public class EjemploTests
{
    [Fact]
    public void ReadmeSampleScoresThenGoesOut()
    {
        Host.Reset();
        var salida = new StringWriter();
        TextWriter antes = Console.Out;
        // The commands are joined by newlines so Main reads one per line; the finally puts the
        // console back even if Main throws.
        Console.SetIn(new StringReader(string.Join("\n", "press UI modeControl", "press UI LoadLevel Nivel01",
            "swipe 540 500 540 1100", "run 2", "show", "run 1.5", "show", "swipe 540 500 1000 500", "run 3", "show")));
        Console.SetOut(salida);
        try { Assert.Equal(0, Program.Main()); }
        finally { Console.SetOut(antes); }
        // Splitting on the dump header gives the text before the first show plus one piece per
        // show, so three shows give 4 pieces.
        string[] vistas = salida.ToString().Split("== scene ");
        Assert.Equal(4, vistas.Length);
        Assert.Contains("[sound] SOgol", vistas[0]);
        Assert.StartsWith("Nivel01", vistas[1]);
        Assert.Matches(@"Main Camera \[MainCamera\] at \(0\.00, -?\d+\.\d\d\) size 1\d\d\.\d\d", vistas[1]);
        Assert.Contains("tempGoles = 1", vistas[1]);
        Assert.Matches(@"ball at \(-?4\.00, -60\.00\)", vistas[2]);
        Assert.Contains("    GameOver", vistas[3]);
        Assert.Contains("exceptions caught: 0", vistas[3]);
    }

    [Theory]
    [InlineData("00inicio")]
    [InlineData("Nivel01")]
    [InlineData("Nivel02")]
    [InlineData("Nivel03")]
    [InlineData("Nivel04")]
    [InlineData("Nivel05")]
    [InlineData("desbloqueo")]
    public void EveryScenePlaysFiveSecondsWithoutAnException(string escena)
    {
        Abrir(escena);
        Cmd("run 5");
        Assert.Equal(escena, Host.ActiveScene);
        Assert.Empty(Host.Exceptions);
    }
}
