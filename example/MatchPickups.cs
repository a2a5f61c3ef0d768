// Scene 2's pickups, game-of-crown parts and AI vehicles: the bonus boxes in the cars' lanes, the
// boost pad, the life drops, the crowns, crown points and arrows, and the train, the AI car and the
// homing bomb. A car driven straight on from its start meets the boxes of its own lane.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The x of player N's lane at index N - 1: the line the car drives along from its start.</summary>
    static readonly float[] Lanes = { -90f, -30f, 30f, 90f };

    /// <summary>The train's waypoints, east of the arena, where there is no floor: the train is the only ground there.</summary>
    static readonly Vector3[] Rails =
    {
        new Vector3(320f, Ground, 150f), new Vector3(440f, Ground, 150f), new Vector3(440f, Ground, -150f), new Vector3(320f, Ground, -150f),
    };

    /// <summary>The AI car's waypoints, west of the arena, on its road.</summary>
    static readonly Vector3[] Road =
    {
        new Vector3(-240f, Ground, 150f), new Vector3(-360f, Ground, 150f), new Vector3(-360f, Ground, -150f), new Vector3(-240f, Ground, -150f),
    };

    /// <summary>Scene 2's bonus boxes, crown-mode parts and AI vehicles (issue 6).</summary>
    static void MatchPickups(MatchCar[] cars)
    {
        // The weapons that the Arme box swaps on players 1 and 2: the basic gun on, the rocket launcher off.
        GameObject[] guns = new GameObject[2], rockets = new GameObject[2];
        for (int p = 1; p <= 2; p++)
        {
            guns[p - 1] = Make("ArmeBasseJ" + p, cars[p - 1].Root.transform);
            rockets[p - 1] = Make("LanceRoquetteJ" + p, cars[p - 1].Root.transform);
            rockets[p - 1].SetActive(false);
        }
        Transform sonBonus = Placeholder("SonBonus"), sonPiece = Placeholder("SonPiece");
        Transform life = Placeholder("GoutteVie"), bombs = Placeholder("GoutteBombes"), gold = Placeholder("GouttePieces");
        Transform kami = Placeholder("GoutteKami"), crownShower = Placeholder("GoutteCouronne"), money = Placeholder("Billet", 3f);
        money.gameObject.AddComponent<Stormofmoney>();

        CaisseLife Crate(string name, string type, Vector3 at)
        {
            GameObject g = Make(name);
            Box(g, at, new Vector3(3f, 3f, 3f), true);
            g.AddComponent<MeshRenderer>();
            CaisseLife box = g.AddComponent<CaisseLife>();
            box.TypeBonus = type;
            box.VitesseScale = 20f;
            box.scaleMax = 2f;
            box.TempRepopBonus = 5f;
            box.ArmeBassej1 = guns[0];
            box.LanceRoquettej1 = rockets[0];
            box.ArmeBassej2 = guns[1];
            box.LanceRoquettej2 = rockets[1];
            box.SonBonus = sonBonus;
            box.SonPiece = sonPiece;
            box.Showerlife = life;
            box.ShowerBombe = bombs;
            box.ShowerGold = gold;
            box.ShowerKami = kami;
            box.ShowerMoney = money;
            box.ShowerCrown = crownShower;
            return box;
        }

        // Lane 1 holds the crown, before the lava; lanes 2 to 4 three boxes each (or two and the boost pad),
        // from z 0 on: past where the cars get in their first two seconds of driving.
        string[,] lanes =
        {
            { null, null, null },
            { "Life", "Arme", null },
            { "Nitro", "Bombes", "Piece" },
            { "Kami", "Gatling", "RainingMoney" },
        };
        for (int lane = 0; lane < 4; lane++)
            for (int k = 0; k < 3; k++)
                if (lanes[lane, k] != null)
                {
                    CaisseLife box = Crate("Caisse" + lanes[lane, k], lanes[lane, k], new Vector3(Lanes[lane], Ground, 60f * k));
                    if (box.TypeBonus == "Piece") Make("EtincellesPiece", box.transform).AddComponent<ParticleSystem>();
                }
        Box(Make("PadBoost"), new Vector3(Lanes[1], Ground, 120f), new Vector3(10f, 4f, 6f), true).gameObject.AddComponent<BonusBoost>();
        CaisseLife drop = Crate("CaisseVie", "Life", Vector3.zero);
        Engine.Prefab(drop.gameObject);
        Make("LargageVie").AddComponent<BonusLife>().Life = drop.transform;

        // The game of crown: the crown box shows LaunchTime after the load (crown mode only).
        CaisseLife crown = Crate("CaisseCrown", "Crown", new Vector3(Lanes[0], Ground, 0f));
        GameObject mesh = Make("CouronneBonus", crown.transform);
        mesh.transform.localPosition = new Vector3(0f, 2f, 0f);
        crown.Couronne = mesh.AddComponent<MeshRenderer>().transform;
        crown.gameObject.SetActive(false);
        PopAretardement pop = Make("ApparitionCouronne").AddComponent<PopAretardement>();
        pop.ObjectToRepop = crown.gameObject;
        pop.LaunchTime = 10f;
        GameObject sign = Make("PanneauCouronne");
        sign.transform.position = new Vector3(Lanes[0], Ground + 15f, -60f);
        sign.AddComponent<LookAtTheBonusAtTheBegining>().Target = crown.transform;

        // The crown over the leader or holder, each player's crown points, the arrows to the holder.
        GameObject[] over = new GameObject[4];
        string[] colours = { "Bleue", "Rouge", "Rose", "Verte" };
        for (int p = 1; p <= 4; p++)
        {
            Transform car = cars[p - 1].Root.transform;
            over[p - 1] = Make("CouronneJ" + p, car);
            over[p - 1].transform.localPosition = new Vector3(0f, 5f, 0f);
            GameObject points = Make("PointsCouronneJ" + p);
            points.AddComponent<Text>();
            points.AddComponent<PointCrown>().NumJoueur = p;

            GameObject quiver = Make("FlechesJ" + p, car);
            quiver.transform.localPosition = new Vector3(0f, 4f, 0f);
            FollowArrow arrows = quiver.AddComponent<FollowArrow>();
            arrows.iWhoIam = p;
            arrows.J1 = cars[0].Root;
            arrows.J2 = cars[1].Root;
            arrows.J3 = cars[2].Root;
            arrows.J4 = cars[3].Root;
            GameObject[] child = new GameObject[4];
            for (int c = 0; c < 4; c++) child[c] = Make("Fleche" + colours[c] + "J" + p, quiver.transform);
            arrows.MychildBlue = child[0];
            arrows.MychildRed = child[1];
            arrows.MychildPink = child[2];
            arrows.MychildGreen = child[3];
        }
        PositionCouronne crowns = Make("PositionCouronne").AddComponent<PositionCouronne>();
        crowns.j1 = over[0];
        crowns.j2 = over[1];
        crowns.j3 = over[2];
        crowns.j4 = over[3];

        // The train: a locomotive on the "Parcour1" waypoints, two wagons each following the one ahead.
        Transform[] rails = Waypoints("Rail", "Parcour1", Rails);
        IACar train = Vehicle("Locomotive", new Vector3(320f, Ground, 100f)).AddComponent<IACar>();
        train.Point = rails;
        train.NomTag = "Parcour1";
        train.moveSpeed = 1250f;
        train.rotationspeed = 3f;
        Transform ahead = train.transform;
        for (int w = 1; w <= 2; w++)
        {
            IACar wagon = Vehicle("Wagon" + w, new Vector3(320f, Ground, 100f - 15f * w)).AddComponent<IACar>();
            wagon.ModeWagon = true;
            wagon.lookAtTarget = ahead;
            wagon.Point = new Transform[0];
            wagon.moveSpeed = 1250f;
            wagon.rotationspeed = 3f;
            ahead = wagon.transform;
        }

        // The AI car, on the "ParcourIA" waypoints.
        GameObject ai = Make("VoitureIA");
        Box(ai, new Vector3(-240f, Ground, -60f), new Vector3(4f, 2f, 8f), false);
        ai.AddComponent<Rigidbody>();
        ai.AddComponent<MeshRenderer>();
        CarControlia driver = ai.AddComponent<CarControlia>();
        driver.Point = Waypoints("PassageIA", "ParcourIA", Road);
        driver.NomTag = "ParcourIA";
        driver.moveSpeed = 1500f;
        driver.rotationspeed = 3f;

        // The homing bomb between lanes 2 and 3, north: its trigger is its range, a solid body rests it on the floor.
        GameObject bomb = Make("BombeIA");
        Box(bomb, new Vector3(0f, Ground, 150f), new Vector3(60f, 6f, 40f), true);
        Box(Make("CorpsBombeIA", bomb.transform), Vector3.zero, new Vector3(2f, 2f, 2f), false);
        bomb.AddComponent<Rigidbody>();
        bomb.AddComponent<MeshRenderer>();
        BombeIA homing = bomb.AddComponent<BombeIA>();
        homing.TargetPosition = Make("CentreBombeIA", bomb.transform).transform;
        homing.moveSpeed = 1000f;
        homing.NomTag = "Car1";
        homing.NomTag2 = "Car";
        homing.NomTag3 = "Carj3";
    }

    /// <summary>A waypoint trigger with that tag at each point, named name0, name1, ...</summary>
    static Transform[] Waypoints(string name, string tag, Vector3[] at)
    {
        Transform[] points = new Transform[at.Length];
        for (int i = 0; i < at.Length; i++)
            points[i] = Box(Make(name + i, null, tag), at[i], new Vector3(12f, 6f, 12f), true).transform;
        return points;
    }

    /// <summary>
    /// A car of the train facing +z, heavy and kept up by its rails, with the solid roof tagged "Train" that player 1's car
    /// stands on and counts as ground.
    /// </summary>
    static GameObject Vehicle(string name, Vector3 at)
    {
        GameObject g = Make(name);
        g.transform.position = at;
        Rigidbody rb = g.AddComponent<Rigidbody>();
        rb.mass = 100000f;
        rb.useGravity = false;
        g.AddComponent<MeshRenderer>();
        Box(Make("Toit" + name, g.transform, "Train"), Vector3.zero, new Vector3(10f, 4f, 12f), false);
        return g;
    }
}
