/*
 * Checks the intro scene on simulated time: the order in which its objects come on and go off, the
 * one sound clone, the playing movie texture on Bg, and that it asks for level 1 when it runs out
 * or when any pad presses A.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class IntroTests
{
    [Fact]
    public void IntroPlaysItsSequenceThenAsksForTheMenu()
    {
        Game.Load(0);
        // The checks below fall at 5.6, 8.6, 10.6, 12.8 and 16.8 seconds, adding up each Run from
        // the load.
        Engine.Run(5.6f);
        Assert.False(Game.On("LogoCrea"));
        Assert.True(Game.On("LogoTeam") && Game.On("Team"));
        Engine.Run(3f);
        Assert.True(Game.On("Present"));
        Assert.False(Game.On("LogoTeam"));
        Engine.Run(2f);
        Assert.Single(Engine.Objects, g => g.name == "SonIntro(Clone)");
        Assert.True(Game.On("SuperGorkhila"));
        Assert.False(Game.On("Present"));
        Engine.Run(2.2f);
        Assert.True(Game.On("Ghorobo"));
        Assert.False(Game.On("Bg") || Game.On("SuperGorkhila"));
        Assert.True(((MovieTexture)Game.Get("Bg").GetComponent<Renderer>().material.mainTexture).isPlaying);
        Assert.Empty(Engine.LevelRequests);
        // At 12.8 seconds nothing is asked for yet; by 16.8 the first request is level 1.
        Engine.Run(4f);
        Assert.Equal(1, Engine.LevelRequests.First());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void APressOnAnyPadAsksForTheMenu()
    {
        Game.Load(0);
        Engine.Run(1f);
        // Pad 4's A axis is enough: one frame later exactly one request for level 1 is listed.
        Input.SetAxis("A_j4", 1f);
        Engine.Frame();
        Assert.Equal(new[] { 1 }, Engine.LevelRequests);
    }
}
