/*
 * Player four's bomb and mine controls, read from PlayerIndex.Four each frame while
 * CarControlj4.Life_Gestion is above zero and GestionDeLaGame.bPasbouger is false. Ammunition
 * comes from CarControlj4's static counters, and scores go to MenuDeScores.ScoresJoueur4.
 * BombeArriere sets whether this instance throws forward on X or drops a mine behind on Y.
 * CarControlj4.bKami swaps the forward projectile for BombeMaxi, paid from iNbBiggyBombes. Each
 * shot spawns a pushed projectile and effect prefabs, kicks rb upward and plays the AudioSource,
 * while bLockx and bLocky limit a held button to one shot.
 */
using UnityEngine;
using XInputDotNetPure;

public class Tirgrenadej4 : MonoBehaviour
{

    /// <summary>
    /// Projectile for the normal forward throw and for every rear mine; it must carry a Rigidbody,
    /// because each shot pushes the clone through GetComponent&lt;Rigidbody&gt;().
    /// </summary>
    public Transform createprefab;

    /// <summary>
    /// Effect spawned with no force: at the car with GoTo's rotation on a throw, or one unit behind
    /// with its prefab rotation on a mine.
    /// </summary>
    public Transform createprefab2;

    /// <summary>
    /// Effect spawned with no force, always with its own prefab rotation.
    /// </summary>
    public Transform createprefab3;

    /// <summary>
    /// Big forward projectile used only while CarControlj4.bKami is true. It spawns 0.8 above the
    /// car, higher than the 0.2 of other projectiles.
    /// </summary>
    public Transform BombeMaxi;

    /// <summary>
    /// With the default 2000, a normal forward bomb gets 2000 * 2 = 4000, BombeMaxi gets 2000 * 2.5
    /// = 5000, and a mine gets 2000 backward.
    /// </summary>
    public float fSpeed = 2000f;

    public float fCadence = 10f;

    /// <summary>
    /// Supplies only the rotation of thrown projectiles; the push direction is this object's
    /// transform.forward.
    /// </summary>
    public GameObject GoTo;

    // Explosion
    public Transform ExploSionLoader;
    public float fDelayExplo;

    public static float fActualDelay;

    public static float fdelaytotal;


    /// <summary>
    /// Upward force applied once to rb along world y on each shot; an Inspector value replaces this
    /// 300000 default.
    /// </summary>
    public float fForceSaut = 300000f;
    // CONFETTI !
    public Transform Confetti;
    public Transform Confetti2;
    public Transform Confetti3;
    public Transform Confetti4;
    /// <summary>
    /// Confetti spawn point, used on forward throws only.
    /// </summary>
    public GameObject ConfettiStarter;

    /// <summary>
    /// Its Rigidbody takes the fForceSaut kick on every shot.
    /// </summary>
    public GameObject rb;


    // Toucher une seule fois le bouton!!!
    public bool BombeArriere;
   

    /// <summary>
    /// Each latch closes when its button fires and reopens on any frame that button reads Released.
    /// </summary>
    private bool bLockx;
    private bool bLocky;
    // Use this for initialization

    void Start()
    {
        // Open at start, so the first press fires.
        bLockx = false;
        bLocky = false;

    }

