// The scene builders: they stand in for the scene files, which are not in the repository. Each
// builds in code the objects that its scene's scripts need, with the fields that they use wired.
// Art and sound are blank placeholders.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>Registers every scene that is built so far with the engine stand-in.</summary>
    public static void RegisterAll()
    {
        Engine.RegisterScene(0, Intro);
        Engine.RegisterScene(1, Menu);
        Engine.RegisterScene(2, Match);
        Engine.RegisterScene(3, Scores);
    }

    /// <summary>A new scene object, under parent when one is given.</summary>
    public static GameObject Make(string name, Transform parent = null, string tag = null)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent, false);
        if (tag != null) g.tag = tag;
        return g;
    }

    /// <summary>A sound or effect placeholder, kept outside the frame loop: its clones go away after life seconds.</summary>
    public static Transform Placeholder(string name, float life = 2f)
    {
        GameObject g = Make(name);
        g.AddComponent<AudioSource>();
        g.AddComponent<Destruction>().LaunchTime = life;
        return Engine.Prefab(g).transform;
    }

    /// <summary>Scene 0: the studio's logos, the team, the title, over the intro video.</summary>
    public static void Intro()
    {
        GameObject manager = Make("Intro");
        GestionIntro intro = manager.AddComponent<GestionIntro>();
        intro.LogoCrea = Make("LogoCrea");
        intro.Bg = Make("Bg");
        intro.LogoTeam = Make("LogoTeam");
        intro.Team = Make("Team");
        intro.Present = Make("Present");
        intro.Ghorobo = Make("Ghorobo");
        intro.SuperGorkhila = Make("SuperGorkhila");
        intro.SonIntro = Placeholder("SonIntro", 3f);

        MeshRenderer video = intro.Bg.AddComponent<MeshRenderer>();
        video.material.mainTexture = new MovieTexture { name = "IntroVideo" };
        intro.Bg.AddComponent<ExampleClass>();

        Make("FirstScreen").AddComponent<ScriptFirtsScreen>().TempsDefilement = 16f;
    }
}
