// Scene 2, the match: the arena, the four players' cars with their cameras, the match managers and
// the HUD. The weapons (MatchWeapons.cs) and the pickups, crown mode and AI vehicles
// (MatchPickups.cs) are added to what this builds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>One player's car in the match, with the parts that the weapons and pickups hang on.</summary>
public class MatchCar
{
    public int Player;
    /// <summary>The car's scripts (CarControl, CarControl2, CarControlj3 or CarControlj4 and the rest) and its Rigidbody.</summary>
    public GameObject Root;
    public Rigidbody Rigidbody;
    /// <summary>The body: a solid box tagged Car1, Car, Carj3 or Carj4, with the renderer the hits tint.</summary>
    public GameObject Body;
    /// <summary>The pickup trigger, tagged BonusJoueurN.</summary>
    public GameObject Pickup;
    public GameObject Camera;
}

public static partial class Scenes
{
    /// <summary>The cars of the match built last: player N at index N - 1.</summary>
    public static MatchCar[] Cars;
    /// <summary>The arena's centre, which the cars face when they come back.</summary>
    public static Transform ArenaCentre;
    /// <summary>The height of a car standing on the floor, inside the live band y 2610..3200: its body's bottom is at Ground - 1.</summary>
    public const float Ground = 2630f;
    /// <summary>Player N's body tag at index N - 1.</summary>
    public static readonly string[] CarTags = { "Car1", "Car", "Carj3", "Carj4" };

    // Each player's car carries that player's copy of each script.
    static readonly (Type control, Type flames, Type trails, Type antenna, Type tint, Type tyres, Type turn, Type tracker, Type rig)[] CarScripts =
    {
        (typeof(CarControl), typeof(AfterBurnerScript), typeof(TrailScript), typeof(AnimationAntenne), typeof(FeedbackWhite),
            typeof(PneuScript), typeof(ReorientationRespawnJ1), typeof(CameraTracker), typeof(Position_Target)),
        (typeof(CarControl2), typeof(AfterBurnerScriptJ2), typeof(TrailScriptJ2), typeof(AnimationAntenneJ2), typeof(FeedBackWhitej2),
            typeof(PneuJ2), typeof(ReorientationRespawnJ2), typeof(CameraTrackerj2), typeof(PositionTargetj2)),
        (typeof(CarControlj3), typeof(AfterBurnerScriptj3), typeof(TrailScriptJ3), typeof(AnimationAntenneJ3), typeof(FeedBackWhitej3),
            typeof(Pneuj3), typeof(ReorientationRespawnJ3), typeof(CameraTrackerj3), typeof(PositionTargetj3)),
        (typeof(CarControlj4), typeof(AfterBurnerScriptj4), typeof(TrailScriptJ4), typeof(AnimationAntenneJ4), typeof(FeedBackWhitej4),
            typeof(PneuJ4), typeof(ReorientationRespawnJ4), typeof(CameraTrackerj4), typeof(PositionTargetj4)),
    };

    static readonly Sprite IconOn = new Sprite { name = "IconeCharge" }, IconOff = new Sprite { name = "IconeVide" };

    /// <summary>Scene 2: the match, on the settings GestionMenu leaves in GestionDeLaGame.KillAFair, TimerMax and GestionMenu.iModeDeJeu.</summary>
    public static void Match()
    {
        Arena();
        Cars = new MatchCar[4];
        for (int p = 1; p <= 4; p++) Cars[p - 1] = Car(p, new Vector3(60f * p - 150f, Ground, -120f));
        MatchManagers();
        MatchHud();
        MatchWeapons(Cars);
        MatchPickups(Cars);
    }

