/*
 * Drives the match scene through the engine harness. LoadMatch sets the static settings the menu
 * would hand over, clears leftover static car state and loads level 2; each test then sets pad
 * triggers, sticks and buttons, steps frames or seconds, and reads car rigidbodies, HUD sprites
 * and texts, score records and requested levels. The helpers map player numbers 1 to 4 in the same
 * order onto pad indices, Scenes.Cars and the four control classes, so Pad(p), Car(p) and
 * Controls[p - 1] all name the same car. Static fields outlive a test, so the tests other than the
 * capped knock-back one start through LoadMatch.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using XInputDotNetPure;
using Xunit;

public class MatchTests
{
    /// <summary>Loads the match with the settings the menu hands over.</summary>
    internal static void LoadMatch(float timeLimit = 60f, float goal = 5f, int mode = 0)
    {
        // Time limit and goal are static, so each load overwrites what the previous test or a menu
        // run left.
        GestionDeLaGame.TimerMax = timeLimit;
        GestionDeLaGame.KillAFair = goal;
        GestionMenu.iModeDeJeu = mode;
        // A knock-back asked for in a previous test's last frame would throw a car at the start.
        foreach (Type control in Controls) control.GetField("bHavetoFly").SetValue(null, false);
        // A boost still running from a previous test would speed a car up.
        foreach (Type control in Controls) control.GetField("BoostActif").SetValue(null, false);
        Game.Load(2);
    }

    /// <summary>
    /// The countdown shows Go at about 3 seconds, so 3.1 leaves every car free to drive.
    /// </summary>
    internal static void PastCountdown() { Engine.Run(3.1f); }

    /// <summary>
    /// Player 1 maps to PlayerIndex.One, whose underlying value is 0, hence the minus one.
    /// </summary>
    internal static PlayerIndex Pad(int player) { return (PlayerIndex)(player - 1); }

    internal static MatchCar Car(int player) { return Scenes.Cars[player - 1]; }

    /// <summary>
    /// Reads the name of the sprite on the named object's Image, which is how the countdown,
    /// banners and weapon icons are compared.
    /// </summary>
    static string Sprite(string name) { return Game.Get(name).GetComponent<Image>().sprite.name; }

    /// <summary>
    /// Instantiated copies carry their prefab's name plus "(Clone)", so this tells whether a prefab
    /// was spawned at any time.
    /// </summary>
    internal static bool Spawned(string name) { return Engine.Objects.Any(g => g.name == name + "(Clone)"); }

    /// <summary>
    /// The order must match Scenes.Cars and the player numbers: index 0 is player 1.
    /// </summary>
    internal static readonly Type[] Controls = { typeof(CarControl), typeof(CarControl2), typeof(CarControlj3), typeof(CarControlj4) };

    [Fact]
    public void CountdownThenClockThenTimeOutEndsTheMatchAndAsksForTheScores()
    {
        LoadMatch();
        // Throttle held from the first frame: the car must still stand still until Go.
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        Engine.Frame();
        Assert.True(Spawned("Son7"));
        Assert.Equal("Decompte3", Sprite("Decompte"));
        Engine.Run(1f);
        Assert.Equal("Decompte2", Sprite("Decompte"));
        Engine.Run(1f);
        Assert.Equal("Decompte1", Sprite("Decompte"));
        Assert.Equal(Vector3.zero, Car(1).Rigidbody.velocity);
        Engine.Run(1.1f);
        Assert.Equal("DecompteGo", Sprite("Decompte"));
        // With TimerMax 60, the clock reads 0:59 at Go, so the clock starts counting only once the
        // countdown ends.
        Assert.Equal("0:59", Game.Get("Chrono").GetComponent<Text>().text);
        Assert.True(Car(1).Rigidbody.velocity.z > 0f);
        Engine.Run(1f);
        Assert.Equal("DecompteVide", Sprite("Decompte"));
        Assert.Equal("0:58", Game.Get("Chrono").GetComponent<Text>().text);
        // After 2 + 1.1 + 1 + 58.3 seconds the clock shows 0:0, yet the end banner stays Vide for
        // one more 0.1 second step.
        Engine.Run(58.3f);
        Assert.Equal("0:0", Game.Get("Chrono").GetComponent<Text>().text);
        Assert.Equal("Vide", Sprite("BanniereFin"));
        Assert.False(Spawned("Son6") || GestionDeLaGame.bPasbouger);
        Engine.Run(0.1f);
        Assert.Equal("FinDePartie", Sprite("BanniereFin"));
        Assert.True(Spawned("Son6"));
        Assert.True(GestionDeLaGame.bPasbouger);
        // The scores level is asked for between 2.9 and 3.1 seconds after the end banner appears;
        // Distinct().Single() allows repeated requests as long as they all name level 3.
        Engine.Run(2.9f);
        Assert.Empty(Engine.LevelRequests);
        Engine.Run(0.2f);
        Assert.Equal(3, Engine.LevelRequests.Distinct().Single());
        Assert.Equal(3, Engine.LoadedLevel);
        Assert.Empty(Engine.Errors);
    }

    [Theory]
    [InlineData(0, 5, 0f, true)]
    [InlineData(0, 4, 100f, false)]
    [InlineData(1, 0, 10f, true)]
    [InlineData(1, 100, 0f, false)]
    public void TheGoalOfTheModeEndsTheMatch(int mode, int kills, float crownPoints, bool ends)
    {
        // No time limit; mode 0 plays to 5 kills, mode 1 to 10 crown points.
        LoadMatch(Mathf.Infinity, mode == 0 ? 5f : 10f, mode);
        PastCountdown();
        // Rows show that each mode counts only its own score: 4 kills with 100 crown points does
        // not end mode 0, and 100 kills with 0 points does not end mode 1.
        MenuDeScores.ScoresJoueur3.NbrKill = kills;
        MenuDeScores.ScoresJoueur3.ScoresCrown = crownPoints;
        Engine.Frame();
        Assert.Equal(ends, GestionDeLaGame.bPasbouger);
        // 3.1 seconds cover the delay between the match ending and the request for scores level 3.
        Engine.Run(3.1f);
        Assert.Equal(ends, Engine.LevelRequests.Contains(3));
    }

    [Fact]
    public void InfinityForTimeAndGoalNeverEndsTheMatch()
    {
        LoadMatch(Mathf.Infinity, Mathf.Infinity);
        PastCountdown();
        // 1000 kills against an infinite goal, over two minutes against an infinite limit: neither
        // ends the match.
        MenuDeScores.ScoresJoueur1.NbrKill = 1000;
        Engine.Run(120f);
        Assert.False(GestionDeLaGame.bPasbouger);
        Assert.Empty(Engine.LevelRequests);
        // An infinite time limit leaves the clock text empty.
        Assert.Equal("", Game.Get("Chrono").GetComponent<Text>().text);
    }

    [Fact]
    public void CountdownLocksEveryPad()
    {
        LoadMatch();
        for (int p = 1; p <= 4; p++)
        {
            // Every pad holds full throttle and B from the start, so any leak of input through the
            // countdown would show as speed, an afterburner or a jump sound.
            GamePad.SetTriggers(Pad(p), 0f, 1f);
            GamePad.SetButton(Pad(p), "B", true);
        }
        Engine.Run(2.9f);
        Assert.All(Scenes.Cars, c => Assert.Equal(Vector3.zero, c.Rigidbody.velocity));
        Assert.All(Scenes.Cars, c => Assert.False(c.Root.transform.Find("EchappementJ" + c.Player + "/Afterburner").gameObject.activeSelf));
        Assert.All(Scenes.Cars, c => Assert.Equal(0, c.Root.transform.Find("SonJumpJ" + c.Player).GetComponent<AudioSource>().playCount));
        // At 3.1 seconds the held B and throttle act at once: each car moves forward and up.
        Engine.Run(0.2f);
        Assert.All(Scenes.Cars, c => Assert.True(c.Rigidbody.velocity.z > 0f && c.Rigidbody.velocity.y > 0f));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void EachPadDrivesItsOwnCar(int player)
    {
        LoadMatch();
        PastCountdown();
        MatchCar car = Car(player);
        Transform root = car.Root.transform;
        Rigidbody rb = car.Rigidbody;
        string j = "J" + player;
        Func<string, bool> on = child => root.Find(child).gameObject.activeSelf;
        // The front left wheel's collider carries the steer angle the script sets.
        Func<float> steer = () => root.Find("Roue" + j + "AvG").GetComponent<WheelCollider>().steerAngle;

        // An idle pad drops no tyre marks.
        Engine.Run(0.2f);
        Assert.DoesNotContain(Engine.Objects, g => g.name.StartsWith("Trace"));
        GamePad.SetTriggers(Pad(player), 0f, 1f);
        Engine.Run(2f);
        // Two seconds of full throttle settle between 50 and about 51.7 along +z.
        Assert.InRange(rb.velocity.z, 1500f / 30f, 1550f / 30f);
        Assert.True(on("Echappement" + j + "/Afterburner") && on("Echappement" + j + "/Afterburner2"));
        Assert.True(root.Find("Antenne" + j).GetComponent<Animator>().GetBool("Baccel"));
        // An accel mark is left at the car's own x, ahead of the -120 start line by more than 10.
        Assert.Contains(Engine.Objects, g => g.name == "TraceAccel(Clone)" && g.transform.position.x == root.position.x && g.transform.position.z > -110f);
        Assert.DoesNotContain(Engine.Objects, g => g.name == "TracePneu(Clone)");
        Assert.InRange(Vector3.Distance(car.Camera.transform.position, root.position), 20f, 40f);
        // The other three cars, their pads idle, stay on the z -120 start line.
        Assert.All(Scenes.Cars.Where(c => c != car), c => Assert.Equal(-120f, c.Root.transform.position.z));

        GamePad.SetStick(Pad(player), 1f, 0f);
        Engine.Frame();
        // Full right stick gives 28 degrees on the wheel when moving forward.
        Assert.Equal(28f, steer());
        GamePad.SetButton(Pad(player), "RightShoulder", true);
        Engine.Frame();
        // Holding RightShoulder swaps the plain afterburner for the nitro one.
        Assert.True(on("Echappement" + j + "/AfterburnerNitro") && !on("Echappement" + j + "/Afterburner"));
        Engine.Run(0.2f);
        Assert.Contains(Engine.Objects, g => g.name == "TracePneu(Clone)");
        GamePad.SetButton(Pad(player), "RightShoulder", false);

        // The wheels turn the car now: its speed is the velocity's length, the velocity stays along the car.
        float speed = rb.velocity.magnitude;
        GamePad.SetTriggers(Pad(player), 0f, 0f);
        Engine.Frame();
        // Letting go of both triggers takes 2 percent off the speed in one frame: 50 becomes 49.
        Assert.Equal(speed * 0.98f, rb.velocity.magnitude, 3);
        GamePad.SetTriggers(Pad(player), 1f, 0f);
        Engine.Frame();
        // The left trigger alone then takes a further 28 percent in one frame, so 50 becomes 50 x
        // 0.98 x 0.72 = 35.28.
        Assert.Equal(speed * 0.98f * 0.72f, rb.velocity.magnitude, 3);
        Engine.Run(1f);
        // Held for a second, the left trigger drives the car backward at more than 40.
        Assert.True(Vector3.Dot(rb.velocity, root.forward) < -40f);
        GamePad.SetTriggers(Pad(player), 0f, 0f);
        Engine.Frame();
        // Stick still full right, the car now moving backward, and both triggers released: the
        // wheel reads -37.
        Assert.Equal(-37f, steer());
        GamePad.SetTriggers(Pad(player), 1f, 1f);
        Engine.Frame();
        // Both triggers together turn on the first and last trail objects of this car.
        Assert.True(on("Trainee" + j + "_1") && on("Trainee" + j + "_4"));

        GamePad.SetButton(Pad(player), "B", true);
        Engine.Frame();
        // One frame of B gives an upward velocity between 15.5 and 16, and the jump sound plays
        // once.
        Assert.InRange(rb.velocity.y, 15.5f, 16f);
        Assert.Equal(1, root.Find("SonJump" + j).GetComponent<AudioSource>().playCount);
        float yaw = root.eulerAngles.y;
        Engine.Run(0.5f);
        Assert.False((bool)Controls[player - 1].GetField("bOnterrain").GetValue(null));
        // In the air the wheels, still steered, no longer turn the car: the script's 1 rad/s does.
        Assert.Equal(1f, rb.angularVelocity.y);
        // Half a second at 1 rad/s is about 28.6 degrees; adding 360 before the modulo keeps a yaw
        // that wraps past 0 in range.
        Assert.InRange((root.eulerAngles.y - yaw + 360f) % 360f, 20f, 30f);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AJumpAndThreeBombThrowsComeBackDownToTheGroundAndTheCarDrivesOn()
    {
        LoadMatch();
        PastCountdown();
        Transform car = Car(1).Root.transform;
        // Tap is defined in WeaponTests; here it makes car 1 jump with B.
        WeaponTests.Tap(1, "B");
        Engine.Run(1.1f);
        Assert.False(CarControl.bOnterrain);
        // 1.1 seconds after the jump the car is still airborne, more than 5 above the ground; 3
        // seconds later it is back on the ground to two decimals.
        Assert.True(car.position.y > Scenes.Ground + 5f);
        Engine.Run(3f);
        Assert.True(CarControl.bOnterrain);
        Assert.Equal(Scenes.Ground, car.position.y, 2);

        for (int i = 0; i < 3; i++)
        {
            // Three X taps, 0.1 seconds apart, use up the three bombs, and the throws lift the car
            // off the ground.
            WeaponTests.Tap(1, "X");
            Engine.Run(0.1f);
        }
        Assert.Equal(0, CarControl.iNbBombes);
        Assert.False(CarControl.bOnterrain);
        Engine.Run(4f);
        Assert.True(CarControl.bOnterrain);
        Assert.Equal(Scenes.Ground, car.position.y, 2);
        // Its own bombs leave the thrower's life at 100.
        Assert.Equal(100, CarControl.Life_Gestion);
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        Engine.Run(1f);
        Assert.True(Car(1).Rigidbody.velocity.z > 40f);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void OnTheGroundTheStickTurnsTheCarOntoAnotherLanesBox()
    {
        LoadMatch();
        PastCountdown();
        Transform car = Car(1).Root.transform;
        Rigidbody rb = Car(1).Rigidbody;
        Action<float, float> steer = (x, seconds) => { GamePad.SetStick(PlayerIndex.One, x, 0f); Engine.Run(seconds); };
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        Engine.Run(1f);
        // Full right stick for 0.3 seconds at speed swings the yaw to between 60 and 120 degrees.
        steer(1f, 0.3f);
        Assert.InRange(car.eulerAngles.y, 60f, 120f);
        float yaw = car.eulerAngles.y;
        steer(0f, 0.8f);
        // Centering the stick holds the yaw to three decimals and lays the velocity exactly along
        // the car: the dot of the two unit vectors is 1.
        Assert.Equal(yaw, car.eulerAngles.y, 3);
        Assert.Equal(1f, Vector3.Dot(rb.velocity.normalized, car.forward), 3);
        // Turning back left then driving straight for 1.5 seconds carries the car sideways into
        // the x -30 lane.
        steer(-1f, 0.3f);
        steer(0f, 1.5f);
        // Lane 2's Life box, at x -30, z 0: it sets the life to 50.
        Assert.InRange(car.position.x, -36f, -24f);
        Assert.Equal(50, CarControl.Life_Gestion);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void HandbrakeLeavesTheVelocityToThePhysics()
    {
        LoadMatch();
        PastCountdown();
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        Engine.Run(1f);
        // The speed the script keeps after a second of full throttle, compared below.
        float speed = CarControl.fRecuperationVitesse;
        GamePad.SetTriggers(PlayerIndex.One, 1f, 1f);
        GamePad.SetStick(PlayerIndex.One, 1f, 0f);
        Engine.Run(0.5f);
        // The wheels turn the car, and the script no longer lays the velocity along it: the car slides on its old line.
        Assert.InRange(Car(1).Root.transform.eulerAngles.y, 20f, 90f);
        Assert.True(Car(1).Rigidbody.velocity.normalized.z > 0.99f);
        // Half a second of handbrake drops that kept speed below a fifth of its value.
        Assert.True(CarControl.fRecuperationVitesse < speed * 0.2f);
    }

    [Fact]
    public void WallsBounceTheCarAndADeathObjectKillsItUntilItComesBack()
    {
        LoadMatch();
        PastCountdown();
        Transform car = Car(1).Root.transform;
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        Engine.Run(1f);
        // Near the +z end of lane 1 with full right stick; at most ten frames are stepped until
        // the script flags a bounce.
        car.position = new Vector3(-90f, Scenes.Ground, 468f);
        GamePad.SetStick(PlayerIndex.One, 1f, 0f);
        for (int i = 0; i < 10 && !CarControl.bRebond; i++) Engine.Frame();
        float yaw = car.eulerAngles.y;
        Engine.Frame();
        // The bounce's 35 degrees, and the wheels' turn in that frame.
        Assert.InRange(car.eulerAngles.y - yaw, 35f, 50f);
        // After the bounce the velocity points against the car's forward at more than 60.
        Assert.True(Vector3.Dot(Car(1).Rigidbody.velocity, car.forward) < -60f);
        GamePad.SetStick(PlayerIndex.One, 0f, 0f);
        GamePad.SetTriggers(PlayerIndex.One, 1f, 0f);
        Engine.Run(1f);
        car.eulerAngles = Vector3.zero;
        // Turned back to face +z and set near the -z end with the triggers released; after 0.1
        // seconds the car moves along +z at more than 30.
        car.position = new Vector3(-90f, Scenes.Ground, -193f);
        GamePad.SetTriggers(PlayerIndex.One, 0f, 0f);
        Engine.Run(0.1f);
        Assert.True(Car(1).Rigidbody.velocity.z > 30f);

        // Bombs emptied here so that their refill on respawn shows below.
        CarControl.iNbBombes = 0;
        // Lane 1 at z 40 kills the car within 0.04 seconds: life -1, one death and one suicide
        // counted, the suicide pop-up and confetti.
        car.position = new Vector3(-90f, Scenes.Ground, 40f);
        Engine.Run(0.04f);
        Assert.Equal(-1, CarControl.Life_Gestion);
        Assert.Equal(1, MenuDeScores.ScoresJoueur1.NbrMort);
        Assert.Equal(1, CarControl.DeadSuicide);
        Assert.True(Game.On("PopUpJ1Suicide"));
        Assert.True(Spawned("Confetti"));
        // Still one death after 4.9 seconds, so the dead car is not counted again while it waits;
        // at 5 seconds it respawns.
        Engine.Run(4.9f);
        Assert.Equal(1, MenuDeScores.ScoresJoueur1.NbrMort);
        Assert.False(Game.On("BoubouJ1"));
        Engine.Run(0.1f);
        Assert.InRange(Vector3.Distance(new Vector3(-90f, Scenes.Ground, -120f), car.position), 0f, 4f);
        // The respawned car sits within 4 of (-90, ground, -120) with a yaw of 36.87 degrees, full
        // life and three bombs.
        Assert.Equal(36.87f, car.eulerAngles.y, 1);
        Assert.Equal(100, CarControl.Life_Gestion);
        Assert.Equal(3, CarControl.iNbBombes);
        Assert.True(Game.On("BoubouJ1"));
        // BoubouJ1 comes on at respawn and is off again 3.1 seconds later.
        Engine.Run(3.1f);
        Assert.False(Game.On("BoubouJ1"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LeavingTheHeightBandKillsAndADeadCarDoesNotDrive()
    {
        LoadMatch();
        PastCountdown();
        // Car 2 placed at height 3300 is outside the allowed band and dies within 0.04 seconds.
        Car(2).Root.transform.position = new Vector3(-30f, 3300f, -120f);
        Engine.Run(0.04f);
        Assert.Equal(-1, CarControl2.Life_Gestion);
        GamePad.SetTriggers(PlayerIndex.Two, 0f, 1f);
        GamePad.SetButton(PlayerIndex.Two, "B", true);
        Engine.Run(4.9f);
        // Throttle and B held while dead: scaling by (1, 0, 1) drops the vertical part, so the car
        // may fall but never moves across the ground.
        Assert.Equal(Vector3.zero, Vector3.Scale(Car(2).Rigidbody.velocity, new Vector3(1f, 0f, 1f)));
        // At 5.1 seconds car 2 has respawned with full life and drives on the input still held.
        Engine.Run(0.2f);
        Assert.Equal(100, CarControl2.Life_Gestion);
        Assert.True(Car(2).Rigidbody.velocity.magnitude > 0f);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void ACarKilledAtFullSpeedComesBackStandingStill(int player)
    {
        LoadMatch();
        PastCountdown();
        GamePad.SetTriggers(Pad(player), 0f, 1f);
        Engine.Run(1.5f);
        GamePad.SetTriggers(Pad(player), 0f, 0f);
        // Moving the car 700 up kills it while its velocity is still about 50 along +z.
        Car(player).Root.transform.position += new Vector3(0f, 700f, 0f);
        Engine.Run(5.2f);
        Assert.Equal(100, (int)Controls[player - 1].GetField("Life_Gestion").GetValue(null));
        // At respawn that speed is not restored: the horizontal velocity is zero.
        Assert.Equal(Vector3.zero, Vector3.Scale(Car(player).Rigidbody.velocity, new Vector3(1f, 0f, 1f)));
    }

    [Fact]
    public void KnockBackThrowsOnlyTheSlowerCarAndNotTwiceWithinItsCooldown()
    {
        LoadMatch();
        PastCountdown();
        Transform fast = Car(1).Root.transform, slow = Car(2).Root.transform;
        GamePad.SetTriggers(PlayerIndex.One, 0f, 1f);
        Engine.Run(1f);
        Action meet = () =>
        {
            // Car 2 is stopped and placed 11 ahead of the moving car 1, so car 1 is the faster one
            // when they meet.
            Car(2).Rigidbody.velocity = Vector3.zero;
            slow.position = fast.position + new Vector3(0f, 0f, 11f);
            Engine.Run(0.1f);
        };
        meet();
        // Only the slower car is thrown, upward at 14 to 16; the faster car stays on the ground
        // with no upward velocity.
        Assert.InRange(Car(2).Rigidbody.velocity.y, 14f, 16f);
        Assert.True(slow.position.y > Scenes.Ground);
        Assert.Equal(Scenes.Ground, fast.position.y);
        Assert.Equal(0f, Car(1).Rigidbody.velocity.y);
        // A second meeting right after the first throws nothing.
        meet();
        Assert.Equal(0f, Car(2).Rigidbody.velocity.y);
        // The cooldown: 60 of CarControl2's steps.
        Engine.Run(1.1f);
        meet();
        Assert.InRange(Car(2).Rigidbody.velocity.y, 14f, 16f);
    }

    /// <summary>A hitter on nitro and boost, at 120 toward -z, throws the other car as hard as 80 would: 80 x 300000 / 2000 a step.</summary>
    [Theory]
    [InlineData(2, 1)]
    [InlineData(1, 2)]
    [InlineData(4, 3)]
    [InlineData(3, 4)]
    public void KnockBackTowardMinusZIsCappedToo(int hitter, int victim)
    {
        WeaponTests.Match((hitter, 200f, 400f, 180f));
        Transform fast = Car(hitter).Root.transform;
        GamePad.SetTriggers(Pad(hitter), 0f, 1f);
        Engine.Run(1f);
        Controls[hitter - 1].GetField("BoostActif").SetValue(null, true);
        GamePad.SetButton(Pad(hitter), "RightShoulder", true);
        Engine.Run(0.3f);
        // Nitro and boost together hold the hitter at 120 along -z.
        Assert.Equal(-120f, Car(hitter).Rigidbody.velocity.z, 1);
        // The victim is placed 11 away toward -z, in the hitter's path.
        Car(victim).Root.transform.position = fast.position + new Vector3(0f, 0f, -11f);
        float hardest = 0f;
        for (int i = 0; i < 5; i++)
        {
            Engine.Frame();
            // Math.Min keeps the most negative z velocity seen over five frames, starting from 0.
            hardest = Math.Min(hardest, Car(victim).Rigidbody.velocity.z);
        }
        Assert.Equal(-240f, hardest, 1);
    }

    [Theory]
    [InlineData(70, "FumeeBlanche")]
    [InlineData(45, "FumeeNoire")]
    [InlineData(30, "FumeeRouge")]
    public void SmokeShowsTheDamage(int life, string smoke)
    {
        LoadMatch();
        PastCountdown();
        // Player 3's life alone decides which smoke prefab is spawned: 70 white, 45 black, 30 red.
        CarControlj3.Life_Gestion = life;
        Engine.Run(0.1f);
        // Distinct() lets several clones spawn, but all must be the same kind of smoke.
        Assert.Equal(new[] { smoke + "(Clone)" }, Engine.Objects.Where(g => g.name.StartsWith("Fumee")).Select(g => g.name).Distinct());
    }

    [Theory]
    [InlineData(13, 100, 1f, 1f, 0f)]
    [InlineData(7, 100, 1f, 0f, 1f)]
    [InlineData(1, 100, 1f, 0f, 0f)]
    [InlineData(0, 100, 1f, 1f, 1f)]
    [InlineData(13, -1, 0.02f, 0.1f, 0.2f)]
    public void BodyTintShowsHitsAndDeath(int rank, int life, float r, float g, float b)
    {
        LoadMatch();
        PastCountdown();
        // The grenade delay is zeroed before the frame in which the tint is read.
        Tir_GrenadeJ1.fActualDelay = 0f;
        // Each row sets a feedback rank and a life; rank 13 shows (1, 1, 0), 7 shows (1, 0, 1), 1
        // shows red, 0 shows white, and a life of -1 shows the dark death tint whatever the rank.
        FeedbackWhite.RankFeedback = rank;
        CarControl.Life_Gestion = life;
        Engine.Frame();
        Assert.Equal(new Color(r, g, b), Car(1).Body.GetComponent<Renderer>().material.color);
    }

    [Fact]
    public void HudShowsScoresLeadersWeaponsStatisticsAndQueuedPopUps()
    {
        LoadMatch();
        PastCountdown();
        MenuDeScores.ScoresJoueur2.Scores = 20;
        MenuDeScores.ScoresJoueur3.PieceRecolter = 4;
        MenuDeScores.ScoresJoueur1.TirEffectuer = 20;
        MenuDeScores.ScoresJoueur1.TirToucher = 7;
        CarControl.iNbBombes = 2;
        CarControl2.iNbBiggyBombes = 1;
        CarControlj3.fGatlingBonus = 0f;
        // Only pad 4 drives, so only player 4 covers distance.
        GamePad.SetTriggers(PlayerIndex.Four, 0f, 1f);
        Engine.Run(1f);
        Assert.Equal("20", Game.Get("ScoreJ2").GetComponent<Text>().text);
        Assert.Equal("4", Game.Get("PiecesJ3").GetComponent<Text>().text);
        // Player 2's score of 20 and player 3's 4 pieces each lead with no tie, so exactly those
        // two leader icons are active.
        Assert.Equal(new[] { "IconeScoreJ2", "IconePieceJ3" }, Engine.Objects.Where(g => g.name.StartsWith("Icone") && g.activeSelf).Select(g => g.name));
        // Two bombs fill the first two slots and leave the third empty.
        Assert.Equal(new[] { "IconeCharge", "IconeCharge", "IconeVide" }, new[] { 1, 2, 3 }.Select(n => Sprite("BombeJ1_" + n)));
        Assert.Equal("IconeVide", Sprite("GrosseBombeJ1"));
        Assert.Equal("IconeCharge", Sprite("GrosseBombeJ2"));
        Assert.Equal("IconeCharge", Sprite("GatlingJ3"));
        Assert.Equal("IconeVide", Sprite("GatlingJ4"));
        // Precision is hits over shots as a percentage: 7 / 20 x 100 = 35.
        Assert.Equal(35f, MenuDeScores.ScoresJoueur1.pressision);
        Assert.InRange(MenuDeScores.ScoresJoueur4.DistanceParcourue, 0.04f, 0.05f);
        Assert.Equal(0f, MenuDeScores.ScoresJoueur2.DistanceParcourue);

        // Lane 1 at z 40 kills car 1 by suicide, showing its pop-up on player 1's side.
        Car(1).Root.transform.position = new Vector3(-90f, Scenes.Ground, 40f);
        Engine.Frame();
        Assert.True(Game.On("PopUpJ1Suicide"));
        // The first pop-up of this kill shows at once; the second, for player 1's side, waits
        // behind the suicide pop-up.
        ScriptPopUp.PopUpKill(1, 2, 1);
        Assert.True(Game.On("PopUpJ2TueParJ1"));
        Assert.False(Game.On("PopUpJ1TueJ2"));
        Engine.Run(4.9f);
        Assert.True(Game.On("PopUpJ1Suicide"));
        // Five seconds after they came on, both shown pop-ups go off and the queued one for player
        // 1 comes on.
        Engine.Run(0.2f);
        Assert.False(Game.On("PopUpJ1Suicide") || Game.On("PopUpJ2TueParJ1"));
        Assert.True(Game.On("PopUpJ1TueJ2"));
        // Queued in turn while that shows, a death and a suicide come on player 1's side, in that order.
        ScriptPopUp.PopUpKill(3, 1, 1);
        ScriptPopUp.PopUpKill(0, 1, 5);
        // Each queued pop-up shows for about five seconds before the next one on that side.
        Engine.Run(5.1f);
        Assert.True(Game.On("PopUpJ1TueParJ3"));
        Assert.False(Game.On("PopUpJ1Suicide"));
        Engine.Run(5.1f);
        Assert.True(Game.On("PopUpJ1Suicide"));

        // The "a" key ends the match early with a request for scores level 3.
        Input.SendKey("a");
        Engine.Frame();
        Assert.Equal(new[] { 3 }, Engine.LevelRequests);
        Assert.Empty(Engine.Errors);
    }
}
