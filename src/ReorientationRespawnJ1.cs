using UnityEngine;

public class ReorientationRespawnJ1 : MonoBehaviour
{
    //Rotation sur l'AxeY du joueur 1
    public Transform TargetReorientation;
    /// <summary>
    /// Static, so one flag is shared by every instance of this class; whoever sets it triggers the
    /// turn on all of them in their next Update.
    /// </summary>
    public static bool bReplacer = false;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (bReplacer == true)
        {
            // Cleared before turning so the reorientation happens once per request, not every
            // frame.
            bReplacer = false;
            // LookAt turns the whole transform, so a target at a different height also pitches the
            // player.
            transform.LookAt(TargetReorientation.position);
        }
    }
}
