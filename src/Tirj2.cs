/*
 * Player two's cannon. Each frame while CarControl2.Life_Gestion is above zero, it counts fDelay
 * down. When A is held, the delay is below zero and GestionDeLaGame.bPasbouger is false, it fires
 * one shot and reloads fDelay from fCadence. CarControl2.fGatlingBonus picks both the projectile
 * and the countdown speed. Above fTimeBonus it fires createprefab and counts down 1 per frame;
 * otherwise it fires FatTir and counts down 3 per frame.
 */
using UnityEngine;
using XInputDotNetPure;

public class Tirj2 : MonoBehaviour {

    public Transform createprefab;

    public Transform createprefab2;

    public Transform createprefab3;

    public Transform createprefab4;

    /// <summary>
    /// Projectile used while fGatlingBonus is at or below fTimeBonus.
    /// </summary>
    public Transform FatTir;

    public float fTimeBonus =10f;
    
    public float fSpeed = 2000f;

    public float fCadence = 10f;

    public GameObject GoTo;

    /// <summary>
    /// Frames left before the next shot. It starts at 0, so the first frame already drops it below
    /// zero and a first press fires at once.
    /// </summary>
    private float fDelay;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (CarControl2.Life_Gestion > 0)
        {
            // Counts frames, not seconds. With fCadence 10, a step of 1 runs 9 down to 0 and then
            // -1, so a held A fires every 11th frame; a step of 3 runs 7, 4, 1, -2, so it fires
            // every 4th frame.
            if (CarControl2.fGatlingBonus > fTimeBonus)
            {
                fDelay -= 1;
            }
            else
            {
                fDelay -= 3;
            }

            if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed && fDelay < 0f && GestionDeLaGame.bPasbouger == false && CarControl2.fGatlingBonus > fTimeBonus)
            {
                CarControl2.fDelayImu = 0f;
                GetComponent<AudioSource>().Play();
                Transform clone;

                clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f, this.transform.position.z), GoTo.transform.rotation);
                // Push of fSpeed * 1.8, which is 3600 with the default 2000; the other three
                // prefabs spawn at the car with no force.
                clone.GetComponent<Rigidbody>().AddForce(transform.forward * (fSpeed * 1.8f));

                Transform clone2;
                clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab2.rotation);
                Transform clone3;
                clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab3.rotation);

                Transform clone4;
                clone4 = Instantiate(createprefab4, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab4.rotation);
                MenuDeScores.ScoresJoueur2.TirEffectuer += 1;


                fDelay = fCadence;

            }
            else  if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed && fDelay < 0f && GestionDeLaGame.bPasbouger == false && CarControl2.fGatlingBonus <= fTimeBonus)
            {
                CarControl2.fDelayImu = 0f;
                // A bonus of exactly 0 becomes 1, and other values are left alone. At 1 it is
                // still at or below the default fTimeBonus of 10, so the next shot stays on this
                // branch.
                if (CarControl2.fGatlingBonus == 0)
                {
                    CarControl2.fGatlingBonus += 1;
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

                MenuDeScores.ScoresJoueur2.TirEffectuer += 1;
                // Reloading after the shot means a held button waits out the full countdown again.
                fDelay = fCadence;
            }
        }

	}
}
