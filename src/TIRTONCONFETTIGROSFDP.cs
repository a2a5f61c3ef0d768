/*
 * Each frame that GestionDeLaGame.TirConfettis is true, spawns a Confetti copy at this object's
 * position and rotation.
 */
using UnityEngine;

public class TIRTONCONFETTIGROSFDP : MonoBehaviour
{

    public Transform Confetti;
    void Start()
    {

    }

    void Update()
    {
        if (GestionDeLaGame.TirConfettis)
        {
            Transform ConfettiClone = Instantiate(Confetti);
            ConfettiClone.position = transform.position;
            // Copies are made every frame the flag stays true, not once.
            ConfettiClone.rotation = transform.rotation;
        }
    }
}
