using System;
using System.IO;

using Xunit;

// The stand-ins keep static state, so every test stays in this one class and they run one after another.
public class Tests
{
    static string Run(params string[] args)
    {
        StringWriter output = new StringWriter();
        // SetOut changes the process-wide writer and is never restored; each Run replaces it
        // again.
        Console.SetOut(output);
        Host.Main(args);
        return output.ToString();
    }

    [Fact]
    public void FinishHidesKapaAndPausesOneSecondLaterThenShowsTheAdvert()
    {
        string output = Run("finish");
        Assert.Contains("time 0.5, timeScale 1\n", output);
        Assert.Contains("FlyMobInterstitialShown\n", output);
        Assert.Contains("time 1, timeScale 0\n", output);
        Assert.EndsWith("Kapa False, Kapa2 False\nlevel 1, timeScale 0\n", output);
    }

    [Fact]
    public void GameoverPausesAtOnceAndShowsTheAdvert()
    {
        string output = Run("gameover");
        Assert.Contains("FlyMobInterstitialShown\n", output);
        Assert.Contains("time 0, timeScale 0\n", output);
        Assert.EndsWith("Kapa False, Kapa2 False\nlevel 1, timeScale 0\n", output);
    }

    [Theory]
    [InlineData("finish", "650", "Loaded level 0 menus\n")]
    [InlineData("finish", "720", "Loaded level 2 level2\n")]
    [InlineData("gameover", "720", "Loaded level 1 level1\n")]
    [InlineData("gameover", "650", "Loaded level 0 menus\n")]
    public void PanelButtonsLoadTheirLevelAndUnpause(string name, string clickX, string loaded)
    {
        // The last two arguments are the click point in screen pixels; each case pairs an x with
        // the level it expects loaded.
        string output = Run(name, clickX, "360");
        Assert.Contains(loaded, output);
        Assert.EndsWith(", timeScale 1\n", output);
    }

    [Fact]
    public void AnotherNameLeavesTheLevelRunning()
    {
        // Differs from "finish" only in case, so even with a click nothing loads.
        string output = Run("Finish", "650", "360");
        Assert.DoesNotContain("Loaded level", output);
        Assert.EndsWith("Kapa True, Kapa2 True\nlevel 1, timeScale 1\n", output);
    }
}