    /// <summary>
    /// The solid floor the cars stand on (top at Ground - 1, under a car's body) and the solid walls around it, both
    /// reaching north and east over BonusLife's drop area; a lava pool level with the floor in player 1's lane; the AI
    /// car's road west of the walls.
    /// </summary>
    static void Arena()
    {
        Box(Make("Sol", null, "Terrain"), new Vector3(37.5f, Ground - 6f, 137.5f), new Vector3(475f, 10f, 675f), false);
        Box(Make("MurNord", null, "Terrain"), new Vector3(40f, Ground, 480f), new Vector3(490f, 40f, 10f), false);
        Box(Make("MurSud", null, "Terrain"), new Vector3(40f, Ground, -205f), new Vector3(490f, 40f, 10f), false);
        Box(Make("MurEst", null, "Terrain"), new Vector3(280f, Ground, 137.5f), new Vector3(10f, 40f, 695f), false);
        Box(Make("MurOuest", null, "Terrain"), new Vector3(-205f, Ground, 137.5f), new Vector3(10f, 40f, 695f), false);
        Box(Make("Route", null, "Terrain"), new Vector3(-300f, Ground - 6f, 0f), new Vector3(160f, 10f, 360f), false);
        Box(Make("Lave", null, "Death"), new Vector3(-90f, Ground - 1.5f, 40f), new Vector3(20f, 1f, 20f), false);
        ArenaCentre = Make("CentreArene").transform;
        ArenaCentre.position = new Vector3(0f, Ground, 0f);
    }

    /// <summary>Places g (in its parent's space) and gives it a box collider of that size.</summary>
    static BoxCollider Box(GameObject g, Vector3 at, Vector3 size, bool trigger)
    {
        g.transform.localPosition = at;
        BoxCollider box = g.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>Player's car at start, facing +z (the camera rig keeps its start offset, turned by the car's yaw), with its camera.</summary>
    static MatchCar Car(int player, Vector3 start)
    {
        var kit = CarScripts[player - 1];
        string j = "J" + player;
        GameObject root = Make("Voiture" + j);
        root.transform.position = start;
        Rigidbody rb = root.AddComponent<Rigidbody>();
        rb.mass = 2000f; // a jump (1600000) gives 16 units/s upwards, a knock-back up to 240 sideways for one step

        GameObject body = Make("Carrosserie" + j, root.transform, CarTags[player - 1]);
        Box(body, Vector3.zero, new Vector3(4f, 2f, 8f), false);
        body.AddComponent<MeshRenderer>();
        body.AddComponent(kit.tint);
        GameObject pickup = Make("Bonus" + j, root.transform, "BonusJoueur" + player);
        Box(pickup, Vector3.zero, new Vector3(6f, 4f, 10f), true);
        // The bumpers: the body's front and back ends, clear of the floor, so that a wall sets the scripts' bounce and
        // what hits an end meets the body too.
        Box(Make("Face" + j, root.transform, "j" + player + "face"), new Vector3(0f, 0.25f, 3.75f), new Vector3(4f, 1.5f, 0.5f), false);
        Box(Make("Back" + j, root.transform, "j" + player + "back"), new Vector3(0f, 0.25f, -3.75f), new Vector3(4f, 1.5f, 0.5f), false);
        root.AddComponent<Rebond>();

        dynamic control = root.AddComponent(kit.control);
        FieldInfo axles = kit.control.GetField(player == 1 ? "axleInfos" : "axleInfos" + player);
        IList list = (IList)Activator.CreateInstance(axles.FieldType);
        list.Add(Axle(axles.FieldType.GetGenericArguments()[0], root.transform, j + "Av", 3f, true));
        list.Add(Axle(axles.FieldType.GetGenericArguments()[0], root.transform, j + "Ar", -3f, false));
        axles.SetValue(control, list);
        control.maxMotorTorque = 400f;
        control.maxSteeringAngle = 25f;
        control.fvitesseBase = 40f;
        control.fvitesseNitro = 80f;
        control.maxspeed = 1500f;
        control.maxspeedNitro = 2400f;
        control.Life_Joueur_Editor = 100;
        control.ValeurBonusVitesse = 1.5f;
        control.fQuantityNitro = 50f;
        control.fQuantityMaxNitro = 100f;
        control.fDegressionNitro = 1f;
        control.fVitesseRegenNitro = 0.1f;
        control.FeedbackSmokered = Placeholder("FumeeRouge");
        control.FeedbackSmokeBlack = Placeholder("FumeeNoire");
        control.FeedbackSmokeWhite = Placeholder("FumeeBlanche");
        control.SonJump = Sound("SonJump" + j, root.transform);
        control.SonFrien = Sound("SonFrein" + j, root.transform);
        control.SonVitesse = Sound("SonVitesse" + j, root.transform);
        control.Boubou = Make("Boubou" + j, root.transform);
        control.TargetRespawn = ArenaCentre;
        ((dynamic)root.AddComponent(kit.turn)).TargetReorientation = ArenaCentre;

        GameObject exhaust = Make("Echappement" + j, root.transform);
        foreach (string flame in new[] { "Afterburner", "Afterburner2", "AfterburnerNitro", "Afterburner2Nitro" })
            Make(flame, exhaust.transform).SetActive(false);
        exhaust.AddComponent(kit.flames);
        GameObject[] trail = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            trail[i] = Make("Trainee" + j + "_" + (i + 1), root.transform);
            trail[i].AddComponent<TrailRenderer>();
            trail[i].SetActive(false);
        }
        dynamic trails = root.AddComponent(kit.trails);
        trails.trail1 = trail[0];
        trails.trail2 = trail[1];
        trails.trail3 = trail[2];
        trails.trail4 = trail[3];
        GameObject antenna = Make("Antenne" + j, root.transform);
        antenna.AddComponent<Animator>();
        antenna.AddComponent(kit.antenna);
        dynamic tyres = Make("Pneus" + j, root.transform).AddComponent(kit.tyres);
        tyres.createprefab = Placeholder("TraceAccel");
        tyres.createprefab2 = Placeholder("TracePneu");

