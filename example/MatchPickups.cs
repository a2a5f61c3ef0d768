using UnityEngine;

public static partial class Scenes
{
    /// <summary>Scene 2's bonus boxes, crown-mode parts and AI vehicles (issue 6); empty so far.</summary>
    static void MatchPickups(MatchCar[] cars)
    {
    }
}
