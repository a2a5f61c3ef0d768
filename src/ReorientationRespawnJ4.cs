using UnityEngine;

public class ReorientationRespawnJ4 : MonoBehaviour
{
    //Rotation sur l'AxeY du joueur 4
    public Transform TargetReorientation;
    /// <summary>
    /// Static flag shared by every instance of this class; setting it requests one reorientation.
    /// </summary>
    public static bool bReplacer = false;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(bReplacer == true)
        {
            // Cleared first so the turn runs only once per request.
            bReplacer = false;
            transform.LookAt(TargetReorientation.position);
        }
    }
}
