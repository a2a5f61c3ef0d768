/*
 * Counts its own active time. After LaunchTime seconds it adds one to the ScriptPopUp counter for
 * player NumJoueur (1 to 4). It then resets the count and deactivates the object rather than
 * destroying it, so the object can be shown again and will start timing from zero.
 */
using UnityEngine;


public class DestructionTextKill : MonoBehaviour {

    private float creationTime;
    public float LaunchTime = 5;
    public int NumJoueur;
    void Awake()
    {
        creationTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        creationTime += Time.deltaTime;
        if (creationTime > LaunchTime)
        {
            if (NumJoueur == 1)
            {
                ScriptPopUp.PoserJ1++;  
            }
            if (NumJoueur == 2)
            {
                ScriptPopUp.PoserJ2++;
            }
            if (NumJoueur == 3)
            {
                ScriptPopUp.PoserJ3++;
            }
            if (NumJoueur == 4)
            {
                ScriptPopUp.PoserJ4++;
            }
            creationTime = 0;
            gameObject.SetActive(false);
        }
    }
}
