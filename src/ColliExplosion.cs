/*
 * Resolves weapon hits among four player cars by comparing two tags. When this trigger volume
 * touches a collider, this object's tag picks the shooting player and the weapon family: Explo1-4,
 * Bullet/BulletJ2/Bulletj3/Bulletj4 or Mine1-4. The other collider's tag picks the victim car. An
 * accepted hit books damage and hit stats in the static MenuDeScores records, then lowers the
 * victim's static Life_Gestion. If that value falls below 1, the same call books the kill for both
 * players, sets shared flags, calls the pop-up, sound and crown routines, and spawns two effect
 * objects. All of this state is static, so every instance of this component shares it.
 */
using UnityEngine;

/// <summary>
/// Unity delivers OnTriggerEnter only if this object has a trigger collider and either it or the
/// car has a Rigidbody. The object's tag must exactly match one of the twelve weapon tags tested
/// below; with any other tag the method does nothing.
/// </summary>
public class ColliExplosion : MonoBehaviour {

    /// <summary>
    /// Death effect spawned on every kill, whatever the weapon or victim. It appears at this
    /// projectile's position, not at the victim car's, so it must be assigned on each weapon prefab
    /// that can score a kill.
    /// </summary>
    public Transform createPrefab;
    /// <summary>
    /// Spawned on a kill of the car tagged Car1, whose life is CarControl.Life_Gestion. The other
    /// fields follow the victim in the same way: VibraDeath2 for tag Car, VibraDeath3 for Carj3 and
    /// VibraDeath4 for Carj4.
    /// </summary>
    public Transform VibraDeath;
    /// <summary>
    /// The shooter has no bearing on which of these four is used. Swapping two of them in the
    /// Inspector swaps which victim's kill spawns each object.
    /// </summary>
    public Transform VibraDeath2;
    public Transform VibraDeath3;
    public Transform VibraDeath4;

    /// <summary>
    /// Damage for the four explosion tags only; missile and mine branches subtract a literal 2
    /// instead. Because this field is private and has no SerializeField, Unity neither serializes
    /// nor shows it, so 8 is what every instance uses. Example: a victim at 10 drops to 2 after one
    /// explosion and to -6 after a second, and the second hit runs the kill branch.
    /// </summary>
    private int iDegatsExplosion = 8;