    // Update is called once per frame
    void Update()
    {

        // At zero life or below, no input is read and the latches keep their state.
        if (CarControlj4.Life_Gestion > 0)
        {

            // PlayerIndex.Four is the fourth controller. The release checks clear the latches
            // before any fire test, as they do for player 1.
            if (GamePad.GetState(PlayerIndex.Four).Buttons.X == ButtonState.Released)
            {
                bLockx = false;
            }
            if (GamePad.GetState(PlayerIndex.Four).Buttons.Y == ButtonState.Released)
            {
                bLocky = false;
            }

            if (CarControlj4.bKami == false)
            {
                if (BombeArriere == false)
                {
                    // Needs at least one bomb in stock, the game not frozen, and the X latch open.
                    if (GamePad.GetState(PlayerIndex.Four).Buttons.X == ButtonState.Pressed && CarControlj4.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false)
                    {
                        // Reset to 0 on every shot, in every branch.
                        CarControlj4.fDelayImu = 0f;

                        Transform clone;

                        // Spawned 0.2 above the car and pushed forward.
                        clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f, this.transform.position.z), GoTo.transform.rotation);
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * fSpeed *2f);

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), GoTo.transform.rotation);
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab3.rotation);

                        // The stock test above keeps iNbBombes at 0 or more after this decrement.
                        bLockx = true;
                        CarControlj4.iNbBombes--;

                        ////confetti
                        Transform Confetticonf;

                        Confetticonf = Instantiate(Confetti, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);
                        Transform Confetticonf2;

                        Confetticonf2 = Instantiate(Confetti2, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);
                        Transform Confetticonf3;

                        Confetticonf3 = Instantiate(Confetti3, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);

                        Transform Confetticonf4;

                        Confetticonf4 = Instantiate(Confetti4, ConfettiStarter.transform.position, ConfettiStarter.transform.rotation);

                        // Upward kick on the car body, separate from the projectile push.
                        rb.GetComponent<Rigidbody>().AddForce(0f, fForceSaut, 0f);

                        MenuDeScores.ScoresJoueur4.Bombetiret += 1;


                        GetComponent<AudioSource>().Play();
                    }
                }

                // Mines share iNbBombes with forward throws, count into Minetiret, and spawn no
                // confetti.
                if (BombeArriere == true)
                {

                    if (GamePad.GetState(PlayerIndex.Four).Buttons.Y == ButtonState.Pressed && CarControlj4.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false)
                    {
                        CarControlj4.fDelayImu = 0f;

                        Transform clone;
                        // The mine sits one unit back along the car's facing and 0.2172 up, and
                        // its effects sit 0.0172 up.
                        clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f + 0.0172f, this.transform.position.z) - transform.forward, GoTo.transform.rotation);
                        // The negative force pushes the mine backward, away from the car's facing.
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * -fSpeed);

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab2.rotation);
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab3.rotation);
                        bLocky = true;
                        CarControlj4.iNbBombes--;
                        MenuDeScores.ScoresJoueur4.Minetiret += 1;
                        rb.GetComponent<Rigidbody>().AddForce(0f, fForceSaut, 0f);
                        GetComponent<AudioSource>().Play();
                    }
                }
               
            }

            
            // In this mode forward throws switch to BombeMaxi and its own stock, while mines stay
            // the same as in normal mode.
            if (CarControlj4.bKami == true)
            {
                if (BombeArriere == false)
                {
                    // One big bomb in stock is enough to fire, even though a shot removes 3.
                    if (GamePad.GetState(PlayerIndex.Four).Buttons.X == ButtonState.Pressed && CarControlj4.iNbBiggyBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false)
                    {

                        CarControlj4.fDelayImu = 0f;

                        Transform clone;

                        // Compared with the normal bomb's 0.2 and fSpeed * 2, this spawns higher
                        // at 0.8 and gets a stronger push of fSpeed * 2.5.
                        clone = Instantiate(BombeMaxi, new Vector3(this.transform.position.x, this.transform.position.y + 0.8f, this.transform.position.z), GoTo.transform.rotation);
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * fSpeed *2.5f);

                       

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), GoTo.transform.rotation);
                       
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), createprefab3.rotation);

                        bLockx = true;
                        // Worked case: with 1 in stock the shot leaves -2, which ends the mode
                        // below; with 5 it leaves 2, so the mode stays on.
                        CarControlj4.iNbBiggyBombes -= 3;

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

                        MenuDeScores.ScoresJoueur4.Bombetiret += 1;


                        GetComponent<AudioSource>().Play();
                    }
                }

                if (BombeArriere == true)
                {
                    // Still paid from iNbBombes, not from the big-bomb stock.
                    if (GamePad.GetState(PlayerIndex.Four).Buttons.Y == ButtonState.Pressed && CarControlj4.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false)
                    {
                        CarControlj4.fDelayImu = 0f;

                        Transform clone;
                        clone = Instantiate(createprefab, new Vector3(this.transform.position.x, this.transform.position.y + 0.2f + 0.0172f, this.transform.position.z) - transform.forward, GoTo.transform.rotation);
                        clone.GetComponent<Rigidbody>().AddForce(transform.forward * -fSpeed);

                        Transform clone2;
                        clone2 = Instantiate(createprefab2, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab2.rotation);
                        Transform clone3;
                        clone3 = Instantiate(createprefab3, new Vector3(this.transform.position.x, this.transform.position.y + 0.0172f, this.transform.position.z) - transform.forward, createprefab3.rotation);
                        bLocky = true;
                        CarControlj4.iNbBombes--;

                        MenuDeScores.ScoresJoueur4.Minetiret += 1;
                        rb.GetComponent<Rigidbody>().AddForce(0f, fForceSaut, 0f);
                        GetComponent<AudioSource>().Play();
                    }
                }


                // Checked every frame in this mode after any shot. The mode ends as soon as the
                // stock is below 1, including when it was already 0 before any shot.
                if (CarControlj4.iNbBiggyBombes < 1)
                {
                    CarControlj4.bKami = false;
                }
            }

        }
}
}
