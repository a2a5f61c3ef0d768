/*
 * Player three's cannon, read from PlayerIndex.Three while CarControlj3.Life_Gestion is above
 * zero. Each frame fDelay counts down, and a held A fires once the delay is below zero and
 * GestionDeLaGame.bPasbouger is false, then the delay reloads from fCadence. When
 * CarControlj3.fGatlingBonus is above fTimeBonus, shots use createprefab and the count drops 1 per
 * frame; otherwise they use FatTir and it drops 3 per frame. Every shot pushes its projectile
 * forward, spawns three effect prefabs and adds to MenuDeScores.ScoresJoueur3.TirEffectuer.
 */
using UnityEngine;
using XInputDotNetPure;

public class Tirj3 : MonoBehaviour {

    public Transform createprefab;

    public Transform createprefab2;

    public Transform createprefab3;

    public Transform createprefab4;

    /// <summary>
    /// Projectile for the branch where fGatlingBonus is at or below fTimeBonus.
    /// </summary>
    public Transform FatTir;

    public float fTimeBonus = 10f;
    
    public float fSpeed = 2000f;

    public float fCadence = 10f;

    public GameObject GoTo;

    /// <summary>
    /// Frames left before the next shot; starting at 0 lets a first press fire immediately.
    /// </summary>
    private float fDelay;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (CarControlj3.Life_Gestion > 0)
        {
            // Frame-based countdown. With fCadence 10, a step of 1 gives 9..0, -1, so a shot every
            // 11th frame; a step of 3 gives 7, 4, 1, -2, so a shot every 4th frame.
            if (CarControlj3.fGatlingBonus > fTimeBonus)
            {
                fDelay -= 1;
            }
            else
            {
                fDelay -= 3;
            }

            if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed && fDelay < 0f && GestionDeLaGame.bPasbouger == false && CarControlj3.fGatlingBonus > fTimeBonus)
            {
                CarControlj3.fDelayImu = 0f;
                GetComponent<AudioSource>().Play();
                Transform clone;

                clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f, this.transform.position.z), GoTo.transform.rotation);
                // Push of fSpeed * 1.8, which is 3600 with the default 2000; the effect prefabs
                // below get no force.
                clone.GetComponent<Rigidbody>().AddForce(transform.forward * (fSpeed *1.8f));

                Transform clone2;
                clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab2.rotation);
                Transform clone3;
                clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab3.rotation);

                Transform clone4;
                clone4 = Instantiate(createprefab4, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab4.rotation);
                MenuDeScores.ScoresJoueur3.TirEffectuer += 1;


                fDelay = fCadence;

            }
            else if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed && fDelay < 0f && GestionDeLaGame.bPasbouger == false && CarControlj3.fGatlingBonus <= fTimeBonus)
            {
                CarControlj3.fDelayImu = 0f;
                // A bonus of exactly 0 is raised to 1. With the default fTimeBonus of 10, that
                // still keeps the next shot on this branch.
                if (CarControlj3.fGatlingBonus == 0)
                {
                    CarControlj3.fGatlingBonus += 1;
                }
                GetComponent<AudioSource>().Play();
                Transform clone;

                clone = Instantiate(FatTir, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f, this.transform.position.z), GoTo.transform.rotation);
                clone.GetComponent<Rigidbody>().AddForce(transform.forward * (fSpeed * 1.8f));

                Transform clone2;
                clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab2.rotation);
                Transform clone3;
                clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab3.rotation);

                Transform clone4;
                clone4 = Instantiate(createprefab4, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab4.rotation);
                MenuDeScores.ScoresJoueur3.TirEffectuer += 1;


                // Reloads the countdown after the shot, so holding A repeats at the cadence traced
                // above.
                fDelay = fCadence;
            }
        }

	}
}