    /// <summary>
    /// Runs once per trigger entry. A GameObject carries only one tag, so at most one of the twelve
    /// weapon blocks matches, and its else-if chain then picks at most one victim. Nothing here
    /// destroys or disables the projectile, so each new entry by a car that passes the guard
    /// applies the damage again.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
//pour j1 explosion    
        if (gameObject.tag == "Explo1")
        {
            // Tag Car is player 2's car: its life and fDelayImu are static fields of CarControl2.
            // This block has no branch for player 1's own tag Car1, so an Explo1 touching its
            // owner's car changes nothing.
            if (collision.gameObject.tag == "Car")
            {
                // This guard covers the whole hit, stats included. A car at 0 or below is ignored,
                // so a dead car cannot be killed or scored twice. fDelayImu must be strictly
                // negative. Example: life 8 with fDelayImu -0.1 takes the hit; life 8 with
                // fDelayImu 0 takes nothing.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    // Stats are booked with the full damage before life is reduced, so overkill
                    // counts in full. A victim at 3 still adds 8 to player 1's DegatEffectuer and
                    // 8 to player 2's DegatSubit.
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + iDegatsExplosion;
                    // TirToucher rises once for each accepted trigger entry, whether or not the
                    // hit kills, so it can exceed NbrKill by any amount.
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + iDegatsExplosion;

                    // Plain subtraction with no clamp, so life can go negative: 5 - 8 gives -3.
                    // The guard above then keeps the negative value from being hit again.
                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - iDegatsExplosion;
                    // The kill test is "below 1", so a remaining 0 counts as dead. Example: 8 - 8
                    // = 0 kills, while 9 - 8 = 1 survives and needs another hit.
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        // The clone starts at the prefab's stored position until the next line
                        // moves it onto this projectile.
                        particu = Instantiate(createPrefab);
                        // Copies the projectile's x, y and z one by one, which gives the same
                        // point as transform.position. The effect therefore sits where the weapon
                        // was when it touched, not on the car.
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        // Kill bookkeeping: the shooter's NbrKill and Scores, the victim's
                        // NbrMort, and a per-opponent counter on the shooter's controller class.
                        // Here that counter is CarControl.KillJoueur2, for player 1 killing player
                        // 2.
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        CarControl.KillJoueur2 = CarControl.KillJoueur2 + 1;
                        // Every kill in this method is worth a flat 20 points, whatever the
                        // weapon. Damage dealt adds nothing to Scores here.
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        // Explosion kills go to KillKamikaze. The missile and mine blocks below
                        // both use KillBombes, so those two families share one counter.
                        MenuDeScores.ScoresJoueur1.KillKamikaze = MenuDeScores.ScoresJoueur1.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        // CollSolText on the victim's controller and the shared
                        // GestionDeLaGame.TirConfettis are only ever set to true in this method;
                        // nothing here resets them.
                        GestionDeLaGame.TirConfettis = true;
                        // Arguments are shooter number, victim number and a third value. The third
                        // value is 3 in all explosion branches, 2 in missile branches and 4 in
                        // mine branches. Victim numbers follow the tags: Car1 is 1, Car is 2,
                        // Carj3 is 3 and Carj4 is 4.
                        ScriptPopUp.PopUpKill(1, 2, 3);
                        // Called with the argument 1 on every kill in this method, whatever the
                        // weapon or the players.
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        // vStealCrown receives the same shooter and victim pair as PopUpKill, in
                        // the same order.
                        Colli_Grenades.vStealCrown(1, 2);

						// VibraDeath2 is used because the victim here is the Car-tagged player 2.
						Transform vibraa = Instantiate(VibraDeath2);
						// Placed 0.2 units above the projectile's height, while the death effect
						// sits exactly at the projectile.
						vibraa.position = new Vector3(transform.position.x,transform.position.y+0.2f, transform.position.z);


                        /// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Carj3 maps to CarControlj3. The guard and damage are the same as above, but the
                // victim stats go to ScoresJoueur3.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + iDegatsExplosion;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - iDegatsExplosion;
                    // Example: CarControlj3 at 16 dies on the second explosion (16 - 8 - 8 = 0).
                    // At 17 it survives two, leaving 1, and dies on a third.
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        // Player 1's controller keeps a separate counter for each opponent, so a
                        // kill on player 3 goes to KillJoueur3, not to the KillJoueur2 used in the
                        // branch above.
                        CarControl.KillJoueur3 = CarControl.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        MenuDeScores.ScoresJoueur1.KillKamikaze = MenuDeScores.ScoresJoueur1.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 3, 3): shooter 1, victim 3, and the explosion-group value
                        // 3.
                        ScriptPopUp.PopUpKill(1, 3, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 3);
						
						// VibraDeath3 goes with the Carj3 victim, whoever fired.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Last victim test for Explo1. Any other collider, including Car1 and anything
                // untagged as a car, fails all three tests and leaves every value untouched.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + iDegatsExplosion;

                    // Example: CarControlj4 at 4 ends at -4. The kill branch runs once, and later
                    // Explo1 entries are refused by the guard because -4 is not above 0.
                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - iDegatsExplosion;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        // Pair counter for player 1 killing player 4, again held on CarControl.
                        CarControl.KillJoueur4 = CarControl.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        MenuDeScores.ScoresJoueur1.KillKamikaze = MenuDeScores.ScoresJoueur1.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 4, 3): shooter 1, victim 4, explosion group.
                        ScriptPopUp.PopUpKill(1, 4, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 4);
						
						// VibraDeath4 pairs with the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x, transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
        }

