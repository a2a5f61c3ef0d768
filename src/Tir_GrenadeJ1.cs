/*
 * Turns player one's X and Y presses into bomb throws and mine drops each frame, as long as
 * CarControl.Life_Gestion is above zero and GestionDeLaGame.bPasbouger is false. Each shot spawns
 * a projectile prefab pushed through its Rigidbody, plus effect prefabs. It also spends ammunition
 * from CarControl's static counters, kicks the rb body upward, bumps a MenuDeScores.ScoresJoueur1
 * counter and plays the attached AudioSource. The latches bLockx and bLocky close on a shot and
 * reopen when the button reads Released, so one press gives one shot. While CarControl.bKami is
 * true, the forward throw switches to BombeMaxi paid from iNbBiggyBombes.
 */
using UnityEngine;
using XInputDotNetPure;

public class Tir_GrenadeJ1 : MonoBehaviour {

    /// <summary>
    /// Projectile for the forward throw in normal mode and for the rear mine in every mode; it
    /// needs a Rigidbody, since each shot calls GetComponent&lt;Rigidbody&gt;().AddForce on the
    /// clone.
    /// </summary>
    public Transform createprefab;

    /// <summary>
    /// Spawned with no force on every shot. On a forward throw it appears at the car with GoTo's
    /// rotation; on a mine it appears behind the car with its own prefab rotation.
    /// </summary>
    public Transform createprefab2;

    /// <summary>
    /// Spawned with no force on every shot, always with its own prefab rotation.
    /// </summary>
    public Transform createprefab3;

    /// <summary>
    /// Forward projectile used only while CarControl.bKami is true; it also needs a Rigidbody.
    /// </summary>
    public Transform BombeMaxi;
    
    /// <summary>
    /// Base push for projectiles. With the default 2000, a normal forward bomb gets 2000 * 2.5 =
    /// 5000, BombeMaxi gets 2000 * 2 = 4000, and a mine gets 2000 backward.
    /// </summary>
    public float fSpeed = 2000f;

    public float fCadence = 10f;

    public GameObject rb;

    /// <summary>
    /// Supplies the rotation of thrown projectiles; the push direction comes from this object's own
    /// transform.forward, not from GoTo.
    /// </summary>
    public GameObject GoTo;

    // Explosion
    public Transform ExploSionLoader;
    public float fDelayExplo;

    public static float fActualDelay;

    public static float fdelaytotal;


    /// <summary>
    /// Upward force applied once to rb's Rigidbody, along world y, on every shot of any kind.
    /// </summary>
    public float fForceSaut = 700000f;
    // CONFETTI !
    public Transform Confetti;
    public Transform Confetti2;
    public Transform Confetti3;
    public Transform Confetti4;
    /// <summary>
    /// Position and rotation for all four confetti prefabs, which are spawned on forward throws
    /// only, never on mines.
    /// </summary>
    public GameObject ConfettiStarter;
    
   // Toucher une seule fois le bouton!!!
    public bool BombeArriere;
    /// <summary>
    /// Set when a shot fires and cleared on any frame the button reads Released, so holding X fires
    /// once until it is let go.
    /// </summary>
    private bool bLockx;
    private bool bLocky;
    // Use this for initialization
    void Start () {

        // Both latches start open, so the first press fires.
        bLockx = false;
        bLocky = false;

	}

