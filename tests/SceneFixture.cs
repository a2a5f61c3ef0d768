using System.Globalization;
using UnityEngine;
using Xunit;

// The scripts share statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene afresh through the start's builders, as the start does.</summary>
public static class Game
{
    public static void Load(int level, int seed = 1)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Reset();
        Engine.Report = s => { };
        UnityEngine.Random.InitState(seed);
        Scenes.RegisterAll();
        Engine.LoadLevel(level);
    }

    public static GameObject Get(string name) { return Engine.Find(name); }

    public static bool On(string name)
    {
        GameObject g = Engine.Find(name);
        return g != null && g.activeInHierarchy;
    }
}
