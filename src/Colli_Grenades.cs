/*
 * Drives a thrown grenade in a four-player car game: it counts down a lifetime each frame and
 * bursts when that runs out, and on contact it applies damage, scoring and kill effects to
 * whichever car it hit. The grenade's own tag ("Bullet", "BulletJ2", "Bulletj3" or "Bulletj4")
 * selects the shooter, and the other object's tag selects the victim. Health, immunity, crown
 * flags and score records are static fields on CarControl, CarControl2, CarControlj3, CarControlj4
 * and MenuDeScores, so every grenade instance reads and writes the same per-player state.
 * OnCollisionEnter calls vStealCrown on each kill to move the crown from the victim to the killer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One component per grenade object. It keeps no per-player data of its own; only its inspector
/// fields and fTimeLife differ between instances.
/// </summary>
public class Colli_Grenades : MonoBehaviour {

	/// <summary>
	/// Damage taken off the victim's Life_Gestion on a hit, and added to the shooter's
	/// DegatEffectuer and the victim's DegatSubit. Any value above 100 turns a kill into the
	/// KillKamikaze case, with pop-up variant 3.
	/// </summary>
	public int Dommages_Grenades;

	/// <summary>
	/// createPrefab spawns on a "Field" hit. createPrefab3 spawns on every car hit and on timeout,
	/// and createPrefab2 only on hits against the "Car1" car. createPrefab4 spawns on a kill,
	/// createPrefab5 on every self-destruction, and createPrefab6 only on timeout.
	/// </summary>
	public Transform createPrefab;
	public Transform createPrefab2;
	public Transform createPrefab3;
	public Transform createPrefab4;
	public Transform createPrefab5;
	public Transform createPrefab6;
	/// <summary>
	/// The four confetti prefabs are all instantiated together, at the grenade's exact position,
	/// whenever a hit brings a victim's Life_Gestion below 1.
	/// </summary>
	public Transform createPrefabConfetti;
	public Transform createPrefabConfetti2;
	public Transform createPrefabConfetti3;
	public Transform createPrefabConfetti4;
	/// <summary>
	/// VibraEx to VibraEx4 are indexed by victim: VibraEx for the "Car1" car (CarControl), VibraEx2
	/// for "Car" (CarControl2), VibraEx3 for "Carj3" and VibraEx4 for "Carj4". One spawns on each
	/// hit that deals damage.
	/// </summary>
	public Transform VibraEx;
	public Transform VibraEx2;
	public Transform VibraEx3;
	public Transform VibraEx4;
	/// <summary>
	/// VibraDeath to VibraDeath4 follow the same victim indexing as VibraEx, but spawn only when
	/// the hit is a kill.
	/// </summary>
	public Transform VibraDeath;
	public Transform VibraDeath2;
	public Transform VibraDeath3;
	public Transform VibraDeath4;

	/// <summary>
	/// Remaining life, decreased by a fixed 0.05 per frame rather than per second. The real
	/// duration therefore depends on frame rate: a value of 3 lasts about 60 frames, roughly one
	/// second at 60 fps.
	/// </summary>
	public float fTimeLife;

	/// <summary>
	/// Chooses pop-up variant 4 instead of 2 for kills dealt with damage of 100 or less. This class
	/// never writes it, so it stays at whatever the prefab or spawning code sets.
	/// </summary>
	public bool CollMine = false;

	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {

		// The subtraction happens before the test, so a grenade spawned with fTimeLife at or below
		// 0 bursts on its very first Update.
		fTimeLife -= 0.05f;
		// Timeout path: it spawns effects and destroys the grenade, but applies no damage and
		// touches no score or player state.
		if (fTimeLife < 0.0f) {


			// All three burst effects are offset 0.2 upward from the grenade, which matches the
			// offset used by the hit effects in OnCollisionEnter.
			Transform createEffectColl = Instantiate (createPrefab3);
			createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

			Transform createEffectColl3 = Instantiate (createPrefab5);
			createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

			Transform createEffectColl4 = Instantiate (createPrefab6);
			createEffectColl4.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

			// Destroy takes effect at the end of the frame, so a collision handled in the same
			// frame can still run and spawn its own effects.
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Runs once per physics contact. A "Field" hit applies to every grenade, and then exactly one
	/// shooter block runs, chosen by this grenade's tag. Inside a block, a car tag that matches
	/// applies damage if the victim is alive and not immune, records stats, and handles the kill. A
	/// grenade only destroys itself at the end, and only when bCallDestroy was set, so contact with
	/// "Terrain" or any other tag leaves it alive.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
			
		// This flag gathers the reasons to self-destruct so that the closing effect and Destroy
		// happen once, even if several checks match.
		bool bCallDestroy = false;

		// Field contact is checked before the shooter blocks and for every grenade tag. It spawns
		// createPrefab and ends the grenade without damaging anyone.
		if (collision.gameObject.tag == "Field") {
			Transform createEffectColl = Instantiate (createPrefab);
			createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

			bCallDestroy = true;
		}


		// Player 1's grenade. No branch here matches "Car1", which is player 1's own car, so
		// touching it neither damages nor destroys this grenade.
		if (this.gameObject.tag == "Bullet") {
			if (collision.gameObject.tag == "Terrain") {
				// Terrain contact only damps the grenade instead of ending it. Each bounce keeps
				// 30% of the velocity, for example 10 → 3 → 0.9, so it settles quickly until it
				// hits something else or its fTimeLife runs out.
				GetComponent<Rigidbody> ().velocity *= 0.3f;
			}

			// Tag "Car" belongs to CarControl2, which is player 2, and this pairing holds in every
			// block below.
			if (collision.gameObject.tag == "Car") {
				// The impact effect spawns even when the following check rejects the hit, so an
				// immune or already dead car still shows the impact.
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				// A hit counts only while the victim has positive health and its fDelayImu has
				// dropped below zero. A car set to -1 by an earlier kill is skipped until
				// something outside this class restores its health.
				if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0.0f) {

					// Stats move in pairs: the shooter's DegatEffectuer and the victim's
					// DegatSubit both grow by the same damage, and TirToucher counts hits that
					// went through, not throws.
					MenuDeScores.ScoresJoueur1.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur1.TirToucher;

					MenuDeScores.ScoresJoueur2.DegatSubit += Dommages_Grenades;

					// Worked example: with Life_Gestion at 30 and damage at 25, the result is 5,
					// so the car survives. With damage at 40 the result is -10, which falls below
					// 1 and triggers the kill block.
					CarControl2.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx2);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					// The kill test is "< 1" because health is an integer here: any result of 0 or
					// less means death.
					if (CarControl2.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J1 KILL LE JOUEUR 2) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						// Kill effects use the grenade's exact position, unlike the hit effects,
						// which are raised by 0.2.
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						// The pop-up variant depends on the grenade, not the victim: damage above
						// 100 gives variant 3 and a KillKamikaze point, a CollMine grenade gives
						// 4, and an ordinary grenade gives 2. The arguments are (killer, victim,
						// variant), and each branch also calls
						// ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE with 1.
						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur1.KillKamikaze;
							ScriptPopUp.PopUpKill (1, 2, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (1, 2);
						} else {
							// CollMine is only consulted when damage is 100 or less. A grenade
							// with CollMine set and damage above 100 still takes the KillKamikaze
							// branch.
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (1, 2, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (1, 2);
							}
							else
							{
								ScriptPopUp.PopUpKill (1, 2, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (1, 2);
							}
						}

						// These updates run on every kill whichever pop-up branch ran. The
						// killer's NbrKill and Scores go up, the victim's NbrMort goes up, and the
						// kill is also tallied per victim on the killer's controller; here that is
						// CarControl.KillJoueur2 for player 1 killing player 2.
						++MenuDeScores.ScoresJoueur1.NbrKill;
						CarControl.KillJoueur2 ++;
						// vStealCrown already ran inside the branch above. If the victim held the
						// crown, that call cleared it, and only counter updates come between the
						// two calls, so this second call finds no crown on the victim and changes
						// nothing.
						vStealCrown (1, 2);
						// A kill is worth a flat 20 points, whatever the damage dealt.
						MenuDeScores.ScoresJoueur1.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur2.NbrMort;

						//END VFX/SoundFX KILL (J1 KILL LE JOUEUR 2)

						CarControl2.CollSolText = true;
						// GestionDeLaGame.TirConfettis is a single shared flag, so any kill by any
						// player sets it.
						GestionDeLaGame.TirConfettis = true;
						// Forcing health to exactly -1 gives a fixed value whatever the overshoot.
						// Because the guard above requires a value above 0, later grenades skip
						// this car.
						CarControl2.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath2);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}
					
				// The victim's FeedBackWhite index is set to 6 on every contact with that car,
				// including hits rejected by the health and immunity guard.
				FeedBackWhitej2.RankFeedback = 6;
				// Contact with a car always ends the grenade, whether or not damage was applied.
				bCallDestroy = true;
			}

			// Same flow as the "Car" branch, with CarControlj3 and ScoresJoueur3 as the victim,
			// and VibraEx3, VibraDeath3 and FeedBackWhitej3 for the effects.
			if (collision.gameObject.tag == "Carj3") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur1.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur1.TirToucher;

					MenuDeScores.ScoresJoueur3.DegatSubit += Dommages_Grenades;

					CarControlj3.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx3);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControlj3.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J1 KILL LE JOUEUR 3) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur1.KillKamikaze;
							ScriptPopUp.PopUpKill (1, 3, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (1, 3);
						} else {
							if (CollMine == false) {
								ScriptPopUp.PopUpKill (1, 3, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (1, 3);
							}
							else
							{
								ScriptPopUp.PopUpKill (1, 3, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (1, 3);
							}
						}

						++MenuDeScores.ScoresJoueur1.NbrKill;
						CarControl.KillJoueur3 ++;
						vStealCrown (1, 3);
						MenuDeScores.ScoresJoueur1.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur3.NbrMort;

						//END VFX/SoundFX KILL (J1 KILL LE JOUEUR 3)

						CarControlj3.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControlj3.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath3);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej3.RankFeedback = 6;
				bCallDestroy = true;
			}

			// Player 1 hitting player 4: CarControlj4, ScoresJoueur4, VibraEx4, VibraDeath4 and
			// FeedBackWhitej4 take the victim's place. The kill is tallied in
			// CarControl.KillJoueur4.
			if (collision.gameObject.tag == "Carj4") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur1.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur1.TirToucher;

					MenuDeScores.ScoresJoueur4.DegatSubit += Dommages_Grenades;

					CarControlj4.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx4);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControlj4.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J1 KILL LE JOUEUR 4) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur1.KillKamikaze;
							ScriptPopUp.PopUpKill (1, 4, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (1, 4);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (1, 4, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (1, 4);
							}
							else
							{
								vStealCrown (1, 4);
								ScriptPopUp.PopUpKill (1, 4, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							}
						}

						++MenuDeScores.ScoresJoueur1.NbrKill;
						CarControl.KillJoueur4 ++;
						vStealCrown (1, 4);
						MenuDeScores.ScoresJoueur1.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur4.NbrMort;

						//END VFX/SoundFX KILL (J1 KILL LE JOUEUR 4)

						CarControlj4.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControlj4.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath4);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej4.RankFeedback = 6;
				bCallDestroy = true;
			}
		}

		// Player 2's grenade, with the roles of players 1 and 2 swapped. It has no "Car" branch,
		// so player 2's own car is ignored.
		if (this.gameObject.tag == "BulletJ2") {
			// As for the other shooters, Terrain slows player 2's grenades to 0.3 of their speed.
			if (collision.gameObject.tag == "Terrain") {
				GetComponent<Rigidbody> ().velocity *= 0.3f;
			}

			// Only hits on the "Car1" car spawn createPrefab2 in addition to createPrefab3. The
			// blocks for players 3 and 4 keep this same extra effect.
			if (collision.gameObject.tag == "Car1") {
				Transform createEffectColl2 = Instantiate (createPrefab2);
				createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				// The victim here is player 1, whose health, immunity and crown flag live in
				// CarControl.
				if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur2.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur2.TirToucher;

					MenuDeScores.ScoresJoueur1.DegatSubit += Dommages_Grenades;

					CarControl.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl3 = Instantiate (VibraEx);
					createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControl.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J2 KILL LE JOUEUR 1) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						// Same three-way pop-up choice as in player 1's block, with 2 as the
						// killer argument. Every branch ends in vStealCrown(2, 1), so the crown
						// goes to player 2 if player 1 held it.
						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur2.KillKamikaze;
							ScriptPopUp.PopUpKill (2, 1, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (2, 1);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (2, 1, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (2, 1);
							}
							else
							{
								ScriptPopUp.PopUpKill (2, 1, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (2, 1);
							}
						}

						++MenuDeScores.ScoresJoueur2.NbrKill;
						// Player 2's per-victim kill tallies live on CarControl2, so this records
						// player 2 killing player 1.
						CarControl2.KillJoueur1 ++;
						vStealCrown (2, 1);
						MenuDeScores.ScoresJoueur2.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur1.NbrMort;

						//END VFX/SoundFX KILL (J2 KILL LE JOUEUR 1)

						CarControl.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControl.Life_Gestion = -1;

						Transform createEffectColl9 = Instantiate (VibraDeath);
						createEffectColl9.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				// FeedbackWhite is the feedback holder for player 1's car; the other victims use
				// FeedBackWhitej2 to j4.
				FeedbackWhite.RankFeedback = 6;
				bCallDestroy = true;
			}

			// Player 2 hitting player 3. It follows the same guard, damage, kill and feedback
			// order as every victim branch.
			if (collision.gameObject.tag == "Carj3") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur2.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur2.TirToucher;

					MenuDeScores.ScoresJoueur3.DegatSubit += Dommages_Grenades;

					CarControlj3.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx3);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControlj3.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J2 KILL LE JOUEUR 3) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur2.KillKamikaze;
							ScriptPopUp.PopUpKill (2, 3, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (2, 3);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (2, 3, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (2, 3);
							}
							else
							{
								ScriptPopUp.PopUpKill (2, 3, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (2, 3);
							}
						}
						++MenuDeScores.ScoresJoueur2.NbrKill;
						// Recorded as CarControl2.KillJoueur3, on the killer's controller as in
						// the other branches.
						CarControl2.KillJoueur3 ++;
						vStealCrown (2, 3);
						MenuDeScores.ScoresJoueur2.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur3.NbrMort;

						//END VFX/SoundFX KILL (J2 KILL LE JOUEUR 3)

						CarControlj3.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControlj3.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath3);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej3.RankFeedback = 6;
				bCallDestroy = true;
			}

			// Player 2 hitting player 4, with CarControlj4 as the victim and the kill tallied in
			// CarControl2.KillJoueur4.
			if (collision.gameObject.tag == "Carj4") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur2.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur2.TirToucher;

					MenuDeScores.ScoresJoueur4.DegatSubit += Dommages_Grenades;

					CarControlj4.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx4);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControlj4.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J2 KILL LE JOUEUR 4) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur2.KillKamikaze;
							ScriptPopUp.PopUpKill (2, 4, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (2, 4);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (2, 4, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (2, 4);
							}
							else
							{
								ScriptPopUp.PopUpKill (2, 4, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (2, 4);
							}
						}

						++MenuDeScores.ScoresJoueur2.NbrKill;
						CarControl2.KillJoueur4 ++;
						vStealCrown (2, 4);
						MenuDeScores.ScoresJoueur2.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur4.NbrMort;

						//END VFX/SoundFX KILL (J2 KILL LE JOUEUR 4)

						CarControlj4.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControlj4.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath4);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej4.RankFeedback = 6;
				bCallDestroy = true;
			}
		}

		// Player 3's grenade. Its tag is spelled "Bulletj3", with a lower-case j unlike
		// "BulletJ2". The comparisons are exact string matches, so the tag set on the prefab must
		// match this spelling. It ignores "Carj3", player 3's own car.
		if (this.gameObject.tag == "Bulletj3") {
			if (collision.gameObject.tag == "Terrain") {
				GetComponent<Rigidbody> ().velocity *= 0.3f;
			}

			// Player 3 hitting player 1, so the "Car1" extra effect createPrefab2 is spawned as
			// well.
			if (collision.gameObject.tag == "Car1") {
				Transform createEffectColl2 = Instantiate (createPrefab2);
				createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur3.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur3.TirToucher;

					MenuDeScores.ScoresJoueur1.DegatSubit += Dommages_Grenades;

					CarControl.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl3 = Instantiate (VibraEx);
					createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControl.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J3 KILL LE JOUEUR 1) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur3.KillKamikaze;
							ScriptPopUp.PopUpKill (3, 1, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (3, 1);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (3, 1, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (3, 1);
							}
							else
							{
								ScriptPopUp.PopUpKill (3, 1, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (3, 1);
							}
						}

						++MenuDeScores.ScoresJoueur3.NbrKill;
						// Player 3's kill tallies live on CarControlj3, indexed by victim.
						CarControlj3.KillJoueur1 ++;
						vStealCrown (3, 1);
						MenuDeScores.ScoresJoueur3.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur1.NbrMort;

						//END VFX/SoundFX KILL (J3 KILL LE JOUEUR 1)

						CarControl.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControl.Life_Gestion = -1;

						Transform createEffectColl9 = Instantiate (VibraDeath);
						createEffectColl9.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedbackWhite.RankFeedback = 6;
				bCallDestroy = true;
			}

			// Player 3 hitting player 2, whose state is in CarControl2 under the "Car" tag.
			if (collision.gameObject.tag == "Car") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur3.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur3.TirToucher;

					MenuDeScores.ScoresJoueur2.DegatSubit += Dommages_Grenades;

					CarControl2.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx2);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControl2.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J3 KILL LE JOUEUR 2) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur3.KillKamikaze;
							ScriptPopUp.PopUpKill (3, 2, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (3, 2);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (3, 2, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (3, 2);
							}
							else
							{
								ScriptPopUp.PopUpKill (3, 2, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (3, 2);
							}
						}

						++MenuDeScores.ScoresJoueur3.NbrKill;
						// This call comes before the kill counter here, unlike the other branches.
						// vStealCrown reads only the crown flags, so the order makes no difference
						// to the result.
						vStealCrown (3, 2);
						CarControlj3.KillJoueur2 ++;
						MenuDeScores.ScoresJoueur3.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur2.NbrMort;

						//END VFX/SoundFX KILL (J3 KILL LE JOUEUR 2)

						CarControl2.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControl2.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath2);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej2.RankFeedback = 6;
				bCallDestroy = true;
			}

			// Player 3 hitting player 4. Every step writes ScoresJoueur3 for the shooter and
			// ScoresJoueur4 for the victim.
			if (collision.gameObject.tag == "Carj4") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControlj4.Life_Gestion > 0 && CarControlj4.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur3.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur3.TirToucher;

					MenuDeScores.ScoresJoueur4.DegatSubit += Dommages_Grenades;

					CarControlj4.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx4);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControlj4.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J3 KILL LE JOUEUR 4) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur3.KillKamikaze;
							// The crown moves before the pop-up call in this branch. The same
							// vStealCrown(3, 4) runs on every kill path here, so the final crown
							// state is the same.
							vStealCrown (3, 4);
							ScriptPopUp.PopUpKill (3, 4, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (3, 4, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (3, 4);
							}
							else
							{
								ScriptPopUp.PopUpKill (3, 4, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (3, 4);
							}
						}

						++MenuDeScores.ScoresJoueur3.NbrKill;
						CarControlj3.KillJoueur4 ++;
						vStealCrown (3, 4);
						MenuDeScores.ScoresJoueur3.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur4.NbrMort;

						//END VFX/SoundFX KILL (J3 KILL LE JOUEUR 4)

						CarControlj4.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControlj4.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath4);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej4.RankFeedback = 6;
				bCallDestroy = true;
			}
		}


		// Player 4's grenade, with tag "Bulletj4". It handles "Car1", "Carj3" and "Car" and
		// ignores "Carj4", player 4's own car.
		if (this.gameObject.tag == "Bulletj4") {
			if (collision.gameObject.tag == "Terrain") {
				GetComponent<Rigidbody> ().velocity *= 0.3f;
			}

			// Player 4 hitting player 1. Like every "Car1" hit, it spawns both createPrefab2 and
			// createPrefab3.
			if (collision.gameObject.tag == "Car1") {
				Transform createEffectColl2 = Instantiate (createPrefab2);
				createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControl.Life_Gestion > 0 && CarControl.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur4.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur4.TirToucher;

					MenuDeScores.ScoresJoueur1.DegatSubit += Dommages_Grenades;

					CarControl.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl3 = Instantiate (VibraEx);
					createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControl.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J4 KILL LE JOUEUR 1) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur4.KillKamikaze;
							ScriptPopUp.PopUpKill (4, 1, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (4, 1);
						} else {
							if(CollMine == false)
							{
								ScriptPopUp.PopUpKill (4, 1, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (4, 1);
							}
							else
							{
								ScriptPopUp.PopUpKill (4, 1, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (4, 1);
							}
						}

						++MenuDeScores.ScoresJoueur4.NbrKill;
						// Player 4's kill tallies live on CarControlj4, indexed by victim.
						CarControlj4.KillJoueur1 ++;
						vStealCrown (4, 1);
						MenuDeScores.ScoresJoueur4.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur1.NbrMort;

						//END VFX/SoundFX KILL (J4 KILL LE JOUEUR 1)

						CarControl.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControl.Life_Gestion = -1;

						Transform createEffectColl9 = Instantiate (VibraDeath);
						createEffectColl9.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedbackWhite.RankFeedback = 6;
				bCallDestroy = true;
			}

			// Player 4 hitting player 3. The effects use VibraEx3 and VibraDeath3 because those
			// are tied to the victim, not the shooter.
			if (collision.gameObject.tag == "Carj3") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControlj3.Life_Gestion > 0 && CarControlj3.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur4.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur4.TirToucher;

					MenuDeScores.ScoresJoueur3.DegatSubit += Dommages_Grenades;

					CarControlj3.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx3);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControlj3.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J4 KILL LE JOUEUR 3) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur4.KillKamikaze;
							// Call order varies between branches in this block, but each path
							// calls vStealCrown(4, 3) once before the shared repeat below, so the
							// crown ends up the same.
							vStealCrown (4, 3);
							ScriptPopUp.PopUpKill (4, 3, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
						} else {
							if(CollMine == false)
							{
								vStealCrown (4, 3);
								ScriptPopUp.PopUpKill (4, 3, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							}
							else
							{
								ScriptPopUp.PopUpKill (4, 3, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (4, 3);
							}
						}

						++MenuDeScores.ScoresJoueur4.NbrKill;
						CarControlj4.KillJoueur3 ++;
						vStealCrown (4, 3);
						MenuDeScores.ScoresJoueur4.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur3.NbrMort;

						//END VFX/SoundFX KILL (J4 KILL LE JOUEUR 3)

						CarControlj3.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControlj3.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath3);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej3.RankFeedback = 6;
				bCallDestroy = true;
			}

			// Player 4 hitting player 2, checked last in this block. The tags are mutually
			// exclusive, so only one car branch can match a contact.
			if (collision.gameObject.tag == "Car") {
				Transform createEffectColl = Instantiate (createPrefab3);
				createEffectColl.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

				if (CarControl2.Life_Gestion > 0 && CarControl2.fDelayImu < 0.0f) {

					MenuDeScores.ScoresJoueur4.DegatEffectuer += Dommages_Grenades;
					++MenuDeScores.ScoresJoueur4.TirToucher;

					MenuDeScores.ScoresJoueur2.DegatSubit += Dommages_Grenades;

					CarControl2.Life_Gestion -= Dommages_Grenades;

					Transform createEffectColl2 = Instantiate (VibraEx2);
					createEffectColl2.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);

					if (CarControl2.Life_Gestion < 1) {

						//VFX/SoundFX KILL (J4 KILL LE JOUEUR 2) :
						Transform createEffectColl4 = Instantiate(createPrefab4);
						createEffectColl4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl5 = Instantiate(createPrefabConfetti);
						createEffectColl5.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl6 = Instantiate(createPrefabConfetti2);
						createEffectColl6.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl7 = Instantiate(createPrefabConfetti3);
						createEffectColl7.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						Transform createEffectColl8 = Instantiate(createPrefabConfetti4);
						createEffectColl8.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

						if (Dommages_Grenades > 100) {
							++MenuDeScores.ScoresJoueur4.KillKamikaze;
							ScriptPopUp.PopUpKill (4, 2, 3);
							ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							vStealCrown (4, 2);
						} else {
							if(CollMine == false)
							{
								// As in the other branches, moving the crown before the pop-up is
								// harmless, since vStealCrown depends only on the crown flags.
								vStealCrown (4, 2);
								ScriptPopUp.PopUpKill (4, 2, 2);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
							}
							else
							{
								ScriptPopUp.PopUpKill (4, 2, 4);
								ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (1);
								vStealCrown (4, 2);
							}
						}
						++MenuDeScores.ScoresJoueur4.NbrKill;
						// Recorded on CarControlj4 as player 4's kill of player 2.
						CarControlj4.KillJoueur2 ++;
						vStealCrown (4, 2);
						MenuDeScores.ScoresJoueur4.Scores += 20.0f;
						++MenuDeScores.ScoresJoueur2.NbrMort;

						//END VFX/SoundFX KILL (J4 KILL LE JOUEUR 2)

						CarControl2.CollSolText = true;
						GestionDeLaGame.TirConfettis = true;
						CarControl2.Life_Gestion = -1;

						Transform createEffectColl3 = Instantiate (VibraDeath2);
						createEffectColl3.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}
				}

				FeedBackWhitej2.RankFeedback = 6;
				bCallDestroy = true;
			}
		}


		// A single exit point: a "Field" or car contact spawns the closing createPrefab5 effect
		// once and removes the grenade. A timeout uses the same effect together with createPrefab3
		// and createPrefab6.
		if (bCallDestroy) {
			Transform createEffectCollEnd = Instantiate(createPrefab5);
			createEffectCollEnd.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

			// Destroy is deferred to the end of the frame, so if another contact is reported
			// before then, this handler can run again on the same grenade.
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// Moves the crown to the killer, but only if the victim holds it. Both arguments are player
	/// numbers from 1 to 4: 1 for CarControl, 2 for CarControl2, 3 for CarControlj3 and 4 for
	/// CarControlj4. It is public and static, so it uses only the shared crown flags and no grenade
	/// state.
	/// </summary>
	public static void vStealCrown(int iWhoKilled, int iWhoIhaveKilled)
	{
		// This starts false, so a victim number outside 1 to 4 matches no case and the method
		// returns without changes.
		bool bIHaveTheCrown = false;
		// First step: decide only whether the victim has the crown. Who gets it is settled in the
		// second switch.
		switch(iWhoIhaveKilled)
		{
		case 1:
			if(CarControl.bActiveCrown == true)
				bIHaveTheCrown = true;
			break;
		case 2:
			if(CarControl2.bActiveCrown == true)
				bIHaveTheCrown = true;
			break;
		case 3:
			if(CarControlj3.bActiveCrown == true)
				bIHaveTheCrown = true;
			break;
		case 4:
			if(CarControlj4.bActiveCrown == true)
				bIHaveTheCrown = true;
			break;
		}

		// If the victim has no crown, nothing happens, even if the killer holds it. Repeated calls
		// after a transfer are therefore no-ops.
		if (bIHaveTheCrown == true) {
			// Each case sets the killer's flag and clears the other three, so after a transfer
			// exactly one player holds the crown. With a victim holding the crown and a killer
			// number outside 1 to 4, no case matches and the victim keeps it.
			switch (iWhoKilled) {
			case 1:
				// The argument passed is the killer's number plus 4, so 5 to 8 for players 1 to 4.
				// This is distinct from the value 1 that the kill paths in OnCollisionEnter pass.
				ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (5);
				CarControl.bActiveCrown = true;
				CarControl2.bActiveCrown = false;
				CarControlj3.bActiveCrown = false;
				CarControlj4.bActiveCrown = false;
				break;
			case 2:
				ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (6);
				CarControl.bActiveCrown = false;
				CarControl2.bActiveCrown = true;
				CarControlj3.bActiveCrown = false;
				CarControlj4.bActiveCrown = false;
				break;
			case 3:
				ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (7);
				CarControl.bActiveCrown = false;
				CarControl2.bActiveCrown = false;
				CarControlj3.bActiveCrown = true;
				CarControlj4.bActiveCrown = false;
				break;
			case 4:
				ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE (8);
				CarControl.bActiveCrown = false;
				CarControl2.bActiveCrown = false;
				CarControlj3.bActiveCrown = false;
				CarControlj4.bActiveCrown = true;
				break;
			}
		}
	}
}
