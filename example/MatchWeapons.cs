// Scene 2's weapons: each car's gun, bomb and mine launchers with their shot, bomb and explosion
// templates, the pads' vibrations, the fire markers, and the aiming rigs.
using System;
using UnityEngine;

public static partial class Scenes
{
    // Each player's copy of the weapon scripts, and the tags of that player's shots and bombs, explosions and mine blasts.
    static readonly (Type gun, Type launcher, Type marker, string shot, string blast, string mine)[] WeaponScripts =
    {
        (typeof(TirJ1), typeof(Tir_GrenadeJ1), typeof(MarqueurTirEnemis), "Bullet", "Explo1", "Mine1"),
        (typeof(Tirj2), typeof(TirGrenadeJ2), typeof(MarqueurTirEnemis2), "BulletJ2", "Explo2", "Mine2"),
        (typeof(Tirj3), typeof(TirGrenadej3), typeof(MarqueurTirEnemis3), "Bulletj3", "Explo3", "Mine3"),
        (typeof(Tirj4), typeof(Tirgrenadej4), typeof(MarqueurTirEnemis4), "Bulletj4", "Explo4", "Mine4"),
    };

    /// <summary>The effect templates every weapon shares: impacts, kill effects, confetti, and each victim's pad vibrations.</summary>
    class WeaponEffects
    {
        public Transform Impact = Placeholder("Impact"), Kill = Placeholder("ExplosionMort"), Flash = Placeholder("FlammeTir"),
            Smoke = Placeholder("FumeeTir"), Blast = Placeholder("SonExplosion");
        public Transform[] Confetti = Array.ConvertAll(new[] { "Rouge", "Bleu", "Vert", "Jaune" }, c => Placeholder("Confetti" + c, 1f));
        /// <summary>Player N's pad at N - 1: a short shake for a hit, a long one for a death.</summary>
        public Transform[] Hit = new Transform[4], Death = new Transform[4];
    }

    /// <summary>Scene 2's guns, bombs, mines, explosions, fire markers and aiming rigs on the cars (issue 5).</summary>
    static void MatchWeapons(MatchCar[] cars)
    {
        WeaponEffects fx = new WeaponEffects();
        for (int p = 1; p <= 4; p++)
        {
            fx.Hit[p - 1] = Vibration("VibrationToucheJ" + p, p, 0.5f, 0.3f);
            fx.Death[p - 1] = Vibration("VibrationMortJ" + p, p, 1f, 1f);
        }
        foreach (MatchCar car in cars)
        {
            Gun(car, fx);
            Launchers(car, fx);
            Marker(car, cars);
        }
        AimingRigs(cars);
    }

    /// <summary>A vibration template: shakes player's pad at that strength for that long, then goes.</summary>
    static Transform Vibration(string name, int player, float strength, float time)
    {
        VibrationManette v = Make(name).AddComponent<VibrationManette>();
        v.NumJoueur = player;
        v.intensityVibra = strength;
        v.LaunchTime = time;
        return Engine.Prefab(v.gameObject).transform;
    }

    /// <summary>Sets field, field2, field3 and field4 of a script (one a victim, as the scripts name them) to the templates.</summary>
    static void ByVictim(object script, string field, Transform[] templates)
    {
        for (int v = 1; v <= 4; v++) script.GetType().GetField(field + (v == 1 ? "" : v.ToString())).SetValue(script, templates[v - 1]);
    }

    /// <summary>A shot's or bomb's confetti, hit shake (in its field hit) and death shake, one a victim.</summary>
    static void Victims(object script, string hit, WeaponEffects fx)
    {
        ByVictim(script, "createPrefabConfetti", fx.Confetti);
        ByVictim(script, hit, fx.Hit);
        ByVictim(script, "VibraDeath", fx.Death);
    }

    /// <summary>
    /// The gun: a pivot ahead of the car and the muzzle on it, which fires along its forward. The shots weigh 40 and the
    /// gun pushes them with 1.8 x fSpeed: 180 units/s; a shot that homes on a car's pickup is pushed with the script's
    /// own 300000 each frame from rest, 150 units/s, so neither jumps over a car (8 long) in one step.
    /// </summary>
    static void Gun(MatchCar car, WeaponEffects fx)
    {
        var kit = WeaponScripts[car.Player - 1];
        string j = "J" + car.Player;
        GameObject pivot = Make("Arme" + j, car.Root.transform);
        pivot.transform.localPosition = new Vector3(0f, 0.3f, 3f);
        GameObject muzzle = Make("Canon" + j, pivot.transform);
        muzzle.transform.localPosition = new Vector3(0f, 0f, 3f);
        muzzle.AddComponent<AudioSource>();
        dynamic gun = muzzle.AddComponent(kit.gun);
        gun.createprefab = Shot("Balle" + j, kit.shot, 1f, fx);
        gun.FatTir = Shot("GrosseBalle" + j, kit.shot, 1.6f, fx);
        gun.createprefab2 = fx.Flash;
        gun.createprefab3 = fx.Smoke;
        gun.createprefab4 = fx.Impact;
        gun.GoTo = muzzle;
        gun.fSpeed = 200000f;
    }

