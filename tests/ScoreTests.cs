/*
 * Checks the score scene, level 3, which is built from the statics a finished match leaves behind:
 * the podium, the board's cells, badges and crowns, the turning decorations, and the buttons that
 * open the statistics view, replay the match or return to the menu. ShortMatch and AfterMatch
 * write the four MenuDeScores records, and ShortMatch also writes the per-car kill counters,
 * before Game.Load, so the scene starts from them. xUnit makes a new instance for each test and
 * disposes it afterwards, so Dispose restores the game mode after every test. Press holds an axis
 * for exactly one frame, and Engine.LevelRequests lists the levels a button asked for.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScoreTests : System.IDisposable
{
    /// <summary>The mode is the menu's setting, which outlives the scene: back to death match, as the menu starts.</summary>
    public void Dispose() { GestionMenu.iModeDeJeu = 0; }

    /// <summary>Leaves the statics as a match does: each player's statistics, and the kill counters on each killer's car.</summary>
    static void AfterMatch(int mode, float[] scores, float[] crowns = null)
    {
        GestionMenu.iModeDeJeu = mode;
        // Score is a value type, so the array's elements can be filled in place and then copied
        // into the statics. The scores array needs at least four entries, and a null crowns array
        // gives every player zero crown points.
        MenuDeScores.Score[] s = new MenuDeScores.Score[4];
        for (int i = 0; i < 4; i++) { s[i].Scores = scores[i]; s[i].ScoresCrown = crowns == null ? 0 : crowns[i]; }
        MenuDeScores.ScoresJoueur1 = s[0];
        MenuDeScores.ScoresJoueur2 = s[1];
        MenuDeScores.ScoresJoueur3 = s[2];
        MenuDeScores.ScoresJoueur4 = s[3];
    }

    /// <summary>
    /// A death match: player 1 killed player 2 twice and player 3 once, player 2 killed player 4,
    /// player 3 killed player 1, players 2 and 4 fell off once each; 20 points a kill, 1 a coin.
    /// </summary>
    static void ShortMatch()
    {
        GestionMenu.iModeDeJeu = 0;
        // Scores are consistent with the summary above: player 1 has 3 kills × 20 + 2 coins = 62,
        // player 2 has 20, player 3 has 20 + 5 = 25 and player 4 has 1. Player 2's three deaths
        // are two kills by player 1 plus one suicide.
        MenuDeScores.ScoresJoueur1 = new MenuDeScores.Score { NbrKill = 3, NbrMort = 1, DegatEffectuer = 24, DegatSubit = 10, PieceRecolter = 2, Scores = 62 };
        MenuDeScores.ScoresJoueur2 = new MenuDeScores.Score { NbrKill = 1, NbrMort = 3, DegatEffectuer = 8, DegatSubit = 20, Scores = 20 };
        MenuDeScores.ScoresJoueur3 = new MenuDeScores.Score { NbrKill = 1, NbrMort = 1, DegatEffectuer = 10, DegatSubit = 8, PieceRecolter = 5, Scores = 25 };
        MenuDeScores.ScoresJoueur4 = new MenuDeScores.Score { NbrMort = 2, DegatEffectuer = 3, DegatSubit = 11, PieceRecolter = 1, Scores = 1 };
        // The KillJoueurN counters sit on the killer's car. CarControl.KillJoueur2 = 2 means
        // player 1 killed player 2 twice.
        CarControl.KillJoueur2 = 2; CarControl.KillJoueur3 = 1; CarControl.KillJoueur4 = 0; CarControl.DeadSuicide = 0;
        CarControl2.KillJoueur1 = 0; CarControl2.KillJoueur3 = 0; CarControl2.KillJoueur4 = 1; CarControl2.DeadSuicide = 1;
        CarControlj3.KillJoueur1 = 1; CarControlj3.KillJoueur2 = 0; CarControlj3.KillJoueur4 = 0; CarControlj3.DeadSuicide = 0;
        CarControlj4.KillJoueur1 = 0; CarControlj4.KillJoueur2 = 0; CarControlj4.KillJoueur3 = 0; CarControlj4.DeadSuicide = 1;
    }

    /// <summary>The models standing on the first, second and third spots.</summary>
    static string[] Podium()
    {
        // Each spot must have exactly one clone within 1e-4 of it; Single throws on an empty or
        // doubled spot. The "(Clone)" suffix is stripped to give the model's name.
        return new[] { "Premier", "Deuxieme", "Troisieme" }.Select(spot => Engine.Objects.Single(g => g.name.EndsWith("(Clone)")
            && Vector3.Distance(g.transform.position, Game.Get(spot).transform.position) < 1e-4f).name.Replace("(Clone)", "")).ToArray();
    }

    static string Text(string cell) { return Game.Get(cell).GetComponent<Text>().text; }

    static void Press(string axis)
    {
        Input.SetAxis(axis, 1f);
        Engine.Frame();
        // Resetting the axis after the frame keeps a held value from counting as a second press.
        Input.SetAxis(axis, 0f);
    }

    [Fact]
    public void PodiumPlacesTheThreeBestPlayersOnce()
    {
        ShortMatch();
        Game.Load(3);
        Engine.Run(1f);
        // Scores 62, 25, 20, 1 give player 1, player 3, player 2, and only those three models are
        // spawned.
        Assert.Equal(new[] { "player1", "player3", "player2" }, Podium());
        Assert.Equal(3, Engine.Objects.Count(g => g.name.EndsWith("(Clone)")));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void BoardShowsEachPlayersStatisticsKillsBadgesAndCrowns()
    {
        ShortMatch();
        Game.Load(3);
        Engine.Run(0.1f);
        // In ScoreTypes' order the cells show DegatEffectuer, DegatSubit, NbrKill, NbrMort,
        // PieceRecolter and Scores (24, 10, 3, 1, 2, 62 for player 1).
        Assert.Equal(new[] { "24", "10", "3", "1", "2", "62" }, Scenes.ScoreTypes.Select(t => Text(t + "J1")));
        Assert.Equal(new[] { "8", "20", "1", "3", "0", "20" }, Scenes.ScoreTypes.Select(t => Text(t + "J2")));
        Assert.Equal("5", Text("PieceJ3"));
        Assert.Equal("2", Text("MortJ4"));
        // Each cell is "X" followed by a kill counter: J2TueParJ1 is CarControl.KillJoueur2 = 2,
        // and J2Suicide is CarControl2.DeadSuicide = 1.
        Assert.Equal(new[] { "X2", "X1", "X0" }, new[] { "J1TueJ2", "J1TueJ3", "J1TueJ4" }.Select(Text));
        Assert.Equal(new[] { "X2", "X0", "X0", "X1" }, new[] { "J2TueParJ1", "J2TueParJ3", "J2TueParJ4", "J2Suicide" }.Select(Text));
        Assert.Equal(new[] { "X1", "X1", "X0" }, new[] { "J1TueParJ3", "J4TueParJ2", "J1Suicide" }.Select(Text));
        Assert.Equal(new[] { "X1", "X1" }, new[] { "J3TueJ1", "J4Suicide" }.Select(Text));
        var lit = Engine.Objects.Where(g => g.name.StartsWith("Badge") && g.GetComponent<Image>().enabled).Select(g => g.name);
        // One badge goes to each leader: player 1 for damage done (24), kills and score, player 2
        // for damage taken (20) and deaths (3), player 3 for coins (5). The ordinal sort makes the
        // check independent of scene order.
        Assert.Equal(new[] { "BadgeDegatEffectuerJ1", "BadgeDegatRecuJ2", "BadgeKillJ1", "BadgeMortJ2", "BadgePieceJ3", "BadgeScoreJ1" },
            lit.OrderBy(n => n, System.StringComparer.Ordinal));
        var crowns = Engine.Objects.Where(g => g.name.StartsWith("Crownj") && g.activeSelf).Select(g => g.name);
        Assert.Equal(new[] { "Crownj11", "Crownj12" }, crowns);
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData("A_j3", 2)]
    [InlineData("B_j2", 1)]
    public void AShowsTheStatisticsThenAReplaysAndBGoesBackToTheMenu(string second, int level)
    {
        ShortMatch();
        // Set so the replay can be shown to keep these match settings.
        GestionDeLaGame.KillAFair = 15;
        GestionDeLaGame.TimerMax = 120;
        Game.Load(3);
        Engine.Run(1f);
        // Player 1's A opens the statistics view and plays the sound once.
        Press("A_j1");
        Assert.Equal(1, GestionMenuScores.StatMenu);
        Assert.Equal(1, Game.Get("GestionScores").GetComponent<AudioSource>().playCount);
        Engine.Run(2f);
        Assert.True(Vector3.Distance(Game.Get("Camera").transform.position, Game.Get("PositionCamStats").transform.position) < 0.1f);
        Vector3 look = Game.Get("LookAtStats").transform.position - Game.Get("Camera").transform.position;
        Assert.True(Vector3.Angle(Game.Get("Camera").transform.forward, look) < 5f);
        // Two seconds after the camera has reached the stats view, no level has been asked for
        // yet.
        Assert.Empty(Engine.LevelRequests);
        // A second press from another player acts: A replays level 2 and B returns to level 1, and
        // the request is loaded.
        Press(second);
        Assert.Equal(new[] { level }, Engine.LevelRequests);
        Assert.Equal(level, Engine.LoadedLevel);
        if (level == 2) Assert.Equal((15f, 120f), (GestionDeLaGame.KillAFair, GestionDeLaGame.TimerMax));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void KeyZReplaysTheMatch()
    {
        ShortMatch();
        Game.Load(3);
        Engine.Run(0.1f);
        // The z key requests a replay straight from the board, without the stats view.
        Input.SendKey("z");
        Engine.Frame();
        Assert.Equal(new[] { 2 }, Engine.LevelRequests);
    }

    [Fact]
    public void DecorationsTurnAndFaceUp()
    {
        ShortMatch();
        Game.Load(3);
        Transform plate = Game.Get("Plateau").transform, coin = Game.Get("PieceTournante").transform;
        Vector3 at = plate.position;
        Engine.Run(1f);
        // One frame later the coin's local rotation should be exactly its current one turned by 1°
        // about each axis.
        Quaternion turned = coin.localRotation * Quaternion.Euler(1f, 1f, 1f);
        Engine.Frame();
        Assert.True(Vector3.Angle(coin.forward, turned * Vector3.forward) < 0.01f && Vector3.Angle(coin.rotation * Vector3.up, turned * Vector3.up) < 0.01f);
        // The plate turns in place, staying level and upright while its heading moves more than
        // 1°.
        Assert.True(Vector3.Distance(plate.position, at) < 1e-4f);
        Assert.True(Vector3.Angle(plate.rotation * Vector3.up, Vector3.up) < 0.01f);
        Assert.True(Vector3.Angle(plate.forward, Vector3.forward) > 1f);
        Assert.True(Vector3.Angle(Game.Get("Fleche").transform.forward, Vector3.up) < 0.01f);
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(3, 3, 1, 0, "player1", "player2", "player3")]
    [InlineData(0, 5, 5, 5, "player2", "player3", "player4")]
    [InlineData(0, 0, 4, 4, "player3", "player4", "player1")]
    public void PodiumTiesGoToTheLowerPlayerNumber(float s1, float s2, float s3, float s4, string first, string second, string third)
    {
        // Ties go to the lower player number: 3, 3, 1, 0 puts player 1 before player 2, and 0, 0,
        // 4, 4 fills third place with player 1 ahead of player 2.
        AfterMatch(0, new[] { s1, s2, s3, s4 });
        Game.Load(3);
        Engine.Frame();
        Assert.Equal(new[] { first, second, third }, Podium());
    }

    [Fact]
    public void CrownModeRanksByCrownPoints()
    {
        // Crown points 10, 0, 20, 30 rank players 4, 3, 1, although Scores alone would rank 1, 3,
        // 2.
        AfterMatch(1, new float[] { 62, 20, 25, 1 }, new float[] { 10, 0, 20, 30 });
        Game.Load(3);
        Engine.Frame();
        Assert.Equal(new[] { "player4", "player3", "player1" }, Podium());
    }

    [Fact]
    public void APressInsideTheCooldownDoesNothing()
    {
        AfterMatch(0, new float[] { 1, 0, 0, 0 });
        Game.Load(3);
        // A press 0.4 s after load is ignored; after another 0.4 s the same press opens the view.
        Engine.Run(0.4f);
        Press("A_j2");
        Assert.Equal(0, GestionMenuScores.StatMenu);
        Engine.Run(0.4f);
        Press("A_j2");
        Assert.Equal(1, GestionMenuScores.StatMenu);
        // After that press a new cooldown starts: A and B 0.4 s later do nothing, so no level is
        // requested and the sound has played once.
        Engine.Run(0.4f);
        Press("A_j2");
        Press("B_j1");
        Assert.Empty(Engine.LevelRequests);
        Assert.Equal(1, Game.Get("GestionScores").GetComponent<AudioSource>().playCount);
    }
}
