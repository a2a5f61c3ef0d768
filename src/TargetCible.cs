using UnityEngine;

/// <summary>
/// Sets the reticle's state every frame from the shared aim flag, so it follows that flag with at
/// most one frame of lag.
/// </summary>
public class TargetCible : MonoBehaviour
{
    // Target lorsque l'utilisateur vise un ennemi
    //Quand le joueur vise un ennemi, la mire est masquee
    public GameObject Mire;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Si on regarde un ennemi
        if (CameraTracker.bViser == true)
        {
            Mire.SetActive(false);
        }
        //Si on regarde pas un ennemi
        else
        {
            Mire.SetActive(true);
        }
    }
}