    /// <summary>A shot template: a solid box with the shooter's tag that flies straight, gone after 3 s if it hits nothing.</summary>
    static Transform Shot(string name, string tag, float size, WeaponEffects fx)
    {
        GameObject g = Make(name, null, tag);
        Rigidbody rb = g.AddComponent<Rigidbody>();
        rb.mass = 40f;
        rb.useGravity = false;
        Box(g, Vector3.zero, Vector3.one * size, false);
        Collision_Tirs_Gatling shot = g.AddComponent<Collision_Tirs_Gatling>();
        shot.OKLM = Make("Trace" + name, g.transform);
        shot.createPrefab = fx.Impact;
        shot.createPrefab2 = fx.Impact;
        shot.createPrefab3 = fx.Impact;
        shot.createPrefab4 = fx.Kill;
        Victims(shot, "VibraGat", fx);
        g.AddComponent<Destruction>().LaunchTime = 3f;
        return Engine.Prefab(g).transform;
    }

    /// <summary>
    /// The bomb launcher ahead of the car (X) and the mine launcher behind it (Y), each with its template, the big
    /// bomb, and the confetti they throw from over the car.
    /// </summary>
    static void Launchers(MatchCar car, WeaponEffects fx)
    {
        var kit = WeaponScripts[car.Player - 1];
        string j = "J" + car.Player;
        Transform blast = Explosion("Explosion" + j, kit.blast, fx), mineBlast = Explosion("ExplosionMine" + j, kit.mine, fx);
        Transform bomb = Bomb("Bombe" + j, kit.shot, 1f, 20, 3f, false, blast, fx);
        Transform big = Bomb("BombeMaxi" + j, kit.shot, 1f, 150, 3f, false, blast, fx);
        Transform mine = Bomb("Mine" + j, kit.shot, 10f, 20, 10f, true, mineBlast, fx);
        GameObject confetti = Make("Confetti" + j, car.Root.transform);
        confetti.transform.localPosition = new Vector3(0f, 3f, 0f);
        foreach (bool back in new[] { false, true })
        {
            GameObject g = Make((back ? "LanceMine" : "LanceBombe") + j, car.Root.transform);
            g.transform.localPosition = new Vector3(0f, 0.3f, back ? -6f : 6.5f);
            g.AddComponent<AudioSource>();
            dynamic launcher = g.AddComponent(kit.launcher);
            launcher.BombeArriere = back;
            launcher.createprefab = back ? mine : bomb;
            launcher.BombeMaxi = big;
            launcher.createprefab2 = fx.Flash;
            launcher.createprefab3 = fx.Smoke;
            launcher.ExploSionLoader = fx.Blast;
            launcher.rb = car.Root;
            launcher.GoTo = g;
            launcher.ConfettiStarter = confetti;
            launcher.Confetti = fx.Confetti[0];
            launcher.Confetti2 = fx.Confetti[1];
            launcher.Confetti3 = fx.Confetti[2];
            launcher.Confetti4 = fx.Confetti[3];
        }
    }

    /// <summary>
    /// A bomb or mine template: a solid box with the shooter's tag, that leaves explosion where it hits a car or where
    /// its life (fTimeLife / 0.05 frames) ends; a bomb's mesh flashes. A launcher's push gives the bomb 100 units/s
    /// (80 for players 2 to 4), the big bomb 80 (100 for players 3 and 4) and the mine, weighing 10, 4.
    /// </summary>
    static Transform Bomb(string name, string tag, float mass, int damage, float life, bool mine, Transform explosion, WeaponEffects fx)
    {
        GameObject g = Make(name, null, tag);
        g.AddComponent<Rigidbody>().mass = mass;
        Box(g, Vector3.zero, Vector3.one * 1.5f, false);
        Colli_Grenades bomb = g.AddComponent<Colli_Grenades>();
        bomb.Dommages_Grenades = damage;
        bomb.fTimeLife = life;
        bomb.CollMine = mine;
        bomb.createPrefab = fx.Impact;
        bomb.createPrefab2 = fx.Impact;
        bomb.createPrefab3 = explosion;
        bomb.createPrefab4 = fx.Kill;
        bomb.createPrefab5 = fx.Blast;
        bomb.createPrefab6 = fx.Smoke;
        Victims(bomb, "VibraEx", fx);
        if (!mine)
        {
            GameObject mesh = Make("Texture" + name, g.transform);
            mesh.AddComponent<MeshRenderer>();
            mesh.AddComponent<TextureBomb>();
        }
        return Engine.Prefab(g).transform;
    }