    // Update is called once per frame
    void Update()
    {
        // While life is zero or less nothing runs, and the latches keep whatever state they had.
        if (CarControl.Life_Gestion > 0)
        {

            if (GamePad.GetState(PlayerIndex.One).Buttons.X == ButtonState.Released)
            {
                bLockx = false;
            }
            if (GamePad.GetState(PlayerIndex.One).Buttons.Y == ButtonState.Released)
            {
                bLocky = false;
            }

            if (CarControl.bKami == false)
            {
                if (BombeArriere == false)
                {
                    // Fires only with at least one bomb in stock, the game not frozen by
                    // bPasbouger, and the X latch open.
                    if (GamePad.GetState(PlayerIndex.One).Buttons.X == ButtonState.Pressed && CarControl.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false)
                    {

                        // Reset to 0 on every shot, in every branch.
                        CarControl.fDelayImu = 0f;

                        Transform clone;

                        // Spawned 0.2 above the car and pushed along the car's forward axis.
                        clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f, this.transform.position.z), GoTo.transform.rotation);
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * fSpeed  * 2.5f);

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), GoTo.transform.rotation);
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab3.rotation);

                        // Close the latch and spend one bomb; the stock test above keeps iNbBombes
                        // at 0 or more after this decrement.
                        bLockx = true;
                        CarControl.iNbBombes--;

                        ////confetti
                        Transform Confetticonf;

                        Confetticonf = Instantiate(Confetti, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);
                        Transform Confetticonf2;

                        Confetticonf2 = Instantiate(Confetti2, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);
                        Transform Confetticonf3;

                        Confetticonf3 = Instantiate(Confetti3, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);

                        Transform Confetticonf4;

                        Confetticonf4 = Instantiate(Confetti4, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);

                        rb.GetComponent<Rigidbody>().AddForce(0f, fForceSaut, 0f);

                        MenuDeScores.ScoresJoueur1.Bombetiret += 1;


                        GetComponent<AudioSource>().Play();
                    }
                }

                // The rear mine draws from the same iNbBombes stock as the forward throw, but
                // counts into Minetiret instead of Bombetiret and spawns no confetti.
                if (BombeArriere == true)
                {

                    if (GamePad.GetState(PlayerIndex.One).Buttons.Y == ButtonState.Pressed && CarControl.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false)
                    {
                        CarControl.fDelayImu = 0f;

                        Transform clone;
                        // The mine spawns one unit back along the car's facing,
                        // and sits 0.0172 above the bomb height. Its effects below use the same
                        // offset.
                        clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f + 0.0172f, this.transform.position.z) - transform.forward, GoTo.transform.rotation);
                        // The negative force sends the mine backward, opposite the car's facing.
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * -fSpeed);

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab2.rotation);
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab3.rotation);
                        bLocky = true;
                        CarControl.iNbBombes--;
                        rb.GetComponent<Rigidbody>().AddForce(0f, fForceSaut, 0f);
                        MenuDeScores.ScoresJoueur1.Minetiret += 1;
                        GetComponent<AudioSource>().Play();
                    }
                 }
       
            }
          

             // Forward throws cost 3 from iNbBiggyBombes here, while rear mines still draw from
             // iNbBombes exactly as in normal mode.
             if (CarControl.bKami == true)
            {
                if (BombeArriere == false)
                {
                    // One big bomb in stock is enough to fire, though the shot removes 3.
                    if (GamePad.GetState(PlayerIndex.One).Buttons.X == ButtonState.Pressed && CarControl.iNbBiggyBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false)
                    {

                        CarControl.fDelayImu = 0f;

                        Transform clone;

                        clone = Instantiate(BombeMaxi, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f, this.transform.position.z), GoTo.transform.rotation);
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * fSpeed * 2f);

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), GoTo.transform.rotation);
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab3.rotation);

                        bLockx = true;
                        // Worked case: with 2 in stock the shot leaves -1, and with 4 it leaves 1.
                        // The check at the end of this block then ends or keeps the mode.
                        CarControl.iNbBiggyBombes -= 3;

                        ////confetti
                        Transform Confetticonf;

                        Confetticonf = Instantiate(Confetti, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);
                        Transform Confetticonf2;

                        Confetticonf2 = Instantiate(Confetti2, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);
                        Transform Confetticonf3;

                        Confetticonf3 = Instantiate(Confetti3, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);

                        Transform Confetticonf4;

                        Confetticonf4 = Instantiate(Confetti4, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);

                        rb.GetComponent<Rigidbody>().AddForce(0f, fForceSaut, 0f);

                        
                        MenuDeScores.ScoresJoueur1.Bombetiret += 1;


                        GetComponent<AudioSource>().Play();
                    }
                }

                if (BombeArriere == true)
                {
                    // Identical to the normal-mode mine, so bKami has no effect on mines.
                    if (GamePad.GetState(PlayerIndex.One).Buttons.Y == ButtonState.Pressed && CarControl.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false)
                    {
                        CarControl.fDelayImu = 0f;

                        Transform clone;
                        clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f + 0.0172f, this.transform.position.z) - transform.forward, GoTo.transform.rotation);
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * -fSpeed);

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab2.rotation);
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab3.rotation);
                        bLocky = true;
                        CarControl.iNbBombes--;
                        rb.GetComponent<Rigidbody>().AddForce(0f, fForceSaut, 0f);
                        MenuDeScores.ScoresJoueur1.Minetiret += 1;
                        GetComponent<AudioSource>().Play();
                    }
                }


                // Runs on every frame while bKami is true, after any shot. The mode therefore ends
                // in the same frame the stock falls below 1, and also when it was already 0 on
                // entry.
                if (CarControl.iNbBiggyBombes < 1)
                {
                    CarControl.bKami = false;
                }
            }
        }
    }
        
	}
