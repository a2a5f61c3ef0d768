/*
 * Runs one gatling bullet from the moment it flies until it hits something. OnTriggerEnter can
 * lock the bullet onto the bonus object of a car other than its shooter's. From then on, Update
 * turns the bullet toward that object every frame and keeps pushing it forward. OnCollisionEnter
 * reads two tags: the bullet's own, which names who fired it, and the hit object's, which names
 * the car or surface. It then lowers the hit car's static Life_Gestion, updates the static score
 * tables in MenuDeScores and the car controllers, spawns hit, kill and confetti effects, and
 * destroys the bullet. Every piece of game state it changes lives in static fields of other
 * classes, so many bullets can write the same counters.
 */
using UnityEngine;

/// <summary>
/// Holds the behaviour of a single bullet object. Its tag must be one of Bullet, BulletJ2, Bulletj3
/// or Bulletj4. The tag picks which player's scores are credited, which three cars it can damage,
/// and which bonus objects it can home onto. A bullet with any other tag still reacts to the Field
/// tag and to nothing else.
/// </summary>
public class Collision_Tirs_Gatling : MonoBehaviour
{
    /// <summary>
    /// Impact effect spawned 0.2 units above the bullet when it touches an object tagged Field,
    /// whatever the bullet's own tag is.
    /// </summary>
    public Transform createPrefab;
    public Transform createPrefab2;
    /// <summary>
    /// Spawned 0.2 units above the bullet on every car hit, damaging or not, and on every Terrain
    /// hit. It is the last effect each branch spawns before destroying the bullet.
    /// </summary>
    public Transform createPrefab3;
    /// <summary>
    /// Explosion spawned at the bullet's exact position, with no height offset, and only when a car
    /// hit ends in a kill.
    /// </summary>
    public Transform createPrefab4;
    /// <summary>
    /// The four confetti prefabs are spawned together in every kill branch, all at the bullet's
    /// exact position and never on a plain hit.
    /// </summary>
    public Transform createPrefabConfetti;
    public Transform createPrefabConfetti2;
    public Transform createPrefabConfetti3;
    public Transform createPrefabConfetti4;
    /// <summary>
    /// Its rotation is rewritten every frame while the bullet is locked: yaw and roll copy the
    /// bullet's, and pitch stays at a fixed constant.
    /// </summary>
    public GameObject OKLM;
    /// <summary>
    /// Only set together with bLocked, so Update never reads it while it is still null.
    /// </summary>
    private Transform lookAtTarget;
    /// <summary>
    /// Becomes true at most once per bullet, in OnTriggerEnter, and nothing in this class resets
    /// it. So the first qualifying bonus trigger fixes the target for the rest of the bullet's
    /// life, and Update keeps homing from then on.
    /// </summary>
    private bool bLocked = false;
    /// <summary>
    /// Hit feedback prefabs are chosen by the car that is hit, not by the shooter: VibraGat for
    /// Car1, VibraGat2 for Car, VibraGat3 for Carj3 and VibraGat4 for Carj4.
    /// </summary>
    public Transform VibraGat;
    public Transform VibraGat2;
    public Transform VibraGat3;
    public Transform VibraGat4;
    /// <summary>
    /// Kill feedback prefabs use the same indexing as the VibraGat set: VibraDeath for Car1,
    /// VibraDeath2 for Car, VibraDeath3 for Carj3 and VibraDeath4 for Carj4.
    /// </summary>
    public Transform VibraDeath;
    public Transform VibraDeath2;
    public Transform VibraDeath3;
    public Transform VibraDeath4;
    /// <summary>
    /// Life removed by each damaging hit, and also the kill threshold: after a hit, any remaining
    /// life from 0 up to iDegatsBalles - 1 counts as a kill. With the default 3, a car at 5 drops
    /// to 2 and is killed by that same hit. A car at 4 drops to 1 and is killed too, while a car at
    /// 7 drops to 4 and survives.
    /// </summary>
    public int iDegatsBalles = 3;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // bLocked is only set by OnTriggerEnter, so bullets that never pass a qualifying bonus fly
        // straight.
        if (bLocked)
        {
            {
                GetComponent<Rigidbody>().isKinematic = true;
                GetComponent<Rigidbody>().isKinematic = false;
                // Aims from the bullet to the locked object's current position, with world up as
                // the reference axis. Because the position is read again each frame, the bullet
                // follows the object as it moves.
                var targetRotation = Quaternion.LookRotation(lookAtTarget.position - transform.position, Vector3.up);

                // Slerp clamps its factor to 1, so with deltaTime times 1000 the turn completes in
                // any frame lasting a millisecond or more. At 60 frames per second the factor is
                // about 16.7, clamped to 1, so the bullet faces the target outright each frame
                // instead of easing toward it.
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 1000f);
                // Copies only yaw and roll from the bullet and pins pitch to the constant. OKLM
                // therefore swings left and right with the bullet but never tilts up or down with
                // it.
                OKLM.transform.eulerAngles = new Vector3(0.7109f, transform.eulerAngles.y, transform.eulerAngles.z);
                // The force is added from Update, once per rendered frame, so it is scaled by the
                // frame's share of a physics step: the push the bullet gets does not depend on the
                // frame rate.
                GetComponent<Rigidbody>().AddForce(transform.forward * 300000 * Time.deltaTime / Time.fixedDeltaTime);

            }
        }
    }

    /// <summary>
    /// Each branch is chosen by two tags: the bullet's own and the hit object's. The four shooter
    /// blocks share one sequence: a damage step guarded by life and fDelayImu, then a kill step
    /// guarded by life alone, then feedback that runs on every car hit, then Destroy. Tags are
    /// compared as exact strings, so the mixed case of BulletJ2 and Bulletj3 must match the tags on
    /// the prefabs letter for letter.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // Field hits are checked apart from the shooter blocks and apply to any bullet tag.
        if (collision.gameObject.tag == "Field")
        {
            Transform FieldImpact;

            FieldImpact = Instantiate(createPrefab);
            FieldImpact.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
            // Destroy only marks the bullet for removal at the end of the frame, so execution
            // carries on into the blocks below. None of their tests matches an object tagged
            // Field, so nothing else happens for this hit.
            Destroy(gameObject);
        }
        // Bullets tagged Bullet credit ScoresJoueur1. They can hit the cars tagged Car, Carj3 and
        // Carj4, whose life is kept in CarControl2, CarControlj3 and CarControlj4.
        if (this.gameObject.tag == "Bullet")
        {
            // In this file the tag Car goes with the CarControl2 statics, ScoresJoueur2 and
            // FeedBackWhitej2, while the tag Car1 goes with CarControl.
            if (collision.gameObject.tag == "Car")
            {

                // Damage needs life above zero and fDelayImu below zero. When fDelayImu is zero or
                // more, the hit still plays the end feedback and removes the bullet, but takes no
                // life and changes no counters. A car left at -1 by an earlier kill also fails
                // this test, so it takes no further damage.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0f)
                {
                    // Subtracts only while the result stays above zero, and otherwise clamps to 0,
                    // so this step never makes life negative. For example, 10 becomes 7, and 3 or
                    // 2 both become 0.
                    if (CarControl2.Life_Gestion > iDegatsBalles)
                        CarControl2.Life_Gestion = CarControl2.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControl2.Life_Gestion = 0;
                    }
                    // These counters grow by one per damaging hit, not by the life removed, so
                    // DegatEffectuer and DegatSubit count hits whatever iDegatsBalles is set to.
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 1;

                    //////////////          SON DE FEEDBACK POUR LES IMPACTS
                    Transform EFFI1;
                    // Spawned only when damage was applied, and the prefab is the one belonging to
                    // the car that was hit.
                    EFFI1 = Instantiate(VibraGat2);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }


                // Runs even when the damage step above was skipped because of fDelayImu, so a car
                // whose life is already between 0 and iDegatsBalles - 1 still dies from such a
                // hit. A kill sets life to -1, which fails both this test and the damage test. So
                // a later bullet on the same car cannot score the same death twice.
                if (CarControl2.Life_Gestion >= 0 && CarControl2.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The first two arguments are this block's shooter and hit car in that order,
                    // (1, 2) here. Every other kill branch passes its own pair the same way, as
                    // does vStealCrown two lines below.
                    ScriptPopUp.PopUpKill(1, 2, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(1, 2);
                    MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                    // Kill tallies are kept on the shooter's controller, in a field named after
                    // the victim. Bullet kills go to CarControl, BulletJ2 kills to CarControl2,
                    // Bulletj3 kills to CarControlj3 and Bulletj4 kills to CarControlj4.
                    CarControl.KillJoueur2++;
                    // Set to true by every kill branch; nothing in this class clears it.
                    GestionDeLaGame.TirConfettis = true;
                    // Each kill adds a flat 20 to the shooter's Scores; plain hits add nothing to
                    // Scores.
                    MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20f;
                    MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;
                    CarControl2.CollSolText = true;
                    
                    // Storing -1 instead of leaving 0 is what stops the kill step from running
                    // again for this death, since that step needs life of at least 0.
                    CarControl2.Life_Gestion = -1;
                    Transform ConfettiClone;
                    // The confetti and death feedback are spawned after all the state changes
                    // above. Only the death feedback is raised by 0.2; the confetti sit exactly on
                    // the bullet.
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID2;
                    EFFID2 = Instantiate(VibraDeath2);
                    EFFID2.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // Written on every hit of this car, damaging or not, always with the value 18. The
                // feedback class written is the one that belongs to the car that was hit.
                FeedBackWhitej2.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                // The bullet is marked for removal after any car hit, whether or not it took life,
                // so it cannot pass through a car and keep flying.
                Destroy(this.gameObject);
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Repeats the Car branch for Carj3, using CarControlj3 for life and fDelayImu and
                // ScoresJoueur3 for the victim's counters.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0f)
                {
                    // Same clamp as before: with the default damage, a car at 4 drops to 1 and a
                    // car at 1 drops to 0.
                    if (CarControlj3.Life_Gestion > iDegatsBalles)
                        CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControlj3.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 1;

                    //////////////           FEEDBACK DE HIT   

                    Transform EFFI1;
                    // Hit feedback for Carj3 uses VibraGat3, matching the car that was hit.
                    EFFI1 = Instantiate(VibraGat3);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // Uses the same threshold as the Car branch, so any life from 0 to iDegatsBalles -
                // 1 left after this hit counts as a kill of Carj3.
                if (CarControlj3.Life_Gestion >= 0 && CarControlj3.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (1, 3): this block's shooter first, the car hit second.
                    ScriptPopUp.PopUpKill(1, 3, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(1, 3);
                    MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                    // Stored on CarControl, the controller that keeps this shooter's kill tallies.
                    CarControl.KillJoueur3++;
                    GestionDeLaGame.TirConfettis = true;
                    MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20f;
                    MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;
                    CarControlj3.CollSolText = true;
                    
                    // Puts Carj3 at -1 so no later bullet can run this kill step again until life
                    // is set back to 0 or more.
                    CarControlj3.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID3;
                    EFFID3 = Instantiate(VibraDeath3);
                    EFFID3.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // Carj3 hits always write to FeedBackWhitej3, even when the damage step was
                // skipped.
                FeedBackWhitej3.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Carj4 branch: the same sequence, applied to CarControlj4 and ScoresJoueur4.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0f)
                {
                    if (CarControlj4.Life_Gestion > iDegatsBalles)
                        CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControlj4.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 1;
                    // Plain hits on Carj4 spawn VibraGat4 and nothing else.
                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat4);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // The threshold moves with iDegatsBalles: set to 5, any life from 0 to 4 left
                // after a hit would count as a kill.
                if (CarControlj4.Life_Gestion >= 0 && CarControlj4.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (1, 4) follows the same shooter-then-victim order.
                    ScriptPopUp.PopUpKill(1, 4, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(1, 4);
                    MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                    // Stored on CarControl under the victim's field name, KillJoueur4.
                    CarControl.KillJoueur4++;
                    GestionDeLaGame.TirConfettis = true;
                    MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20f;
                    MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;
                    CarControlj4.CollSolText = true;
                    
                    // The -1 marker keeps Carj4 out of both the damage and the kill tests for
                    // every later bullet.
                    CarControlj4.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID4;
                    EFFID4 = Instantiate(VibraDeath4);
                    EFFID4.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // Every hit on Carj4 writes 18 to FeedBackWhitej4.
                FeedBackWhitej4.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Terrain")
            {
                // A Terrain hit only plays the impact effect and removes the bullet; no life,
                // score or feedback value changes.
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                Destroy(this.gameObject);

            }


        }
        // Dans J2
        if (this.gameObject.tag == "BulletJ2")
        {
            // Bullets tagged BulletJ2 credit ScoresJoueur2 and can hit Car1, Carj3 and Carj4. Car1
            // uses the CarControl statics and ScoresJoueur1.
            if (collision.gameObject.tag == "Car1")
            {

                // Same guard as the other blocks: life must be above zero and CarControl.fDelayImu
                // below zero before any life is taken.
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0f)
                {
                    // Clamp example with the default damage: 6 becomes 3, and 3 becomes 0 because
                    // 3 is not greater than 3.
                    if (CarControl.Life_Gestion > iDegatsBalles)
                        CarControl.Life_Gestion = CarControl.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControl.Life_Gestion = 0;
                    }
                    // The shooter's DegatEffectuer and TirToucher and the victim's DegatSubit each
                    // grow by one per damaging hit.
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 1;

                    //////////////          SON DE FEEDBACK POUR LES IMPACTS
                    Transform EFFI1;
                    // VibraGat is the hit feedback prefab for Car1.
                    EFFI1 = Instantiate(VibraGat);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }


                // Run after the damage step, whether or not that step applied. So with the default
                // damage, a life of 0, 1 or 2 at this point kills Car1.
                if (CarControl.Life_Gestion >= 0 && CarControl.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (2, 1): shooter 2 first, Car1 second.
                    ScriptPopUp.PopUpKill(2, 1, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(2, 1);
                    MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                    // BulletJ2 kills are tallied on CarControl2, under the victim's field name.
                    CarControl2.KillJoueur1++;
                    GestionDeLaGame.TirConfettis = true;
                    MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20f;
                    MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;
                    CarControl.CollSolText = true;
                    
                    // CarControl goes to -1, which keeps Car1 out of both tests above until life
                    // is set to 0 or more again.
                    CarControl.Life_Gestion = -1;
                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID;
                    // Death feedback for Car1 is VibraDeath, raised 0.2 above the bullet like the
                    // other feedback effects.
                    EFFID = Instantiate(VibraDeath);
                    EFFID.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // Car1 hits write to FeedbackWhite, a class whose name is spelled differently from
                // FeedBackWhitej2 to FeedBackWhitej4.
                FeedbackWhite.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                // Removed after every Car1 hit, whether or not it took life.
                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Carj3")
            {
                // Carj3 hit by a BulletJ2: the same sequence as the Bullet block's Carj3 branch,
                // but the shooter's counters are ScoresJoueur2.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0f)
                {
                    if (CarControlj3.Life_Gestion > iDegatsBalles)
                        CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControlj3.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 1;

                    //////////////           FEEDBACK DE HIT   

                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat3);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // Kill test on the life left after the damage step, with the same 0 to
                // iDegatsBalles - 1 range.
                if (CarControlj3.Life_Gestion >= 0 && CarControlj3.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    // The pair (2, 3), shooter first.
                    ScriptPopUp.PopUpKill(2, 3, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(2, 3);
                    MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                    // Tallied on CarControl2, the controller that keeps BulletJ2 kills.
                    CarControl2.KillJoueur3++;
                    MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20f;
                    MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;
                    CarControlj3.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // Setting -1 ends this death's kill step for good.
                    CarControlj3.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID3;
                    EFFID3 = Instantiate(VibraDeath3);
                    EFFID3.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // Carj3's feedback value is written on every hit by this bullet.
                FeedBackWhitej3.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Carj4 hit by a BulletJ2, applied to CarControlj4 and ScoresJoueur4.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0f)
                {
                    if (CarControlj4.Life_Gestion > iDegatsBalles)
                        CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControlj4.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 1;
                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat4);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // Example with the default damage: at 5 before the hit, life drops to 2, which
                // passes this test, so one bullet both damages and kills.
                if (CarControlj4.Life_Gestion >= 0 && CarControlj4.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (2, 4), shooter first.
                    ScriptPopUp.PopUpKill(2, 4, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(2, 4);
                    MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                    // Tallied on CarControl2 under KillJoueur4.
                    CarControl2.KillJoueur4++;
                    MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20f;
                    MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;
                    CarControlj4.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // The -1 marker keeps later bullets from scoring this death again.
                    CarControlj4.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID4;
                    EFFID4 = Instantiate(VibraDeath4);
                    EFFID4.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // Every Carj4 hit by this bullet writes 18 to FeedBackWhitej4.
                FeedBackWhitej4.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }
            else if (collision.gameObject.tag == "Terrain")
            {
                // A Terrain hit by a BulletJ2 only spawns the impact effect and removes the
                // bullet.
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                Destroy(this.gameObject);

            }
            
        }

        //////////////// ICI LES TIRS de J4
        if (this.gameObject.tag == "Bulletj4")
        {
            // Bullets tagged Bulletj4 credit ScoresJoueur4 and can hit Car, Carj3 and Car1. This
            // block tests Car first, then Carj3, then Car1, but since an object has one tag the
            // order does not change the result.
            if (collision.gameObject.tag == "Car")
            {

                // Life and fDelayImu are read from CarControl2 because the tag Car maps to it.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0f)
                {
                    // Default-damage example: 8 becomes 5, and 1 becomes 0.
                    if (CarControl2.Life_Gestion > iDegatsBalles)
                        CarControl2.Life_Gestion = CarControl2.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControl2.Life_Gestion = 0;
                    }
                    // Credits the Bulletj4 shooter and debits the car tagged Car in the shared
                    // score tables.
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 1;

                    //////////////          SON DE FEEDBACK POUR LES IMPACTS
                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat2);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }


                if (CarControl2.Life_Gestion >= 0 && CarControl2.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (4, 2), shooter first.
                    ScriptPopUp.PopUpKill(4, 2, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(4, 2);
                    MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                    // Bulletj4 kills are tallied on CarControlj4, under the victim's field name.
                    CarControlj4.KillJoueur2++;
                    MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20f;
                    MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;
                    CarControl2.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // The -1 marker keeps the car tagged Car out of both tests above for every
                    // later bullet.
                    CarControl2.Life_Gestion = -1;
                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID;
                    EFFID = Instantiate(VibraDeath2);
                    EFFID.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // The car tagged Car always gets FeedBackWhitej2 set to 18 on a hit, whoever
                // fired.
                FeedBackWhitej2.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Carj3")
            {
                // Carj3 hit by a Bulletj4: same guard on CarControlj3's life and fDelayImu.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0f)
                {
                    if (CarControlj3.Life_Gestion > iDegatsBalles)
                        CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControlj3.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 1;

                    //////////////           FEEDBACK DE HIT   

                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat3);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // A Carj3 life of 0 to iDegatsBalles - 1 after the damage step counts as a kill.
                if (CarControlj3.Life_Gestion >= 0 && CarControlj3.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (4, 3), shooter first.
                    ScriptPopUp.PopUpKill(4, 3, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(4, 3);
                    MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                    // Tallied on CarControlj4 under KillJoueur3.
                    CarControlj4.KillJoueur3++;
                    MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20f;
                    MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;
                    CarControlj3.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // After this line Carj3 sits at -1 and ignores further bullets.
                    CarControlj3.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID3;
                    EFFID3 = Instantiate(VibraDeath3);
                    EFFID3.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // FeedBackWhitej3 is written on every Carj3 hit, damaging or not.
                FeedBackWhitej3.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Car1")
            {
                // Car1 hit by a Bulletj4: life and fDelayImu come from CarControl.
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0f)
                {
                    if (CarControl.Life_Gestion > iDegatsBalles)
                        CarControl.Life_Gestion = CarControl.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControl.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 1;

                    //////////////           FEEDBACK DE HIT   

                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // Same kill rule: with the default damage, Car1 at 3 before the hit drops to 0 and
                // dies, and at 4 it drops to 1 and also dies.
                if (CarControl.Life_Gestion >= 0 && CarControl.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (4, 1), shooter first.
                    ScriptPopUp.PopUpKill(4, 1, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(4, 1);
                    MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                    // Tallied on CarControlj4 under KillJoueur1.
                    CarControlj4.KillJoueur1++;
                    MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20f;
                    MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;
                    CarControl.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // Car1 at -1 fails both tests until its life is set back to 0 or more.
                    CarControl.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID;
                    EFFID = Instantiate(VibraDeath);
                    EFFID.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // A Car1 hit by this bullet writes FeedbackWhite, like Car1 hits in the other
                // blocks.
                FeedbackWhite.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Terrain")
            {
                // A Terrain hit by a Bulletj4 only spawns the impact effect and removes the
                // bullet.
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                Destroy(this.gameObject);

            }
        }

        ///////////// ICI LES TIRS DE J3
        if (this.gameObject.tag == "Bulletj3")
        {
            // Bullets tagged Bulletj3 credit ScoresJoueur3 and can hit Car, Car1 and Carj4.
            if (collision.gameObject.tag == "Car")
            {

                // The car tagged Car is checked through CarControl2 here, as in every block.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0f)
                {
                    // Clamp example with the default damage: 9 becomes 6, and 2 becomes 0.
                    if (CarControl2.Life_Gestion > iDegatsBalles)
                        CarControl2.Life_Gestion = CarControl2.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControl2.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 1;

                    //////////////          SON DE FEEDBACK POUR LES IMPACTS
                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat2);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }


                if (CarControl2.Life_Gestion >= 0 && CarControl2.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (3, 2), shooter first.
                    ScriptPopUp.PopUpKill(3, 2, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(3, 2);
                    MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                    // Bulletj3 kills are tallied on CarControlj3, under the victim's field name.
                    CarControlj3.KillJoueur2++;

                    MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20f;
                    MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;
                    CarControl2.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // The -1 marker prevents a second scoring of this kill.
                    CarControl2.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID2;
                    EFFID2 = Instantiate(VibraDeath2);
                    EFFID2.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // FeedBackWhitej2 is set to 18 on every hit of the car tagged Car by this bullet.
                FeedBackWhitej2.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Car1")
            {
                // Car1 hit by a Bulletj3: life and fDelayImu come from CarControl.
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0f)
                {
                    if (CarControl.Life_Gestion > iDegatsBalles)
                        CarControl.Life_Gestion = CarControl.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControl.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 1;

                    //////////////           FEEDBACK DE HIT
                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // Kill rule on the remaining life, using the same 0 to iDegatsBalles - 1 range as
                // every other branch.
                if (CarControl.Life_Gestion >= 0 && CarControl.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                    // The pair (3, 1), shooter first.
                    ScriptPopUp.PopUpKill(3, 1, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(3, 1);
                    MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                    // Tallied on CarControlj3 under KillJoueur1.
                    CarControlj3.KillJoueur1++;
                    MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20f;
                    MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;
                    CarControl.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // Car1 set to -1, out of reach of later bullets' damage and kill steps.
                    CarControl.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID;
                    EFFID = Instantiate(VibraDeath);
                    EFFID.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // Car1 hits write FeedbackWhite.
                FeedbackWhite.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Carj4")
            {
                // Carj4 hit by a Bulletj3, using CarControlj4 and ScoresJoueur4.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0f)
                {
                    if (CarControlj4.Life_Gestion > iDegatsBalles)
                        CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - iDegatsBalles;
                    else
                    {
                        CarControlj4.Life_Gestion = 0;
                    }
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 1;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1f;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 1;
                    Transform EFFI1;
                    EFFI1 = Instantiate(VibraGat4);
                    EFFI1.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                }

                // With the default damage, Carj4 at 2 before the hit is clamped to 0 and then
                // killed by this test.
                if (CarControlj4.Life_Gestion >= 0 && CarControlj4.Life_Gestion < iDegatsBalles)
                {
                    Transform EXPLOS;
                    EXPLOS = Instantiate(createPrefab4);
                    EXPLOS.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    // The pair (3, 4), shooter first.
                    ScriptPopUp.PopUpKill(3, 4, 1);
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                    Colli_Grenades.vStealCrown(3, 4);
                    MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                    // Tallied on CarControlj3 under KillJoueur4.
                    CarControlj3.KillJoueur4++;

                    MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20f;
                    MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;
                    CarControlj4.CollSolText = true;
                    GestionDeLaGame.TirConfettis = true;
                    
                    // Carj4 at -1 is skipped by both tests for every later bullet.
                    CarControlj4.Life_Gestion = -1;

                    Transform ConfettiClone;
                    ConfettiClone = Instantiate(createPrefabConfetti);
                    ConfettiClone.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone2;
                    ConfettiClone2 = Instantiate(createPrefabConfetti2);
                    ConfettiClone2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone3;
                    ConfettiClone3 = Instantiate(createPrefabConfetti3);
                    ConfettiClone3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform ConfettiClone4;
                    ConfettiClone4 = Instantiate(createPrefabConfetti4);
                    ConfettiClone4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Transform EFFID4;
                    EFFID4 = Instantiate(VibraDeath4);
                    EFFID4.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                }
                // FeedBackWhitej4 is written on every Carj4 hit by this bullet.
                FeedBackWhitej4.RankFeedback = 18;
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

                Destroy(this.gameObject);
            }

            else if (collision.gameObject.tag == "Terrain")
            {
                // A Terrain hit by a Bulletj3 only spawns the impact effect and removes the
                // bullet.
                Transform VIBRFINI;
                VIBRFINI = Instantiate(createPrefab3);
                VIBRFINI.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                Destroy(this.gameObject);

            }
        }

    }
    /// <summary>
    /// Starts homing. A bullet can lock only onto a BonusJoueur object that belongs to a player
    /// other than its own shooter. That player's MagnitudeVoiture must also be above 15 at the
    /// moment of the trigger; at exactly 15 or below, the trigger is ignored and is not checked
    /// again later. Bullets with any other tag never lock.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // BulletJ2 bullets may lock onto BonusJoueur1, BonusJoueur3 or BonusJoueur4. Each bonus is
        // checked against the MagnitudeVoiture of CarControl, CarControlj3 or CarControlj4
        // respectively.
        if (this.gameObject.tag == "BulletJ2")
        {
            // Once the bullet is locked, every further trigger is ignored, even one that would
            // otherwise qualify.
            if (bLocked == false)
            {
                // A collider carries one tag, so at most one test in this nested chain can match,
                // and the order of the tests does not change which target is chosen.
                if (other.gameObject.tag == "BonusJoueur1" && CarControl.MagnitudeVoiture > 15f)
                {
                    bLocked = true;
                    // The target is the trigger object's own transform, so Update follows that
                    // object wherever it moves.
                    lookAtTarget = other.transform;
                }
                else
                {
                    if (other.gameObject.tag == "BonusJoueur3" && CarControlj3.MagnitudeVoiture > 15f)
                    {
                        bLocked = true;
                        lookAtTarget = other.transform;
                    }
                    else
                    {
                        if (other.gameObject.tag == "BonusJoueur4" && CarControlj4.MagnitudeVoiture > 15f)
                        {
                            bLocked = true;
                            lookAtTarget = other.transform;
                        }
                    }
                }
            }
        }

        else if (this.gameObject.tag == "Bullet")
        {
            // Bullet bullets may lock onto BonusJoueur2, BonusJoueur3 or BonusJoueur4, gated by
            // CarControl2, CarControlj3 and CarControlj4.
            if (bLocked == false)
            {
                // BonusJoueur2 pairs with CarControl2's MagnitudeVoiture, matching the way the tag
                // Car maps to CarControl2 in OnCollisionEnter.
                if (other.gameObject.tag == "BonusJoueur2" && CarControl2.MagnitudeVoiture > 15f)
                {
                    // The lock flag and the target are always set together.
                    bLocked = true;
                    lookAtTarget = other.transform;
                }
                else
                {
                    if (other.gameObject.tag == "BonusJoueur3" && CarControlj3.MagnitudeVoiture > 15f)
                    {
                        bLocked = true;
                        lookAtTarget = other.transform;
                    }
                    else
                    {
                        if (other.gameObject.tag == "BonusJoueur4" && CarControlj4.MagnitudeVoiture > 15f)
                        {
                            bLocked = true;
                            lookAtTarget = other.transform;
                        }
                    }
                }
            }
        }
        else if (this.gameObject.tag == "Bulletj3")
        {
            // Bulletj3 bullets may lock onto BonusJoueur2, BonusJoueur1 or BonusJoueur4, each
            // gated by the matching controller's MagnitudeVoiture above 15.
            if (bLocked == false)
            {
                if (other.gameObject.tag == "BonusJoueur2" && CarControl2.MagnitudeVoiture > 15f)
                {
                    bLocked = true;
                    lookAtTarget = other.transform;
                }
                else
                {
                    // BonusJoueur1 is gated by CarControl, the same controller that holds Car1's
                    // life.
                    if (other.gameObject.tag == "BonusJoueur1" && CarControl.MagnitudeVoiture > 15f)
                    {
                        bLocked = true;
                        lookAtTarget = other.transform;
                    }
                    else
                    {
                        if (other.gameObject.tag == "BonusJoueur4" && CarControlj4.MagnitudeVoiture > 15f)
                        {
                            bLocked = true;
                            lookAtTarget = other.transform;
                        }
                    }
                }
            }
        }
        else if (this.gameObject.tag == "Bulletj4")
        {
            // Bulletj4 bullets may lock onto BonusJoueur2, BonusJoueur3 or BonusJoueur1, each
            // gated by the matching controller's MagnitudeVoiture.
            if (bLocked == false)
            {
                if (other.gameObject.tag == "BonusJoueur2" && CarControl2.MagnitudeVoiture > 15f)
                {
                    bLocked = true;
                    lookAtTarget = other.transform;
                }
                else
                {
                    if (other.gameObject.tag == "BonusJoueur3" && CarControlj3.MagnitudeVoiture > 15f)
                    {
                        bLocked = true;
                        lookAtTarget = other.transform;
                    }
                    else
                    {
                    // The last test in the chain for this tag: BonusJoueur1, gated by CarControl.
                    // If it fails too, the bullet keeps flying straight and can still lock on a
                    // later trigger.
                    if (other.gameObject.tag == "BonusJoueur1" && CarControl.MagnitudeVoiture > 15f)
                       {
                            bLocked = true;
                            lookAtTarget = other.transform;
                       }
                    }
                }
            }
        }
    }
}