        // The shadow follows the car on the ground's plane.
        GameObject shadow = Make("Ombre" + j);
        shadow.AddComponent<FollowMeBitch>().Tofollow = root;
        shadow.AddComponent<LockOnthePlane>();

        GameObject rig = Make("Position_Target" + j);
        rig.transform.position = start + new Vector3(0f, 8f, -20f);
        Transform view = Make("Position_Cam" + j, rig.transform).transform;
        view.localPosition = new Vector3(0f, 4f, 0f);
        dynamic follow = rig.AddComponent(kit.rig);
        follow.Position_Car = root.transform;
        follow.fVitesseNitro = 1f;
        follow.fVitesseNormal = 1f;
        follow.fVitesseRecule = 1f;
        GameObject camera = Make("Camera" + j);
        camera.transform.position = view.position;
        camera.AddComponent<Camera>();
        dynamic tracker = camera.AddComponent(kit.tracker);
        tracker.lookAtTarget = root.transform;
        tracker.Position_Cam = view;
        camera.AddComponent<EnableCameraDepthInForward>();

        return new MatchCar { Player = player, Root = root, Rigidbody = rb, Body = body, Pickup = pickup, Camera = camera };
    }

    /// <summary>An axle of the given AxleInfo type: two wheel colliders, each with its visual wheel as first child.</summary>
    static object Axle(Type type, Transform car, string name, float z, bool front)
    {
        dynamic axle = Activator.CreateInstance(type);
        axle.leftWheel = Wheel(car, name + "G", new Vector3(-2f, -1f, z));
        axle.rightWheel = Wheel(car, name + "D", new Vector3(2f, -1f, z));
        axle.steering = front;
        axle.motor = !front;
        return axle;
    }

    static WheelCollider Wheel(Transform car, string name, Vector3 at)
    {
        GameObject g = Make("Roue" + name, car);
        g.transform.localPosition = at;
        Make("Jante" + name, g.transform);
        return g.AddComponent<WheelCollider>();
    }

    /// <summary>A child with an AudioSource, for a script that plays and stops it.</summary>
    static GameObject Sound(string name, Transform parent)
    {
        GameObject g = Make(name, parent);
        g.AddComponent<AudioSource>();
        return g;
    }

    /// <summary>The clock and round (GestionDeLaGame), the countdown, the end banner, the statistics, the announcer's sounds, the confetti cannons.</summary>
    static void MatchManagers()
    {
        GameObject clock = Make("Chrono");
        clock.AddComponent<Text>();
        GestionDeLaGame game = clock.AddComponent<GestionDeLaGame>();
        game.TempDattenteFinDePartie = 3f;
        game.TimerEntreCrown = 2f;
        game.PointJ1 = Make("PointJ1");
        game.PointJ2 = Make("PointJ2");
        game.PointJ3 = Make("PointJ3");
        game.PointJ4 = Make("PointJ4");

        GameObject countdown = Make("Decompte");
        countdown.AddComponent<Image>();
        string[] counts = { "Decompte3", "Decompte2", "Decompte1", "DecompteGo", "DecompteVide" };
        countdown.AddComponent<TextUI>().ImageTimer = Array.ConvertAll(counts, n => new Sprite { name = n });
        GameObject banner = Make("BanniereFin");
        banner.AddComponent<Image>();
        ImageUI end = banner.AddComponent<ImageUI>();
        end.NouvelleImage = new Sprite { name = "FinDePartie" };
        end.ImageVide = new Sprite { name = "Vide" };

        Make("Statistiques").AddComponent<MenuDeScores>();
        Transform[] sounds = new Transform[17];
        for (int i = 0; i < sounds.Length; i++) sounds[i] = Placeholder("Son" + i);
        Make("Annonceur").AddComponent<ENVOISLESONMONGROS>().Sounds = sounds;
        foreach (float x in new[] { -100f, 100f })
        {
            GameObject cannon = Make(x < 0f ? "CanonConfettiG" : "CanonConfettiD");
            cannon.transform.position = new Vector3(x, Ground + 20f, 200f);
            cannon.AddComponent<TIRTONCONFETTIGROSFDP>().Confetti = Placeholder("Confetti", 1f);
        }
    }

    /// <summary>Each player's score and coin texts and weapon icons, the leaders' icons, the kill and death pop-ups.</summary>
    static void MatchHud()
    {
        HudScorsPiece leaders = Make("Leaders").AddComponent<HudScorsPiece>();
        for (int p = 1; p <= 4; p++)
        {
            string j = "J" + p;
            typeof(HudScorsPiece).GetField("Score" + p).SetValue(leaders, Make("IconeScore" + j));
            typeof(HudScorsPiece).GetField("Piece" + p).SetValue(leaders, Make("IconePiece" + j));
            HudText("Score" + j, p, false);
            HudText("Pieces" + j, p, true);
            for (int n = 1; n <= 3; n++) Slot("Bombe" + j + "_" + n, p).NumBombe = n;
            Slot("GrosseBombe" + j, p).GBombe = true;
            Slot("Gatling" + j, p).Up = true;
        }
        ScriptPopUp popUps = Make("PopUps").AddComponent<ScriptPopUp>();
        popUps.TabPopUpKilleur = PopUps(1, false);
        popUps.TabPopUpDead = PopUps(1, true);
        popUps.TabPopUpKilleurj2 = PopUps(2, false);
        popUps.TabPopUpDeadj2 = PopUps(2, true);
        popUps.TabPopUpKilleurj3 = PopUps(3, false);
        popUps.TabPopUpDeadj3 = PopUps(3, true);
        popUps.TabPopUpKilleurj4 = PopUps(4, false);
        popUps.TabPopUpDeadj4 = PopUps(4, true);
    }

    static void HudText(string name, int player, bool coins)
    {
        GameObject g = Make(name);
        g.AddComponent<Text>();
        ScriptsHUDScors score = g.AddComponent<ScriptsHUDScors>();
        score.NumJoueur = player;
        score.Piece = coins;
    }

    static HUDJoueur Slot(string name, int player)
    {
        GameObject g = Make(name);
        g.AddComponent<Image>();
        HUDJoueur slot = g.AddComponent<HUDJoueur>();
        slot.NumJoueur = player;
        slot.ImageBasse = IconOn;
        slot.ImageVide = IconOff;
        return slot;
    }

    /// <summary>Player's kill pop-ups (one a victim) or death pop-ups (one a killer, then the suicide), the other players ascending, each off until shown.</summary>
    static GameObject[] PopUps(int player, bool dead)
    {
        List<GameObject> list = new List<GameObject>();
        for (int k = 1; k <= 4; k++)
            if (k != player) list.Add(PopUp("PopUpJ" + player + (dead ? "TueParJ" : "TueJ") + k, player));
        if (dead) list.Add(PopUp("PopUpJ" + player + "Suicide", player));
        return list.ToArray();
    }

    static GameObject PopUp(string name, int player)
    {
        GameObject g = Make(name);
        g.AddComponent<DestructionTextKill>().NumJoueur = player;
        g.SetActive(false);
        return g;
    }
}
