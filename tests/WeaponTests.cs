/*
 * Exercises each player's gun on A, bomb on X and mine on Y in a loaded match: cadence, damage,
 * kills and their scoring, hit markers, the shield time and the weapon's aiming. Match loads,
 * skips the countdown and places the listed cars. Ahead and Behind place player 2 relative to
 * player 1's starting place in lane x = -90 at z = -120. Tap holds a pad button for one frame.
 * Until steps frames until its condition holds or 500 frames pass, so the assertion after it also
 * catches a shot that never lands. Results are read from the control-class statics and the
 * MenuDeScores records.
 */
using System;
using System.Linq;
using UnityEngine;
using XInputDotNetPure;
using Xunit;

public class WeaponTests
{
    static MatchCar Car(int player) { return MatchTests.Car(player); }

    static bool Spawned(string name) { return MatchTests.Spawned(name); }

    /// <summary>
    /// Returns null when no such clone exists, which the own-car test relies on.
    /// </summary>
    static GameObject Clone(string name) { return Game.Get(name + "(Clone)"); }

    /// <summary>The match past its countdown, with the cars placed as given: player, x, z (and yaw) each.</summary>
    internal static void Match(params (int player, float x, float z, float yaw)[] places)
    {
        MatchTests.LoadMatch();
        MatchTests.PastCountdown();
        foreach (var p in places)
        {
            // Cars sit at ground height with only a yaw, facing +z at yaw 0.
            Car(p.player).Root.transform.position = new Vector3(p.x, Scenes.Ground, p.z);
            Car(p.player).Root.transform.eulerAngles = new Vector3(0f, p.yaw, 0f);
        }
    }

    /// <summary>Player 2 in front of player 1, 30 ahead in its lane.</summary>
    static readonly (int, float, float, float) Ahead = (2, -90f, -90f, 0f);

    /// <summary>Player 2 behind player 1, where player 1's mines drift.</summary>
    static readonly (int, float, float, float) Behind = (2, -90f, -140f, 0f);

    static void Button(int player, string button, bool pressed) { GamePad.SetButton(MatchTests.Pad(player), button, pressed); }

    /// <summary>Presses the button for one frame.</summary>
    internal static void Tap(int player, string button)
    {
        Button(player, button, true);
        Engine.Frame();
        Button(player, button, false);
    }

    /// <summary>Runs frames until done, 10 s at most.</summary>
    static void Until(Func<bool> done)
    {
        // The 500-frame cap is 10 s at 0.02 s a frame.
        for (int i = 0; i < 500 && !done(); i++) Engine.Frame();
    }