//pour j2 explosion
        if (gameObject.tag == "Explo2")
        {
            // Player 2's explosion: shooter stats go to ScoresJoueur2 and pair counters to
            // CarControl2.KillJoueurN. Player 2's own tag Car has no branch here. Car1 is player
            // 1, whose life is CarControl's static field.
            if (collision.gameObject.tag == "Car1")
            {
                // Same guard as every branch, read here from CarControl.
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + iDegatsExplosion;

                    // Example: CarControl at 12 drops to 4 after one explosion and stays alive,
                    // since 4 is not below 1.
                    CarControl.Life_Gestion = CarControl.Life_Gestion - iDegatsExplosion;
                    // A kill recorded here credits player 2 and debits player 1 in the lines that
                    // follow.
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // Player 2's pair counter for killing player 1 lives on CarControl2. It is
                        // not one of CarControl's own KillJoueur fields.
                        CarControl2.KillJoueur1 = CarControl2.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillKamikaze = MenuDeScores.ScoresJoueur2.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 1, 3): shooter 2, victim 1, explosion group.
                        ScriptPopUp.PopUpKill(2, 1, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 1);
						
						// The victim is Car1, so the plain VibraDeath field is used.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 2 hitting player 3: victim stats go to ScoresJoueur3 and life to
                // CarControlj3.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + iDegatsExplosion;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - iDegatsExplosion;
                    // Example: CarControlj3 at 1 goes to -7 and dies at once. The full 8 still
                    // goes into both damage stats two lines above.
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur3 counts player 2's kills of player 3.
                        CarControl2.KillJoueur3 = CarControl2.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillKamikaze = MenuDeScores.ScoresJoueur2.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 3, 3): shooter 2, victim 3, explosion group.
                        ScriptPopUp.PopUpKill(2, 3, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 3);

						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 2 hitting player 4. This is the last test in the Explo2 chain, so any
                // unmatched collider ends the method here with no effect.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + iDegatsExplosion;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - iDegatsExplosion;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur4 counts player 2's kills of player 4.
                        CarControl2.KillJoueur4 = CarControl2.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillKamikaze = MenuDeScores.ScoresJoueur2.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 4, 3): shooter 2, victim 4, explosion group.
                        ScriptPopUp.PopUpKill(2, 4, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j3 explosion 
        if (gameObject.tag == "Explo3")
        {
            // Player 3's explosion tests Car1, Car and Carj4 and skips its own Carj3. The order
            // differs from earlier blocks, but since only one tag can match, the order does not
            // change the result.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    // Shooter stats go to ScoresJoueur3 throughout this block. The victim here is
                    // player 1, so ScoresJoueur1 takes the damage.
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + iDegatsExplosion;

                    CarControl.Life_Gestion = CarControl.Life_Gestion - iDegatsExplosion;
                    // Example: CarControl at 8 reaches exactly 0 and is killed, because the test
                    // is "below 1", not "below 0".
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // Player 3's pair counters are on CarControlj3; this one is for killing
                        // player 1.
                        CarControlj3.KillJoueur1 = CarControlj3.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillKamikaze = MenuDeScores.ScoresJoueur3.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 1, 3): shooter 3, victim 1, explosion group.
                        ScriptPopUp.PopUpKill(3, 1, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Car")
            {
                // Player 3 hitting player 2: the Car tag reads and writes CarControl2's static
                // life and fDelayImu.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + iDegatsExplosion;

                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - iDegatsExplosion;
                    // A kill here updates ScoresJoueur3 as the killer and ScoresJoueur2 as the one
                    // who died.
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur2 counts player 3's kills of player 2.
                        CarControlj3.KillJoueur2 = CarControlj3.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillKamikaze = MenuDeScores.ScoresJoueur3.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 2, 3): shooter 3, victim 2, explosion group.
                        ScriptPopUp.PopUpKill(3, 2, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 2);
						
						// VibraDeath2 for the Car victim.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 3 hitting player 4, the last test for Explo3.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + iDegatsExplosion;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - iDegatsExplosion;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur4 counts player 3's kills of player 4.
                        CarControlj3.KillJoueur4 = CarControlj3.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillKamikaze = MenuDeScores.ScoresJoueur3.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 4, 3): shooter 3, victim 4, explosion group.
                        ScriptPopUp.PopUpKill(3, 4, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j4 explosion 
        if (gameObject.tag == "Explo4")
        {
            // Player 4's explosion tests Car1, Carj3 and Car, skipping its own Carj4. Shooter
            // stats go to ScoresJoueur4 and pair counters to CarControlj4.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + iDegatsExplosion;

                    CarControl.Life_Gestion = CarControl.Life_Gestion - iDegatsExplosion;
                    // Example: CarControl at 2 ends at -6. Player 1 takes 8 in DegatSubit even
                    // though only 2 life was left.
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur1 counts player 4's kills of player 1.
                        CarControlj4.KillJoueur1 = CarControlj4.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillKamikaze = MenuDeScores.ScoresJoueur4.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 1, 3): shooter 4, victim 1, explosion group.
                        ScriptPopUp.PopUpKill(4, 1, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 4 hitting player 3 through CarControlj3's static fields.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + iDegatsExplosion;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - iDegatsExplosion;
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur3 counts player 4's kills of player 3.
                        CarControlj4.KillJoueur3 = CarControlj4.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillKamikaze = MenuDeScores.ScoresJoueur4.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 3, 3): shooter 4, victim 3, explosion group.
                        ScriptPopUp.PopUpKill(4, 3, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 3);
						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Car")
            {
                // Player 4 hitting player 2, the last test for Explo4.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + iDegatsExplosion;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + iDegatsExplosion;

                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - iDegatsExplosion;
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur2 counts player 4's kills of player 2.
                        CarControlj4.KillJoueur2 = CarControlj4.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillKamikaze = MenuDeScores.ScoresJoueur4.KillKamikaze + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 2, 3): shooter 4, victim 2, explosion group.
                        ScriptPopUp.PopUpKill(4, 2, 3);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 2);
						
						// VibraDeath2 for the Car victim.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
        }

