using UnityEngine;

public static partial class Scenes
{
    /// <summary>Scene 2's guns, bombs, mines, explosions and fire markers on the cars (issue 5); empty so far.</summary>
    static void MatchWeapons(MatchCar[] cars)
    {
    }
}