    [Fact]
    public void AFiresAtTheCadenceAndAfterAGatlingPickupFatShotsFasterForTheirTimeButNotInTheCountdownNorDead()
    {
        // No countdown skip: holding A through the first 2.9 s fires nothing.
        MatchTests.LoadMatch();
        Button(1, "A", true);
        Engine.Run(2.9f);
        Assert.False(Spawned("BalleJ1"));
        // By 4.1 s, five shots have been fired, each counted and each playing the cannon sound
        // once, with normal bullets flying faster than 150 along z.
        Engine.Run(1.2f);
        Assert.Equal(5f, MenuDeScores.ScoresJoueur1.TirEffectuer);
        Assert.Equal(5, Game.Get("CanonJ1").GetComponent<AudioSource>().playCount);
        Assert.True(Spawned("BalleJ1") && Spawned("FlammeTir"));
        Assert.False(Spawned("GrosseBalleJ1"));
        Assert.True(Clone("BalleJ1").GetComponent<Rigidbody>().velocity.z > 150f);

        // Zeroing fGatlingBonus starts the fat shots: 13 in the next second against 5 before, with
        // fGatlingBonus now between 1.9 and 2.
        CarControl.fGatlingBonus = 0f;
        Engine.Run(1f);
        Assert.Equal(5f + 13f, MenuDeScores.ScoresJoueur1.TirEffectuer);
        Assert.True(Spawned("GrosseBalleJ1"));
        Assert.InRange(CarControl.fGatlingBonus, 1.9f, 2f);
        // After 9 s more the cadence is back to 5 shots in 1.1 s, so the faster fire has ended.
        Engine.Run(9f);
        float shots = MenuDeScores.ScoresJoueur1.TirEffectuer;
        Engine.Run(1.1f);
        Assert.Equal(shots + 5f, MenuDeScores.ScoresJoueur1.TirEffectuer);

        // A life of -1 is a dead car, which fires nothing while A stays held.
        CarControl.Life_Gestion = -1;
        Engine.Run(1f);
        Assert.Equal(shots + 5f, MenuDeScores.ScoresJoueur1.TirEffectuer);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AHitTakesThreeTintsAndShakesAndTheLastHitKillsCountsScoresPopsUpAndTakesTheCrown()
    {
        Match(Ahead);
        CarControl2.bActiveCrown = true;
        Button(1, "A", true);
        // A bullet does 3 damage (100 to 97), counts one each for damage done, hits and damage
        // taken, and is removed on impact.
        Until(() => CarControl2.Life_Gestion < 100);
        Assert.Equal(97, CarControl2.Life_Gestion);
        Assert.Equal(new[] { 1f, 1f, 1f }, new[] { MenuDeScores.ScoresJoueur1.DegatEffectuer, MenuDeScores.ScoresJoueur1.TirToucher, MenuDeScores.ScoresJoueur2.DegatSubit });
        Assert.False(Spawned("BalleJ1"));
        // The next frame tints the victim's body yellow and vibrates pad 2 at 0.5. The vibration
        // array is indexed from zero by player.
        Engine.Frame();
        Assert.Equal(new Color(1f, 1f, 0f), Car(2).Body.GetComponent<Renderer>().material.color);
        Assert.Equal(0.5f, GamePad.Vibration[1, 0]);

        // 4 − 3 leaves 1, under the bullet's kill threshold of 3, so the car dies and its life is
        // set to -1.
        CarControl2.Life_Gestion = 4;
        Until(() => CarControl2.Life_Gestion < 4);
        Assert.Equal(-1, CarControl2.Life_Gestion);
        Assert.Equal(1, MenuDeScores.ScoresJoueur1.NbrKill);
        Assert.Equal(1, MenuDeScores.ScoresJoueur2.NbrMort);
        Assert.Equal(1, CarControl.KillJoueur2);
        // A kill is worth 20 points, and the victim's crown passes to the killer.
        Assert.Equal(20f, MenuDeScores.ScoresJoueur1.Scores);
        Assert.True(Game.On("PopUpJ1TueJ2") && Game.On("PopUpJ2TueParJ1"));
        Assert.True(Spawned("ConfettiRouge") && Spawned("ExplosionMort"));
        Assert.True(CarControl.bActiveCrown);
        Assert.False(CarControl2.bActiveCrown);
        Engine.Frame();
        // A death vibrates the victim's pad at full strength.
        Assert.Equal(1f, GamePad.Vibration[1, 0]);
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(true, 97)]
    [InlineData(false, 100)]
    public void AShotPassingAMovingCarsPickupHomesOnIt(bool moving, int life)
    {
        // Player 2 is 3 off player 1's lane. The bullet passing beside it lands only if the car is
        // driving, so a parked car keeps 100.
        Match((2, -87f, -100f, 0f));
        GamePad.SetTriggers(PlayerIndex.Two, 0f, moving ? 1f : 0f);
        Engine.Run(0.5f);
        Tap(1, "A");
        Engine.Run(1f);
        Assert.Equal(life, CarControl2.Life_Gestion);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Indexed from zero by player, each entry reading that player's own control class.
    /// </summary>
    static readonly Func<int>[] Life =
        { () => CarControl.Life_Gestion, () => CarControl2.Life_Gestion, () => CarControlj3.Life_Gestion, () => CarControlj4.Life_Gestion };

    [Theory]
    [InlineData(2, 3)]
    [InlineData(3, 4)]
    [InlineData(4, 1)]
    public void EachPlayersGunBombAndMineHitAnotherCar(int shooter, int victim)
    {
        // Lanes are 60·p − 150: shooter 2 is at -30, shooter 3 at 30 and shooter 4 at 90. Lane -90
        // matches player 1's start, so the victim sits 30 ahead in the shooter's lane.
        float lane = 60f * shooter - 150f;
        Match((victim, lane, -90f, 0f));
        Func<int> life = Life[victim - 1];
        Tap(shooter, "A");
        Until(() => life() < 100);
        // 100 − 3 for the bullet, then 20 for the bomb and 20 for the mine: 97, 77, 57. The bullet
        // from behind lights the victim's rear marker.
        Assert.Equal(97, life());
        Assert.True(Game.On("MarqueurArriereJ" + victim));
        Tap(shooter, "X");
        Until(() => life() < 97);
        Assert.Equal(77, life());
        // The victim moves behind the shooter, where the mine lands.
        Car(victim).Root.transform.position = new Vector3(lane, Scenes.Ground, -134f);
        Tap(shooter, "Y");
        Until(() => life() < 77);
        Assert.Equal(57, life());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void XThrowsABombForwardAndYDropsAMineBehindThatHitDamageAndLeaveExplosions()
    {
        // The mine first: each throw pushes the car up, and what it throws next starts higher.
        Match(Ahead, (3, -90f, -134f, 0f));
        Tap(1, "Y");
        Assert.True(Clone("MineJ1").transform.position.z < -120f);
        // Each mine or bomb spends one of the three starting bombs: 3 to 2 to 1.
        Assert.Equal(2, CarControl.iNbBombes);
        Assert.Equal(1f, MenuDeScores.ScoresJoueur1.Minetiret);
        Tap(1, "X");
        // Throwing the bomb pushes the car up at 6.5 to 7.
        Assert.InRange(Car(1).Rigidbody.velocity.y, 6.5f, 7f);
        Assert.True(Clone("BombeJ1").transform.position.z > -120f);
        Assert.Equal(1, CarControl.iNbBombes);
        Assert.Equal(1f, MenuDeScores.ScoresJoueur1.Bombetiret);
        // A throw spawns confetti. The bomb then hits player 2 ahead for 20, and the mine hits
        // player 3 behind for 20, each leaving its own explosion.
        Assert.True(Spawned("ConfettiRouge"));
        Until(() => !Spawned("BombeJ1"));
        Assert.Equal(80, CarControl2.Life_Gestion);
        Assert.Equal(20f, MenuDeScores.ScoresJoueur1.DegatEffectuer);
        Assert.True(Spawned("ExplosionJ1") && Spawned("VibrationToucheJ2"));

        Until(() => !Spawned("MineJ1"));
        Assert.Equal(80, CarControlj3.Life_Gestion);
        Assert.True(Spawned("ExplosionMineJ1"));
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void YDropsTheMineBehindTheCarWhicheverWayItFaces(int player)
    {
        // Facing backwards (yaw 180), the mine must still land behind. A dot product below -0.9
        // with the unit forward vector puts it at least 0.9 behind the launcher along the car's
        // heading.
        Match((player, 60f * player - 150f, 0f, 180f));
        Tap(player, "Y");
        Vector3 offset = Clone("MineJ" + player).transform.position - Game.Get("LanceMineJ" + player).transform.position;
        Assert.True(Vector3.Dot(offset, Car(player).Root.transform.forward) < -0.9f);
    }

    [Fact]
    public void NoBombsNothingKamikazeTheBigBombTerrainSlowsABombThatHitsNothingGoesAtTheEndOfItsLife()
    {
        // At z = 300 no other car is near, so nothing the bombs do here can hit anyone.
        Match((1, -90f, 300f, 0f));
        CarControl.iNbBombes = 0;
        Tap(1, "X");
        Assert.False(Spawned("BombeJ1"));

        // With bKami set and three big bombs, one X press throws the big bomb, spends all three
        // and clears bKami.
        CarControl.bKami = true;
        CarControl.iNbBiggyBombes = 3;
        Tap(1, "X");
        Assert.True(Spawned("BombeMaxiJ1"));
        Assert.Equal(0, CarControl.iNbBiggyBombes);
        Assert.False(CarControl.bKami);
        Engine.Frame();
        // Once its forward speed drops under 80 it is exactly 24, with the bomb resting 0.25 below
        // ground level.
        Until(() => Clone("BombeMaxiJ1").GetComponent<Rigidbody>().velocity.z < 80f);
        Assert.Equal(24f, Clone("BombeMaxiJ1").GetComponent<Rigidbody>().velocity.z, 3);
        // Slowed by the floor it fell on.
        Assert.Equal(Scenes.Ground - 0.25f, Clone("BombeMaxiJ1").transform.position.y, 1);
        // It explodes at the end of its life without a hit, so no damage is recorded.
        Until(() => !Spawned("BombeMaxiJ1"));
        Assert.True(Spawned("ExplosionJ1"));
        Assert.Equal(0f, MenuDeScores.ScoresJoueur1.DegatEffectuer);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AnExplosionDamagesAnotherCarOnceAnEntryAndItsKillGoesToTheShooter()
    {
        Match(Ahead);
        Transform victim = Car(2).Root.transform;
        Tap(1, "X");
        // The bomb's 20 (to 80) is followed next frame by 8 from its explosion (to 72). Staying
        // inside does no more damage over 0.2 s.
        Until(() => CarControl2.Life_Gestion < 100);
        Assert.Equal(80, CarControl2.Life_Gestion);
        Engine.Frame();
        Assert.Equal(72, CarControl2.Life_Gestion);
        Engine.Run(0.2f);
        Assert.Equal(72, CarControl2.Life_Gestion);
        // Leaving the explosion by 40 and coming back in counts as a new entry and costs another
        // 8.
        Action reenter = () =>
        {
            victim.position += new Vector3(0f, 0f, 40f);
            Engine.Frame();
            victim.position -= new Vector3(0f, 0f, 40f);
            Engine.Frame();
        };
        reenter();
        Assert.Equal(64, CarControl2.Life_Gestion);

        CarControl2.Life_Gestion = 6;
        reenter();
        // 6 − 8 leaves -2: an explosion death is not set to -1. The kill still counts for the
        // shooter, including as a KillKamikaze.
        Assert.Equal(-2, CarControl2.Life_Gestion);
        Assert.Equal(1, MenuDeScores.ScoresJoueur1.NbrKill);
        Assert.Equal(1, MenuDeScores.ScoresJoueur1.KillKamikaze);
        Assert.Equal(1, CarControl.KillJoueur2);
        Assert.True(Game.On("PopUpJ2TueParJ1"));
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(0f, -40f, "MarqueurArriereJ2")]
    [InlineData(-40f, -20f, "MarqueurGaucheJ2")]
    [InlineData(40f, -20f, "MarqueurDroiteJ2")]
    public void AShotFromBehindTheLeftOrTheRightLightsThatMarkerForItsTime(float x, float z, string marker)
    {
        // The shooter sits at offset (x, z) from the victim with yaw atan2(-x, -z) in degrees,
        // which faces the victim. For example, (0, -40) gives 0° and (-40, -20) gives about 63.4°.
        Match((2, -30f, -60f, 0f), (1, -30f + x, -60f + z, (float)(Math.Atan2(-x, -z) * 180 / Math.PI)));
        Tap(1, "A");
        Until(() => CarControl2.Life_Gestion < 100);
        string[] markers = { "MarqueurArriereJ2", "MarqueurGaucheJ2", "MarqueurDroiteJ2" };
        // Only the marker for the side the shot came from lights, and it is off again within 0.24
        // s.
        Assert.Equal(new[] { marker }, markers.Where(Game.On));
        Engine.Run(0.24f);
        Assert.DoesNotContain(markers, Game.On);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheWeaponPitchesWithinItsLimitsThePivotsAndCameraTurnToTheirTargetsAndTheReticleShows()
    {
        Match((2, -30f, -120f, 90f));
        Transform weapon = Game.Get("ArmeJ1").transform;
        // Vertical up for 0.2 s pitches the weapon to 6°. Down for 0.1 s takes it to 336, and 2 s
        // more leave it at the angles shown.
        Input.SetAxis("Vertical", 1f);
        Engine.Run(0.2f);
        Assert.Equal(6f, weapon.eulerAngles.x, 3);
        Input.SetAxis("Vertical", -1f);
        Engine.Run(0.1f);
        Assert.Equal(336f, weapon.eulerAngles.x, 3);
        Engine.Run(2f);
        Assert.Equal(new Vector3(359f, 180f, 180f), weapon.eulerAngles);

        // Player 2's weapon follows its car's yaw of 90 and points along +x. Player 2's right
        // stick held left for 1 s brings RegardJ2 round to +z.
        Assert.True(Vector3.Angle(Game.Get("ArmeJ2").transform.forward, Vector3.right) < 1f);
        Assert.True(Vector3.Angle(Game.Get("RegardJ1").transform.forward, Vector3.forward) < 1f);
        Input.SetAxis("HorizontalJoydroitej2", -1f);
        Engine.Run(1f);
        Assert.True(Vector3.Angle(Game.Get("RegardJ2").transform.forward, Vector3.forward) < 1f);
        Transform overview = Game.Get("CameraTargettage").transform;
        // The targeting camera stays more than 110 above ground, looking within 45° of the arena
        // centre.
        Assert.True(Vector3.Angle(overview.forward, Scenes.ArenaCentre.position - overview.position) < 45f);
        Assert.True(overview.position.y > Scenes.Ground + 110f);
        Assert.True(Game.On("Mire"));
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData("A", "BalleJ1")]
    [InlineData("X", "BombeJ1")]
    public void TheShieldTimeBlocksDamage(string button, string shot)
    {
        Match(Ahead);
        // With 0.5 s of shield, the bullet or bomb is gone within 1 s yet does no damage and
        // counts no hit.
        CarControl2.fDelayImu = 0.5f;
        Tap(1, button);
        Engine.Run(1f);
        Assert.False(Spawned(shot));
        Assert.Equal(100, CarControl2.Life_Gestion);
        Assert.Equal(0f, MenuDeScores.ScoresJoueur1.TirToucher);
    }

    [Theory]
    [InlineData("A", "BalleJ1")]
    [InlineData("X", "BombeJ1")]
    [InlineData("Y", "MineJ1")]
    public void AShooterNeverHurtsTheirOwnCar(string button, string shot)
    {
        Match((1, -150f, -120f, 0f));
        Transform car = Car(1).Root.transform;
        Tap(1, button);
        Vector3 last = car.position;
        // For 250 frames (5 s) the car is put onto the shot's latest position, so every shot
        // reaches its own car. No damage or death may result.
        for (int i = 0; i < 250; i++)
        {
            GameObject g = Clone(shot);
            if (g != null) last = g.transform.position;
            car.position = last;
            Engine.Frame();
        }
        Assert.Equal(100, CarControl.Life_Gestion);
        Assert.Equal(0, MenuDeScores.ScoresJoueur1.NbrMort);
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData("A", 5, true)]
    [InlineData("A", 6, false)]
    [InlineData("X", 20, true)]
    [InlineData("X", 21, false)]
    public void ABulletKillsUnderThreeLifeABombUnderOne(string button, int life, bool kill)
    {
        // Remaining life under the threshold kills: a bullet (3) on 5 leaves 2 and kills, but on 6
        // leaves 3 and does not. A bomb (20) on 20 leaves 0 and kills, but on 21 leaves 1 and does
        // not. A kill sets life to exactly -1.
        Match(Ahead);
        CarControl2.Life_Gestion = life;
        Tap(1, button);
        Until(() => CarControl2.Life_Gestion != life);
        Assert.Equal(kill ? 1 : 0, MenuDeScores.ScoresJoueur1.NbrKill);
        Assert.Equal(kill, CarControl2.Life_Gestion == -1);
    }

    [Theory]
    [InlineData("A", false, 1)]
    [InlineData("X", false, 2)]
    [InlineData("X", true, 3)]
    [InlineData("Y", false, 4)]
    public void TheKillPopUpTypeIsTheWeapons(string button, bool kamikaze, int type)
    {
        Match(button == "Y" ? Behind : Ahead);
        // With 1 life any hit kills. The pop-up type follows the weapon: bullet 1, bomb 2,
        // kamikaze big bomb 3, mine 4, recorded as player 1's single entry.
        CarControl2.Life_Gestion = 1;
        CarControl.bKami = kamikaze;
        CarControl.iNbBiggyBombes = 3;
        ScriptPopUp.TextJ1Affiche = true;
        Tap(1, button);
        Until(() => CarControl2.Life_Gestion < 1);
        Assert.Equal(1, ScriptPopUp.iCompteurJ1);
        Assert.Equal(type, ScriptPopUp.SaveJoueur1[0].Type);
        Assert.True(Game.On("PopUpJ2TueParJ1"));
    }

    [Fact]
    public void OneBombAPress()
    {
        Match();
        // Holding X for 1 s throws one bomb, from 3 down to 2. Only a release and a new press
        // throws the second.
        Button(1, "X", true);
        Engine.Run(1f);
        Assert.Equal(2, CarControl.iNbBombes);
        Button(1, "X", false);
        Engine.Frame();
        Button(1, "X", true);
        Engine.Frame();
        Assert.Equal(1, CarControl.iNbBombes);
        Assert.Equal(2f, MenuDeScores.ScoresJoueur1.Bombetiret);
    }
}