//pour j1 missile       
        if (gameObject.tag == "Bullet")
        {
            // Bullet with no number is player 1's missile. Player 2's tag is BulletJ2 with a
            // capital J, and players 3 and 4 use a lowercase j. The tag comparison is exact, so a
            // prefab tagged Bulletj2 or BulletJ3 matches no block.
            if (collision.gameObject.tag == "Car")
            {
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    // Missile hits use a literal 2 rather than iDegatsExplosion. The stats and the life
                    // line each hold their own 2, so tuning means changing all three together.
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 2;

                    // Example: a car at 3 drops to 1 and survives; the next missile leaves -1 and
                    // kills. A car at 8 needs four missiles, the fourth leaving exactly 0.
                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - 2;
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        CarControl.KillJoueur2 = CarControl.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        // Missile kills go to KillBombes instead of KillKamikaze; everything else
                        // in the kill block matches the explosion version.
                        MenuDeScores.ScoresJoueur1.KillBombes = MenuDeScores.ScoresJoueur1.KillBombes + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 2, 2): shooter 1, victim 2, and the missile-group value 2.
                        ScriptPopUp.PopUpKill(1, 2, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 2);
						
						// The victim determines the vibration object here too: VibraDeath2 for the
						// Car victim.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 1's missile hitting player 3. It deals 2 like the branch above, not
                // iDegatsExplosion.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 2;

                    // Example: CarControlj3 at 2 reaches 0 and dies. Player 1's DegatEffectuer and
                    // player 3's DegatSubit each rise by 2.
                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - 2;
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        // CarControl.KillJoueur3 is shared by all three of player 1's weapon
                        // kinds, so it does not tell an explosion kill from a missile or mine
                        // kill.
                        CarControl.KillJoueur3 = CarControl.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        MenuDeScores.ScoresJoueur1.KillBombes = MenuDeScores.ScoresJoueur1.KillBombes + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 3, 2): shooter 1, victim 3, missile group.
                        ScriptPopUp.PopUpKill(1, 3, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 3);
						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 1's missile hitting player 4, the last test for Bullet. A Car1 collider
                // falls through every test.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 2;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - 2;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        // CarControl.KillJoueur4, the same counter explosion and mine kills of
                        // player 4 by player 1 add to.
                        CarControl.KillJoueur4 = CarControl.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        MenuDeScores.ScoresJoueur1.KillBombes = MenuDeScores.ScoresJoueur1.KillBombes + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 4, 2): shooter 1, victim 4, missile group.
                        ScriptPopUp.PopUpKill(1, 4, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j2 missile        
        if (gameObject.tag == "BulletJ2")
        {
            // Player 2's missile, tag BulletJ2. The victim tests are Car1, Carj3 and Carj4, with
            // no branch for player 2's own tag Car.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 2;

                    // Example: CarControl at 5 goes to 3, then 1, and only the third missile,
                    // leaving -1, kills.
                    CarControl.Life_Gestion = CarControl.Life_Gestion - 2;
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur1, shared with player 2's explosion and mine kills
                        // of player 1.
                        CarControl2.KillJoueur1 = CarControl2.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillBombes = MenuDeScores.ScoresJoueur2.KillBombes + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 1, 2): shooter 2, victim 1, missile group.
                        ScriptPopUp.PopUpKill(2, 1, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 2's missile hitting player 3 through CarControlj3.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 2;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - 2;
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur3 counts this pairing for every weapon kind.
                        CarControl2.KillJoueur3 = CarControl2.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillBombes = MenuDeScores.ScoresJoueur2.KillBombes + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 3, 2): shooter 2, victim 3, missile group.
                        ScriptPopUp.PopUpKill(2, 3, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 3);
						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 2's missile hitting player 4, the last test for BulletJ2.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 2;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - 2;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur4 counts this pairing.
                        CarControl2.KillJoueur4 = CarControl2.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillBombes = MenuDeScores.ScoresJoueur2.KillBombes + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 4, 2): shooter 2, victim 4, missile group.
                        ScriptPopUp.PopUpKill(2, 4, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j3 missile        
        if (gameObject.tag == "Bulletj3")
        {
            // Player 3's missile, tag Bulletj3 with a lowercase j. It tests Car1, Car and Carj4.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 2;

                    // Example: CarControl at 1 goes to -1 and dies on the first missile.
                    CarControl.Life_Gestion = CarControl.Life_Gestion - 2;
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur1 counts player 3's kills of player 1, whatever
                        // the weapon.
                        CarControlj3.KillJoueur1 = CarControlj3.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillBombes = MenuDeScores.ScoresJoueur3.KillBombes + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 1, 2): shooter 3, victim 1, missile group.
                        ScriptPopUp.PopUpKill(3, 1, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Car")
            {
                // Player 3's missile hitting player 2 through CarControl2.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 2;

                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - 2;
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur2 counts this pairing.
                        CarControlj3.KillJoueur2 = CarControlj3.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillBombes = MenuDeScores.ScoresJoueur3.KillBombes + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 2, 2): shooter 3, victim 2, missile group.
                        ScriptPopUp.PopUpKill(3, 2, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 2);
						
						// VibraDeath2 for the Car victim.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 3's missile hitting player 4, the last test for Bulletj3.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 2;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - 2;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur4 counts this pairing.
                        CarControlj3.KillJoueur4 = CarControlj3.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillBombes = MenuDeScores.ScoresJoueur3.KillBombes + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 4, 2): shooter 3, victim 4, missile group.
                        ScriptPopUp.PopUpKill(3, 4, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j4 missile        
        if (gameObject.tag == "Bulletj4")
        {
            // Player 4's missile, tag Bulletj4. It tests Car1, Carj3 and Car, skipping its own
            // Carj4.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 2;

                    // Example: CarControl at 6 survives two missiles (6 to 4 to 2) and dies on the
                    // third, landing on 0.
                    CarControl.Life_Gestion = CarControl.Life_Gestion - 2;
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur1 counts player 4's kills of player 1.
                        CarControlj4.KillJoueur1 = CarControlj4.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillBombes = MenuDeScores.ScoresJoueur4.KillBombes + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 1, 2): shooter 4, victim 1, missile group.
                        ScriptPopUp.PopUpKill(4, 1, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 4's missile hitting player 3 through CarControlj3.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 2;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - 2;
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur3 counts this pairing.
                        CarControlj4.KillJoueur3 = CarControlj4.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillBombes = MenuDeScores.ScoresJoueur4.KillBombes + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 3, 2): shooter 4, victim 3, missile group.
                        ScriptPopUp.PopUpKill(4, 3, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 3);
						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Car")
            {
                // Player 4's missile hitting player 2, the last test for Bulletj4.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 2;

                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - 2;
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur2 counts this pairing.
                        CarControlj4.KillJoueur2 = CarControlj4.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillBombes = MenuDeScores.ScoresJoueur4.KillBombes + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 2, 2): shooter 4, victim 2, missile group.
                        ScriptPopUp.PopUpKill(4, 2, 2);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 2);
						
						// VibraDeath2 for the Car victim.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j1 mine
        if (gameObject.tag == "Mine1")
        {
            // Mine1 is player 1's mine. Mines deal the same 2 as missiles and also add to
            // KillBombes. A mine kill differs from a missile kill only in the third PopUpKill
            // argument, 4 instead of 2.
            if (collision.gameObject.tag == "Car")
            {
                // The mine applies the same guard, so a car whose fDelayImu is still 0 or above
                // can touch a mine without any effect.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 2;

                    // Example: CarControl2 at 4 drops to 2 on the first entry and to 0 on a
                    // second, which kills.
                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - 2;
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        CarControl.KillJoueur2 = CarControl.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        // KillBombes, the counter the missile blocks also use, so the mine and
                        // missile totals cannot be separated from this field.
                        MenuDeScores.ScoresJoueur1.KillBombes = MenuDeScores.ScoresJoueur1.KillBombes + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 2, 4): shooter 1, victim 2, and the mine-group value 4.
                        ScriptPopUp.PopUpKill(1, 2, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 2);
						
						// VibraDeath2 for the Car victim.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 1's mine hitting player 3 through CarControlj3.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 2;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - 2;
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        // CarControl.KillJoueur3, also used by player 1's explosion and missile
                        // kills of player 3.
                        CarControl.KillJoueur3 = CarControl.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        MenuDeScores.ScoresJoueur1.KillBombes = MenuDeScores.ScoresJoueur1.KillBombes + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 3, 4): shooter 1, victim 3, mine group.
                        ScriptPopUp.PopUpKill(1, 3, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 3);
						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 1's mine hitting player 4, the last test for Mine1. It has no branch for
                // Car1, so player 1 cannot be hurt by their own mine here.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur1.DegatEffectuer = MenuDeScores.ScoresJoueur1.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur1.TirToucher = MenuDeScores.ScoresJoueur1.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 2;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - 2;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur1.NbrKill = MenuDeScores.ScoresJoueur1.NbrKill + 1;
                        // CarControl.KillJoueur4 counts this pairing.
                        CarControl.KillJoueur4 = CarControl.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 20;
                        MenuDeScores.ScoresJoueur1.KillBombes = MenuDeScores.ScoresJoueur1.KillBombes + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(1, 4, 4): shooter 1, victim 4, mine group.
                        ScriptPopUp.PopUpKill(1, 4, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(1, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j2 mine
        if (gameObject.tag == "Mine2")
        {
            // Mine2 is player 2's mine. Shooter stats go to ScoresJoueur2 and pair counters to
            // CarControl2.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 2;

                    // Example: CarControl at 3 drops to 1 and survives; the next entry leaves -1
                    // and kills.
                    CarControl.Life_Gestion = CarControl.Life_Gestion - 2;
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur1 counts player 2's kills of player 1.
                        CarControl2.KillJoueur1 = CarControl2.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillBombes = MenuDeScores.ScoresJoueur2.KillBombes + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 1, 4): shooter 2, victim 1, mine group.
                        ScriptPopUp.PopUpKill(2, 1, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>

                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 2's mine hitting player 3 through CarControlj3.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 2;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - 2;
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur3 counts this pairing.
                        CarControl2.KillJoueur3 = CarControl2.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillBombes = MenuDeScores.ScoresJoueur2.KillBombes + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 3, 4): shooter 2, victim 3, mine group.
                        ScriptPopUp.PopUpKill(2, 3, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 3);
						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 2's mine hitting player 4, the last test for Mine2.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur2.DegatEffectuer = MenuDeScores.ScoresJoueur2.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur2.TirToucher = MenuDeScores.ScoresJoueur2.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 2;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - 2;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur2.NbrKill = MenuDeScores.ScoresJoueur2.NbrKill + 1;
                        // CarControl2.KillJoueur4 counts this pairing.
                        CarControl2.KillJoueur4 = CarControl2.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 20;
                        MenuDeScores.ScoresJoueur2.KillBombes = MenuDeScores.ScoresJoueur2.KillBombes + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(2, 4, 4): shooter 2, victim 4, mine group.
                        ScriptPopUp.PopUpKill(2, 4, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(2, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j3 mine
        if (gameObject.tag == "Mine3")
        {
            // Mine3 is player 3's mine. It tests Car1, Car and Carj4, with CarControlj3 holding
            // the pair counters.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 2;

                    // Example: CarControl at 2 reaches exactly 0 and dies.
                    CarControl.Life_Gestion = CarControl.Life_Gestion - 2;
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur1 counts this pairing.
                        CarControlj3.KillJoueur1 = CarControlj3.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillBombes = MenuDeScores.ScoresJoueur3.KillBombes + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 1, 4): shooter 3, victim 1, mine group.
                        ScriptPopUp.PopUpKill(3, 1, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Car")
            {
                // Player 3's mine hitting player 2 through CarControl2.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 2;

                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - 2;
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur2 counts this pairing.
                        CarControlj3.KillJoueur2 = CarControlj3.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillBombes = MenuDeScores.ScoresJoueur3.KillBombes + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 2, 4): shooter 3, victim 2, mine group.
                        ScriptPopUp.PopUpKill(3, 2, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 2);
						
						// VibraDeath2 for the Car victim.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj4")
            {
                // Player 3's mine hitting player 4, the last test for Mine3.
                if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur3.DegatEffectuer = MenuDeScores.ScoresJoueur3.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur3.TirToucher = MenuDeScores.ScoresJoueur3.TirToucher + 1;
                    MenuDeScores.ScoresJoueur4.DegatSubit = MenuDeScores.ScoresJoueur4.DegatSubit + 2;

                    CarControlj4.Life_Gestion = CarControlj4.Life_Gestion - 2;
                    if (CarControlj4.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        MenuDeScores.ScoresJoueur3.NbrKill = MenuDeScores.ScoresJoueur3.NbrKill + 1;
                        // CarControlj3.KillJoueur4 counts this pairing.
                        CarControlj3.KillJoueur4 = CarControlj3.KillJoueur4 + 1;
                        MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 20;
                        MenuDeScores.ScoresJoueur3.KillBombes = MenuDeScores.ScoresJoueur3.KillBombes + 1;
                        MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj4.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(3, 4, 4): shooter 3, victim 4, mine group.
                        ScriptPopUp.PopUpKill(3, 4, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(3, 4);
						
						// VibraDeath4 for the Carj4 victim.
						Transform vibraa = Instantiate(VibraDeath4);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }

//pour j4 mine
        if (gameObject.tag == "Mine4")
        {
            // Mine4 is player 4's mine. It tests Car1, Carj3 and Car, with CarControlj4 holding
            // the pair counters.
            if (collision.gameObject.tag == "Car1")
            {
                if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur1.DegatSubit = MenuDeScores.ScoresJoueur1.DegatSubit + 2;

                    // Example: CarControl at 7 takes four entries to die (7, 5, 3, 1, then -1).
                    CarControl.Life_Gestion = CarControl.Life_Gestion - 2;
                    if (CarControl.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur1 counts this pairing.
                        CarControlj4.KillJoueur1 = CarControlj4.KillJoueur1 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillBombes = MenuDeScores.ScoresJoueur4.KillBombes + 1;
                        MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 1, 4): shooter 4, victim 1, mine group.
                        ScriptPopUp.PopUpKill(4, 1, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 1);
						
						// VibraDeath for the Car1 victim.
						Transform vibraa = Instantiate(VibraDeath);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Carj3")
            {
                // Player 4's mine hitting player 3 through CarControlj3.
                if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur3.DegatSubit = MenuDeScores.ScoresJoueur3.DegatSubit + 2;

                    CarControlj3.Life_Gestion = CarControlj3.Life_Gestion - 2;
                    if (CarControlj3.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur3 counts this pairing.
                        CarControlj4.KillJoueur3 = CarControlj4.KillJoueur3 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillBombes = MenuDeScores.ScoresJoueur4.KillBombes + 1;
                        MenuDeScores.ScoresJoueur3.NbrMort = MenuDeScores.ScoresJoueur3.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControlj3.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 3, 4): shooter 4, victim 3, mine group.
                        ScriptPopUp.PopUpKill(4, 3, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 3);
						
						// VibraDeath3 for the Carj3 victim.
						Transform vibraa = Instantiate(VibraDeath3);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
            else if (collision.gameObject.tag == "Car")
            {
                // Player 4's mine hitting player 2, the final test in the method. A collider
                // matching none of these tags falls through and nothing changes.
                if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0)
                {
                    MenuDeScores.ScoresJoueur4.DegatEffectuer = MenuDeScores.ScoresJoueur4.DegatEffectuer + 2;
                    MenuDeScores.ScoresJoueur4.TirToucher = MenuDeScores.ScoresJoueur4.TirToucher + 1;
                    MenuDeScores.ScoresJoueur2.DegatSubit = MenuDeScores.ScoresJoueur2.DegatSubit + 2;

                    CarControl2.Life_Gestion = CarControl2.Life_Gestion - 2;
                    if (CarControl2.Life_Gestion < 1)
                    {
                        Transform particu;

                        particu = Instantiate(createPrefab);
                        particu.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                        MenuDeScores.ScoresJoueur4.NbrKill = MenuDeScores.ScoresJoueur4.NbrKill + 1;
                        // CarControlj4.KillJoueur2 counts this pairing.
                        CarControlj4.KillJoueur2 = CarControlj4.KillJoueur2 + 1;
                        MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 20;
                        MenuDeScores.ScoresJoueur4.KillBombes = MenuDeScores.ScoresJoueur4.KillBombes + 1;
                        MenuDeScores.ScoresJoueur2.NbrMort = MenuDeScores.ScoresJoueur2.NbrMort + 1;

                        /// <Pour Pop up et sons>
                        CarControl2.CollSolText = true;
                        GestionDeLaGame.TirConfettis = true;
                        // PopUpKill(4, 2, 4): shooter 4, victim 2, mine group.
                        ScriptPopUp.PopUpKill(4, 2, 4);
                        ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(1);
                        Colli_Grenades.vStealCrown(4, 2);
						
						// VibraDeath2 for the Car victim; like the other three, it is spawned
						// after the shared flags, pop-up, sound and crown calls.
						Transform vibraa = Instantiate(VibraDeath2);
						vibraa.position = new Vector3(transform.position.x ,transform.position.y+0.2f, transform.position.z);
						/// </Pour Pop up et sons>
                    }
                }
            }
        }



    }


}
