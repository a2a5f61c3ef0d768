/*
 * Drives a loaded match frame by frame and checks what pickup boxes, the boost pad, dropped life
 * boxes, the crown and the scripted vehicles do to each player's statics and to what is drawn.
 * Helpers read a player's control-class statics by reflection through MatchTests.Controls and the
 * MenuDeScores records by field name. Touch puts a car onto an object and steps one frame so its
 * trigger fires. Each test loads a match, usually skips the countdown, sets pad triggers or
 * positions, advances time with Engine.Run or Engine.Frame, and then asserts on statics, renderers
 * and spawned clones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using XInputDotNetPure;
using Xunit;

public class PickupTests
{
    /// <summary>
    /// Controls is indexed from zero, so player 1 reads Controls[0]. GetValue(null) reads a static
    /// field, so the named field must be static on that player's control type; an unknown name
    /// makes GetField return null and the call throw.
    /// </summary>
    static T Static<T>(int player, string field) { return (T)MatchTests.Controls[player - 1].GetField(field).GetValue(null); }

    /// <summary>
    /// The field name is built by appending the number, so player 3 reads ScoresJoueur3. Score is a
    /// value type (the score tests fill a new array of them without constructing any), so this
    /// returns a copy: take it after the step being checked.
    /// </summary>
    static MenuDeScores.Score Stats(int player) { return (MenuDeScores.Score)typeof(MenuDeScores).GetField("ScoresJoueur" + player).GetValue(null); }

    static MatchCar Car(int player) { return MatchTests.Car(player); }

    /// <summary>
    /// Checks whether the object is drawn, not whether it is active. A taken box stays in the scene
    /// with its renderer off, which Game.On would not show.
    /// </summary>
    static bool Shown(string name) { return Game.Get(name).GetComponent<MeshRenderer>().enabled; }

    static string Text(string name) { return Game.Get(name).GetComponent<Text>().text; }

    static IEnumerable<string> ArrowsOn(int player)
    {
        // Iterating a Transform yields only its direct children. activeSelf counts a child
        // switched on even when FlechesJ parent itself is inactive.
        return Game.Get("FlechesJ" + player).transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name);
    }

    /// <summary>
    /// With no delay the crown box is out at once, where the crown-mode test has to wait about ten
    /// seconds for it (off at 9.9 s, on at 10.1 s).
    /// </summary>
    static void CrownBoxAtOnce() { Game.Get("ApparitionCouronne").GetComponent<PopAretardement>().LaunchTime = 0f; }

    static void Touch(int player, string name)
    {
        // The one frame lets the trigger see the overlap, so callers assert right after Touch. The
        // car then stays on the object until it is moved away.
        Car(player).Root.transform.position = Game.Get(name).transform.position;
        Engine.Frame();
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void EachBoxGivesItsBonusToThePlayerWhoDrivesIntoIt(int player)
    {
        MatchTests.LoadMatch(Mathf.Infinity, Mathf.Infinity, 1);
        // The crown box must already be out so it can be moved into the lane with the others.
        CrownBoxAtOnce();
        MatchTests.PastCountdown();
        string[] types = { "Life", "Arme", "Nitro", "Bombes", "Piece", "Kami", "Gatling", "RainingMoney", "Crown" };
        float lane = Car(player).Root.transform.position.x;
        for (int i = 0; i < types.Length; i++)
            Game.Get("Caisse" + types[i]).transform.position = new Vector3(lane, Scenes.Ground, -108f + 10f * i);
        // The exact type is matched so each player gets its own control component. Nitro fields
        // are instance fields, set through dynamic, while the other values are statics set by
        // reflection.
        dynamic control = Car(player).Root.GetComponents<Component>().First(c => c.GetType() == MatchTests.Controls[player - 1]);
        control.fQuantityNitro = 0f;
        control.fVitesseRegenNitro = 0f;
        // With nitro zeroed and no regeneration, the 15 asserted later can only come from the
        // Nitro box. Starting at one bomb keeps the Bombes box off its already-full path, which
        // the next-but-one test shows turns into coins instead.
        MatchTests.Controls[player - 1].GetField("iNbBombes").SetValue(null, 1);

        // 2.5 s with the second trigger fully down is enough for the car to cross all nine boxes.
        GamePad.SetTriggers(MatchTests.Pad(player), 0f, 1f);
        Engine.Run(2.5f);
        Assert.Equal(50, Static<int>(player, "Life_Gestion"));
        for (int q = 1; q <= 2; q++)
        {
            // Only the weapons of players 1 and 2 are checked. For players 3 and 4 this confirms
            // that the Arme box left the other players' ArmeBasse in place.
            Assert.Equal(q != player, Game.On("ArmeBasseJ" + q));
            Assert.Equal(q == player, Game.On("LanceRoquetteJ" + q));
        }
        Assert.Equal(15f, (float)control.fQuantityNitro);
        Assert.Equal(3, Static<int>(player, "iNbBombes"));
        Assert.True(Static<bool>(player, "bKami"));
        Assert.Equal(3, Static<int>(player, "iNbBiggyBombes"));
        // The Gatling box leaves fGatlingBonus at 0, the same value the weapon test sets by hand
        // to start the faster, fat shots.
        Assert.Equal(0f, Static<float>(player, "fGatlingBonus"));
        // The RainingMoney box spawns 150 Billet clones.
        Assert.Equal(150, Engine.Objects.Count(g => g.name == "Billet(Clone)"));
        Assert.True(Static<bool>(player, "bActiveCrown"));
        MenuDeScores.Score s = Stats(player);
        // One coin makes one point, the rate the score tests also use. Three boxes also add to
        // kamikazeRecolter, which reaches 2 here.
        Assert.Equal((1, 1, 1, 1f, 2), (s.CoeurRamasser, s.BombeRecolter, s.PieceRecolter, s.Scores, s.kamikazeRecolter));
        // Every box is hidden once taken, the crown box included.
        Assert.All(types, t => Assert.False(Shown("Caisse" + t)));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ATakenBoxRefusesASecondPickupUntilItComesBackAndGrowsBack()
    {
        MatchTests.LoadMatch();
        MatchTests.PastCountdown();
        Transform box = Game.Get("CaissePiece").transform;
        // Scale 2 on each axis is the box's resting size, which the regrowth returns to later.
        Assert.Equal(new Vector3(2f, 2f, 2f), box.localScale);
        // Taking the box counts the coin, hides it, stops its particles and shrinks it to zero.
        Touch(3, "CaissePiece");
        Assert.Equal(1, Stats(3).PieceRecolter);
        Assert.False(Shown("CaissePiece"));
        Assert.False(box.GetComponentInChildren<ParticleSystem>().enableEmission);
        Assert.Equal(Vector3.zero, box.localScale);
        // Player 3 is moved off the box; player 4 then arriving on the hidden box gets nothing.
        Car(3).Root.transform.position = new Vector3(30f, Scenes.Ground, -120f);
        Touch(4, "CaissePiece");
        Assert.Equal(0, Stats(4).PieceRecolter);

        // The box comes back 5 s after it was taken: it is still hidden at 4.9 s and drawn after
        // another 0.1 s.
        Engine.Run(4.9f);
        Assert.False(Shown("CaissePiece"));
        Engine.Run(0.1f);
        Assert.True(Shown("CaissePiece"));
        Assert.True(box.GetComponentInChildren<ParticleSystem>().enableEmission);
        // It reappears small (at most 0.5) and grows back to 2 within half a second.
        Assert.InRange(box.localScale.x, 0f, 0.5f);
        Engine.Run(0.5f);
        Assert.Equal(2f, box.localScale.x, 4);
        // Player 4 has stayed on the box since its refused touch. It leaves for a frame so the
        // next Touch counts as a new arrival.
        Car(4).Root.transform.position = new Vector3(90f, Scenes.Ground, -120f);
        Engine.Frame();
        Touch(4, "CaissePiece");
        Assert.Equal(1, Stats(4).PieceRecolter);
    }

    [Fact]
    public void BombesWhenAlreadyFullGiveThreeCoinsAndThreePoints()
    {
        MatchTests.LoadMatch();
        MatchTests.PastCountdown();
        Touch(3, "CaisseBombes");
        MenuDeScores.Score s = Stats(3);
        Assert.Equal((3, 3f, 1), (s.PieceRecolter, s.Scores, s.BombeRecolter));
        // Player 3 starts with three bombs (throwing a mine at match start leaves two in the
        // weapon tests). The box therefore pays three coins and three points and drops
        // GouttePieces, while BombeRecolter still counts the pickup.
        Assert.Equal(3, CarControlj3.iNbBombes);
        Assert.True(MatchTests.Spawned("GouttePieces"));
    }

    [Theory]
    [InlineData(1, 2)]
    [InlineData(2, 1)]
    [InlineData(3, 1)]
    [InlineData(4, 1)]
    public void BoostPadSpeedsACarUpForItsTime(int player, int other)
    {
        MatchTests.LoadMatch();
        MatchTests.PastCountdown();
        // The pad goes under the car at its start, so the boost begins as soon as the car moves.
        // Player 1 is compared with player 2 and every other player with player 1, so the
        // reference car is never the boosted one.
        Game.Get("PadBoost").transform.position = Car(player).Root.transform.position;
        GamePad.SetTriggers(MatchTests.Pad(player), 0f, 1f);
        GamePad.SetTriggers(MatchTests.Pad(other), 0f, 1f);
        Engine.Run(1.7f);
        // Both cars drive with the same input, so after 1.7 s the boosted car's forward speed is
        // 1.5 times the other's, checked to 3 decimals.
        Assert.Equal(1.5f * Car(other).Rigidbody.velocity.z, Car(player).Rigidbody.velocity.z, 3);
        Engine.Run(0.2f);
        // 0.2 s later the speeds match again: the boost ran out in between.
        Assert.Equal(Car(other).Rigidbody.velocity.z, Car(player).Rigidbody.velocity.z, 3);
    }

    [Fact]
    public void LifeBoxesDropEverySixSecondsInTheirArea()
    {
        MatchTests.LoadMatch();
        Func<GameObject[]> drops = () => Engine.Objects.Where(g => g.name == "CaisseVie(Clone)").ToArray();
        // No countdown skip here, so the drop times are counted from load. There is nothing at 5 s
        // and one box by 6.1 s.
        Engine.Run(5f);
        Assert.Empty(drops());
        Engine.Run(1.1f);
        GameObject life = drops().Single();
        Vector3 at = life.transform.position;
        // The dropped box lands inside the x range 57.8–263.2 and the z range 190.2–466.6, at
        // height 2629.
        Assert.True(at.x >= 57.8f && at.x <= 263.2f && at.z >= 190.2f && at.z <= 466.6f && at.y == 2629f);
        Assert.Equal("Life", life.GetComponent<CaisseLife>().TypeBonus);
        Engine.Run(6f);
        // Six seconds on, a second box has dropped and the first is still there.
        Assert.Equal(2, drops().Length);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void InCrownModeTheCrownBoxComesItsHolderEarnsPointsUnderTheCrownAndTheArrowsPointAtIt()
    {
        // The 100 passed here is the target shown in every crown counter ("/100").
        MatchTests.LoadMatch(Mathf.Infinity, 100f, 1);
        // The crown box appears between 9.9 s and 10.1 s after load.
        Engine.Run(9.9f);
        Assert.False(Game.On("CaisseCrown"));
        Engine.Run(0.2f);
        Assert.True(Game.On("CaisseCrown"));
        // 2.9 s with the second trigger down, 0.14 s on the first, then release: this brings
        // player 1's car onto the crown box from its start, as the crown flag confirms.
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        Engine.Run(2.9f);
        GamePad.SetTriggers(PlayerIndex.One, 1f, 0f);
        Engine.Run(0.14f);
        GamePad.SetTriggers(PlayerIndex.One, 0f, 0f);
        Assert.True(CarControl.bActiveCrown);
        Assert.False(Shown("CaisseCrown") || Shown("CouronneBonus"));

        // 2.1 s under the crown earns at least 10 crown points. The counter shows the same float
        // as text, and the other players show 0.
        Engine.Run(2.1f);
        float points = MenuDeScores.ScoresJoueur1.ScoresCrown;
        Assert.True(points >= 10f);
        Assert.Equal(new[] { points + "/100", "0/100", "0/100", "0/100" }, new[] { 1, 2, 3, 4 }.Select(p => Text("PointsCouronneJ" + p)));
        Assert.Equal(new[] { true, false, false, false }, new[] { 1, 2, 3, 4 }.Select(p => Game.On("CouronneJ" + p)));
        Assert.True(Game.On("PointJ1"));
        Transform holder = Car(1).Root.transform;
        // The holder gets no arrows. Each other player has exactly its blue arrow on, aimed within
        // half a degree of the holder's position.
        Assert.Empty(ArrowsOn(1));
        for (int p = 2; p <= 4; p++)
        {
            Assert.Equal(new[] { "FlecheBleueJ" + p }, ArrowsOn(p));
            Transform arrow = Game.Get("FlecheBleueJ" + p).transform;
            Assert.InRange(Vector3.Angle(arrow.forward, holder.position - arrow.position), 0f, 0.5f);
        }
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void InDeathMatchNoCrownBoxButACrownOverTheTopScorerWithASoundWhenTheLeadChanges()
    {
        MatchTests.LoadMatch();
        // Past the moment the crown-mode box appears, death match shows no crown box and an empty
        // crown counter.
        Engine.Run(10.1f);
        Assert.False(Game.On("CaisseCrown"));
        Assert.Equal("", Text("PointsCouronneJ1"));
        // The crown follows the top Scores value: giving player 3 alone 5 points crowns it within
        // one frame.
        MenuDeScores.ScoresJoueur3.Scores = 5;
        Engine.Frame();
        Assert.True(Game.On("CouronneJ3"));
        // Player 1 taking the lead with 6 moves the crown over.
        MenuDeScores.ScoresJoueur1.Scores = 6;
        Engine.Run(0.5f);
        Assert.Equal(new[] { true, false, false, false }, new[] { 1, 2, 3, 4 }.Select(p => Game.On("CouronneJ" + p)));
        // Each lead change so far leaves one sound clone, Son14 and then Son12 in that order.
        Assert.Equal(new[] { "Son14(Clone)", "Son12(Clone)" }, Engine.Objects.Where(g => g.name == "Son14(Clone)" || g.name == "Son12(Clone)").Select(g => g.name));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AKillPassesTheCrownOnAndADeathObjectDropsItForTheNextPicker()
    {
        MatchTests.LoadMatch(Mathf.Infinity, 100f, 1);
        CrownBoxAtOnce();
        MatchTests.PastCountdown();
        // Player 3 takes the crown, which CrownBoxAtOnce has already brought out.
        Touch(3, "CaisseCrown");
        Assert.True(CarControlj3.bActiveCrown);
        // What the weapons' kill code calls when player 2 kills player 3.
        Colli_Grenades.vStealCrown(2, 3);
        Engine.Frame();
        // The crown passes from the victim to the killer, and no other player holds it.
        Assert.Equal(new[] { false, true, false, false }, new[] { 1, 2, 3, 4 }.Select(p => Static<bool>(p, "bActiveCrown")));
        // The new holder wears the crown, and the robbed player's red arrow comes on.
        Assert.True(Game.On("CouronneJ2") && Game.On("FlecheRougeJ3") && !Game.On("CouronneJ3"));
        Assert.True(MatchTests.Spawned("Son9"));

        // Driving player 2 into Lave drops the crown: the crown box and CouronneBonus are drawn
        // again.
        Touch(2, "Lave");
        Assert.False(CarControl2.bActiveCrown);
        Assert.True(Shown("CaisseCrown") && Shown("CouronneBonus"));
        // Player 3 has stayed where it took the crown. Moving it away for a frame makes the next
        // Touch a fresh arrival on the box, wherever the box now is.
        Car(3).Root.transform.position = new Vector3(30f, Scenes.Ground, -120f);
        Engine.Frame();
        Assert.False(Game.On("CouronneJ2"));
        Touch(3, "CaisseCrown");
        Assert.True(CarControlj3.bActiveCrown);
        Assert.Empty(Engine.Errors);
    }

    static void Note(List<string> seen, string name)
    {
        // Appends a name only when it differs from the last one, so the list keeps the order of
        // target changes: A, A, B, A records A, B, A.
        if (seen.Count == 0 || seen[seen.Count - 1] != name) seen.Add(name);
    }

    [Fact]
    public void TrainAndAICarFollowTheirWaypointsPlayerOneDrivesOnTheTrainAndTheBombLocksOntoTheFirstTarget()
    {
        MatchTests.LoadMatch(Mathf.Infinity, Mathf.Infinity);
        MatchTests.PastCountdown();
        BombeIA bomb = Game.Get("BombeIA").GetComponent<BombeIA>();
        // Car 4 placed 10 to the bomb's right does not become its target.
        Car(4).Root.transform.position = bomb.transform.position + new Vector3(10f, 0f, 0f);
        Engine.Frame();
        Assert.Null(bomb.Target);
        Car(2).Root.transform.position = bomb.transform.position + new Vector3(-20f, 0f, 0f);
        Engine.Frame();
        // Car 2 arrived one frame before car 3, which is placed at the same distance on the other
        // side. The bomb keeps car 2's body and heads towards it at more than 15 along -x.
        Car(3).Root.transform.position = bomb.transform.position + new Vector3(20f, 0f, 0f);
        Engine.Run(0.5f);
        Assert.Equal(Car(2).Body.transform, bomb.Target);
        Assert.True(bomb.GetComponent<Rigidbody>().velocity.x < -15f);

        // Off the floor the car does not drive; on the train it does.
        IACar train = Game.Get("Locomotive").GetComponent<IACar>();
        Transform car = Car(1).Root.transform;
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        car.position = new Vector3(300f, Scenes.Ground, 0f);
        Engine.Run(0.2f);
        // Scaling by (1, 0, 1) drops the vertical speed, so falling off the floor does not count
        // as driving.
        Assert.True(Vector3.Scale(Car(1).Rigidbody.velocity, new Vector3(1f, 0f, 1f)).magnitude < 2f);
        car.position = train.transform.position;
        Engine.Run(0.2f);
        Assert.True(CarControl.Train);
        Assert.True(Car(1).Rigidbody.velocity.magnitude > 10f);
        GamePad.SetTriggers(PlayerIndex.One, 0f, 0f);

        CarControlia ai = Game.Get("VoitureIA").GetComponent<CarControlia>();
        Transform[] wagons = { train.transform, Game.Get("Wagon1").transform, Game.Get("Wagon2").transform };
        List<string> rails = new List<string>(), road = new List<string>();
        // At 0.02 s a frame (the weapon tests' 500 frames are 10 s), 1800 frames are 36 s of
        // driving.
        for (int i = 0; i < 1800; i++)
        {
            Engine.Frame();
            Note(rails, train.lookAtTarget.name);
            Note(road, ai.lookAtTarget.name);
            // A waypoint reached is never the target again: the car is never in its target's trigger.
            Assert.True(Vector3.Distance(ai.transform.position, ai.lookAtTarget.position) > 6f);
            // Each wagon stays 10 to 20 from the vehicle ahead of it on every frame.
            for (int w = 1; w < 3; w++) Assert.InRange(Vector3.Distance(wagons[w].position, wagons[w - 1].position), 10f, 20f);
        }
        // The targets wrap around: the train goes Rail3 to Rail0 and the AI car goes PassageIA3 to
        // PassageIA0, each starting from index 1 or 0 and passing through the loop more than once.
        Assert.Equal(new[] { "Rail1", "Rail2", "Rail3", "Rail0", "Rail1", "Rail2" }, rails);
        Assert.Equal(new[] { "PassageIA0", "PassageIA1", "PassageIA2", "PassageIA3", "PassageIA0", "PassageIA1", "PassageIA2" }, road);
        Assert.Empty(Engine.Errors);
    }
}
