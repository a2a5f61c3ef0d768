/*
 * Drives the menu scene through the engine harness with per-pad axes: Press holds an axis for one
 * frame, releases it and waits out the 0.7 second input cooldown, so every press lands. The tests
 * read the static menu state, the settings it writes for the match, labels, spawned sound clones,
 * requested levels and the application's quit and URL records. Settings() brings the menu to the
 * settings screen by way of the controls screen, from which most settings tests start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>Holds an axis for one frame, as the start's axis command does, then waits out the menu's cooldown.</summary>
    static void Press(string axis, float value = 1f)
    {
        Input.SetAxis(axis, value);
        Engine.Frame();
        Input.SetAxis(axis, 0f);
        // 0.7 seconds is the cooldown after each accepted press; a shorter wait would make the
        // next press be ignored.
        Engine.Run(0.7f);
    }

    static int Clones(string name) { return Engine.Objects.Count(g => g.name == name + "(Clone)"); }

    static string Label(string name) { return Game.Get(name).GetComponent<Text>().text; }

    /// <summary>The menu at the settings screen, entry 0 highlighted.</summary>
    static void Settings()
    {
        Game.Load(1);
        // The menu ignores input for the first 0.7 seconds after loading.
        Engine.Run(0.7f);
        Press("A_j1");
        Assert.Equal(4, GestionMenu.StatMenu);
        // A on another pad is accepted too: from the controls screen it moves on to the settings
        // screen.
        Press("A_j2");
        Assert.Equal(1, GestionMenu.StatMenu);
    }

    [Fact]
    public void MainMenuPicksEntriesAndOpensTheControlsThenTheSettings()
    {
        Game.Load(1);
        Vector3 start = Game.Get("MainCamera").transform.position;
        Engine.Run(0.7f);
        // Any pad's stick moves the highlight; each press moves it one entry, and from entry 3 it
        // wraps to 0.
        Press("joy1Hori", -1f);
        Assert.Equal(1, GestionMenu.ChoixCategorieMenu);
        // Entry 1 turns the dial hand to 270 degrees and starts only the credits button's
        // animation.
        Assert.Equal(270f, Game.Get("DialHand").transform.eulerAngles.z, 2);
        Assert.True(Game.Get("CreditsButton").GetComponent<Animator>().GetBool("AnimBouton"));
        Assert.False(Game.Get("PlayButton").GetComponent<Animator>().GetBool("AnimBouton"));
        Press("joy2Verti", -1f);
        Assert.Equal(2, GestionMenu.ChoixCategorieMenu);
        Press("joy3Hori", 1f);
        Assert.Equal(3, GestionMenu.ChoixCategorieMenu);
        Press("joy4Verti", 1f);
        Assert.Equal(0, GestionMenu.ChoixCategorieMenu);
        Press("A_j1");
        Assert.Equal(4, GestionMenu.StatMenu);
        Engine.Run(1f);
        Vector3 controls = Game.Get("CamControls").transform.position;
        // After a second on the controls screen the main camera has moved closer to CamControls
        // than where it started.
        Assert.True(Vector3.Distance(Game.Get("MainCamera").transform.position, controls) < Vector3.Distance(start, controls));
        Press("A_j1");
        Assert.Equal(1, GestionMenu.StatMenu);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void IdleMenuSpeaksAt10And30And50SecondsAndReplaysTheIntroAfter60()
    {
        Game.Load(1);
        // Idle for 10.1 seconds: one SonPlay clone, gone by 14.1; another at 30.2 and at 50.2; at
        // 60.2 level 0 is asked for and loaded.
        Engine.Run(10.1f);
        Assert.Equal(1, Clones("SonPlay"));
        Engine.Run(4f);
        Assert.Equal(0, Clones("SonPlay"));
        Engine.Run(16.1f);
        Assert.Equal(1, Clones("SonPlay"));
        Engine.Run(20f);
        Assert.Equal(1, Clones("SonPlay"));
        Assert.Empty(Engine.LevelRequests);
        Engine.Run(10f);
        Assert.Equal(0, Engine.LevelRequests.First());
        Assert.Equal(0, Engine.LoadedLevel);
    }

    [Fact]
    public void SettingsChooseModeGoalAndTimeAndStartTheMatchWithThem()
    {
        Settings();
        // Right on the mode entry switches to mode 1, whose goal becomes 10, and plays the crown
        // mode sound.
        Press("joy1Hori", 1f);
        Assert.Equal(1, GestionMenu.iModeDeJeu);
        Assert.Equal(10f, GestionDeLaGame.KillAFair);
        Assert.Equal(1, Clones("SonModeGameOfCrown"));
        Press("joy1Verti", -1f);
        Press("joy1Hori", 1f);
        Press("joy1Verti", -1f);
        // One step right raises the goal from 10 to 20 and the time from 1:00 to 1:30.
        Press("joy1Hori", 1f);
        Assert.Equal("20", Label("Goal"));
        Assert.Equal("1:30", Label("TimeLimit"));
        Press("joy1Verti", -1f);
        // A on the start entry from pad 3 asks for level 2 with goal 20, 90 seconds and mode 1.
        Press("A_j3");
        Assert.Equal(new[] { 2 }, Engine.LevelRequests);
        Assert.Equal((20f, 90f, 1), (GestionDeLaGame.KillAFair, GestionDeLaGame.TimerMax, GestionMenu.iModeDeJeu));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SettingsModeToggleResetsTheGoalAndBackLeaves()
    {
        Settings();
        Press("joy1Hori", -1f);
        Assert.Equal((1, 10f), (GestionMenu.iModeDeJeu, GestionDeLaGame.KillAFair));
        // A goal set by hand is thrown away when the mode toggles: mode 0 comes back with its base
        // goal of 5.
        GestionDeLaGame.KillAFair = 200;
        Press("joy1Hori", 1f);
        Assert.Equal((0, 5f), (GestionMenu.iModeDeJeu, GestionDeLaGame.KillAFair));
        // Five steps down reach the entry where A leaves to the main screen with entry 0
        // highlighted.
        for (int i = 0; i < 5; i++) Press("joy1Verti", -1f);
        Press("A_j1");
        Assert.Equal((0, 0), (GestionMenu.StatMenu, GestionMenu.ChoixCategorieMenu));
    }

    /// <summary>Each cycle from its base: left to Infinity, left to the cap, right to Infinity, right to the base.</summary>
    [Theory]
    [InlineData(0, 1, 5f, 100f)]
    [InlineData(1, 1, 10f, 300f)]
    [InlineData(0, 2, 60f, 600f)]
    public void SettingsCyclesWrapThroughInfinityAtBothEnds(int mode, int entry, float floor, float cap)
    {
        Settings();
        // Right on the mode entry first switches to mode 1, whose goal base is 10.
        if (mode == 1) Press("joy1Hori", 1f);
        for (int i = 0; i < entry; i++) Press("joy1Verti", -1f);
        System.Func<float> value = () => entry == 1 ? GestionDeLaGame.KillAFair : GestionDeLaGame.TimerMax;
        Assert.Equal(floor, value());
        Press("joy1Hori", -1f);
        Assert.Equal(Mathf.Infinity, value());
        Assert.Equal("Infinity", Label(entry == 1 ? "Goal" : "TimeLimit"));
        // Stepping left from Infinity lands on the cap, and right from the cap goes back to
        // Infinity, so the base and the cap each wrap through Infinity.
        Press("joy1Hori", -1f);
        Assert.Equal(cap, value());
        Press("joy1Hori", 1f);
        Assert.Equal(Mathf.Infinity, value());
        Press("joy1Hori", 1f);
        Assert.Equal(floor, value());
    }

    [Fact]
    public void SettingsStepDownOfTheGoalSpeaksOnlyWhenItBecomesInfinity()
    {
        Settings();
        Press("joy1Verti", -1f);
        Press("joy1Hori", 1f);
        // Up to 10 and back down to 5 plays no Infinity sound; the next step down, to Infinity,
        // plays it once.
        Press("joy1Hori", -1f);
        Assert.Equal(5f, GestionDeLaGame.KillAFair);
        Assert.Equal(0, Clones("SonInfinity"));
        Press("joy1Hori", -1f);
        Assert.Equal(1, Clones("SonInfinity"));
    }

    [Fact]
    public void CreditsOpenOnEntry1RiseAfter12SecondsAndCloseAt66()
    {
        Game.Load(1);
        // After 50 idle seconds a stick press highlights entry 1; A opens credits 20 seconds
        // later.
        Engine.Run(50f);
        Press("joy1Hori", -1f);
        Engine.Run(20f);
        Press("A_j1");
        Assert.Equal(2, GestionMenu.StatMenu);
        float y = Game.Get("CreditsText").transform.position.y;
        // The credits text stays put for 10 seconds and has risen by 12.
        Engine.Run(10f);
        Assert.Equal(y, Game.Get("CreditsText").transform.position.y);
        Engine.Run(2f);
        Assert.True(Game.Get("CreditsText").transform.position.y > y);
        // Still on credits at 65 seconds; at 66 they close to the main screen.
        Engine.Run(53f);
        Assert.Equal(2, GestionMenu.StatMenu);
        Engine.Run(1f);
        Assert.Equal(0, GestionMenu.StatMenu);
        Press("joy1Hori", -1f);
        Press("A_j1");
        Press("A_j1");
        // Once closed, the main screen still takes input and ends back on it.
        Assert.Equal(0, GestionMenu.StatMenu);
    }

    [Fact]
    public void QuitScreenQuitsOrGoesBackAndTheWebEntryOpensThePage()
    {
        Game.Load(1);
        Engine.Run(0.7f);
        // Right from entry 0 highlights the web entry; A there opens one URL and stays on the main
        // screen.
        Press("joy1Hori", 1f);
        Press("A_j1");
        Assert.Single(Application.OpenedUrls);
        Assert.Equal(0, GestionMenu.StatMenu);
        Press("joy1Verti", -1f);
        // One step down and A open the quit screen, with the leave sound.
        Press("A_j1");
        Assert.Equal(3, GestionMenu.StatMenu);
        Assert.Equal(1, Clones("SonLeave"));
        Press("joy1Hori", 1f);
        // Right then A leaves the quit screen without quitting; left then A, on the next visit,
        // asks to quit.
        Press("A_j1");
        Assert.Equal(0, GestionMenu.StatMenu);
        Assert.False(Application.QuitRequested);
        Press("joy1Verti", -1f);
        Press("A_j1");
        Press("joy1Hori", -1f);
        Press("A_j1");
        Assert.True(Application.QuitRequested);
    }

    [Fact]
    public void PressInsideTheCooldownDoesNothing()
    {
        Game.Load(1);
        // At 0.3 seconds the load cooldown is still running, so the first A is dropped and the
        // second, 0.7 seconds later, opens the controls screen.
        Engine.Run(0.3f);
        Press("A_j1");
        Assert.Equal(0, GestionMenu.StatMenu);
        Press("A_j1");
        Assert.Equal(4, GestionMenu.StatMenu);
    }
}