    /// <summary>An explosion template: a trigger with the shooter's blast or mine tag that grows from 4 to 10 units in 0.2 s, gone after 0.6 s.</summary>
    static Transform Explosion(string name, string tag, WeaponEffects fx)
    {
        GameObject g = Make(name, null, tag);
        g.transform.localScale = Vector3.one * 40f;
        Box(g, Vector3.zero, Vector3.one * 0.1f, true);
        ColliExplosion blast = g.AddComponent<ColliExplosion>();
        blast.createPrefab = fx.Kill;
        ByVictim(blast, "VibraDeath", fx.Death);
        ScaleUpForFXBombe grow = g.AddComponent<ScaleUpForFXBombe>();
        grow.Quickness = 1.1f;
        grow.fLimite = 99f;
        g.AddComponent<Destruction>().LaunchTime = 0.6f;
        return Engine.Prefab(g).transform;
    }

    /// <summary>The fire marker: a trigger the size of the body, with the player's three HUD markers (behind, left, right; off until lit) and the other three cars, ascending.</summary>
    static void Marker(MatchCar car, MatchCar[] cars)
    {
        string j = "J" + car.Player;
        GameObject g = Make("Marqueur" + j, car.Root.transform);
        Box(g, Vector3.zero, new Vector3(4f, 2f, 8f), true);
        dynamic marker = g.AddComponent(WeaponScripts[car.Player - 1].marker);
        marker.Feedbackc = HudMarker("MarqueurArriere" + j);
        marker.Feedbackg = HudMarker("MarqueurGauche" + j);
        marker.Feedbackd = HudMarker("MarqueurDroite" + j);
        Transform[] enemies = Array.ConvertAll(Array.FindAll(cars, c => c != car), c => c.Root.transform);
        marker.lookAtTarget = enemies[0];
        marker.lookAtTarget2 = enemies[1];
        marker.lookAtTarget3 = enemies[2];
    }

    static Transform HudMarker(string name)
    {
        GameObject g = Make(name);
        g.SetActive(false);
        return g.transform;
    }

    /// <summary>
    /// Player 1's gun pitches on the axis "Vertical"; player 2's turns to a sight 60 ahead. Players 1 and 2 look around
    /// (player 2 with the axis "HorizontalJoydroitej2"). The overview camera eases to its spot over the arena, and the
    /// reticle shows while player 1 does not aim at an enemy.
    /// </summary>
    static void AimingRigs(MatchCar[] cars)
    {
        Transform car1 = cars[0].Root.transform, car2 = cars[1].Root.transform;
        car1.Find("ArmeJ1").gameObject.AddComponent<TurnMyWeaponPleasej1>();
        GameObject turret = car2.Find("ArmeJ2").gameObject;
        turret.AddComponent<TurnMyWeaponPleasej2>();
        turret.AddComponent<LookAtTargetj2>().Position_Target = Spot("ViseeJ2", car2, new Vector3(0f, 0.3f, 60f));

        LookAround(car1, "J1", typeof(LookatAround));
        LookAround(car2, "J2", typeof(LookAtAroundj2));

        GameObject overview = Make("CameraTargettage");
        overview.transform.position = new Vector3(0f, Ground + 60f, -260f);
        overview.AddComponent<Camera>();
        CameraTargettage camera = overview.AddComponent<CameraTargettage>();
        camera.lookAtTarget = new[] { ArenaCentre };
        camera.Position_Cam = new[] { Spot("PositionCameraTargettage", null, new Vector3(0f, Ground + 120f, -180f)) };
        camera.rotationspeed = 1f;

        Make("Viseur").AddComponent<TargetCible>().Mire = Make("Mire");
    }

    /// <summary>A look-around pivot over the car and the three spots it can turn to: ahead, left and right.</summary>
    static void LookAround(Transform car, string j, Type script)
    {
        GameObject pivot = Make("Regard" + j, car);
        pivot.transform.localPosition = new Vector3(0f, 1f, 0f);
        dynamic look = pivot.AddComponent(script);
        look.rotationspeed = 5f;
        look.DestinationMiddle = Spot("RegardMilieu" + j, car, new Vector3(0f, 1f, 30f));
        look.DestinationGauche = Spot("RegardGauche" + j, car, new Vector3(-30f, 1f, 0f));
        look.Destinationdroite = Spot("RegardDroite" + j, car, new Vector3(30f, 1f, 0f));
    }

    static Transform Spot(string name, Transform parent, Vector3 at)
    {
        Transform t = Make(name, parent).transform;
        t.localPosition = at;
        return t;
    }
}
