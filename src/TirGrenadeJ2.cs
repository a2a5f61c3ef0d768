/*
 * Turns player two's gamepad presses into bomb throws, one shot per press. Each frame it reopens
 * the X and Y latches for buttons that are up. Then, while CarControl2.Life_Gestion is above zero,
 * it fires from one of four branches picked by CarControl2.bKami and BombeArriere. Every shot
 * spawns the projectile and two companion prefabs, spends a static CarControl2 ammo count, zeroes
 * CarControl2.fDelayImu, pushes rb upward, bumps a MenuDeScores counter and plays the AudioSource.
 * Kami mode switches itself off once iNbBiggyBombes drops below one.
 */
using UnityEngine;
using XInputDotNetPure;
using UnityEngine.UI;

public class TirGrenadeJ2 : MonoBehaviour {
	/// <summary>
	/// One-shot latch for X, shared by the normal and kami forward throws. It is set when a throw
	/// fires and cleared only in a live frame where X reads Released, so holding X down fires once.
	/// </summary>
	private bool bLockx;
	/// <summary>
	/// Same latch for Y and the rear mines.
	/// </summary>
	private bool bLocky;


	/// <summary>
	/// Thrown projectile in normal mode and rear mine in both modes; createprefab2 and
	/// createprefab3 are spawned beside it at the car with no force.
	/// </summary>
	public Transform createprefab;
	public Transform createprefab2;
	public Transform createprefab3;

	public Transform BombeMaxi;

	public GameObject GoTo;
	public Transform ExploSionLoader;
	public Transform Confetti;
	public Transform Confetti2;
	public Transform Confetti3;
	public Transform Confetti4;
	public GameObject ConfettiStarter;


	/// <summary>
	/// Chooses this component's role: false reads X and throws forward, true reads Y and drops
	/// mines behind. Both branches test it, so in each mode exactly one of them can run.
	/// </summary>
	public bool BombeArriere;



	public GameObject rb;

	public float fSpeed = 2000f;
	public float fCadence = 10f;



	public float fDelayExplo;

	public static float fActualDelay;
	public static float fdelaytotal;

	public float fForceSaut = 300000f;


	// Use this for initialization
	void Start () {
		bLockx = false; 
		bLocky = false; 


	}
	
	// Update is called once per frame
	void Update () {

		// While Life_Gestion is zero or less nothing runs, not even the latch reset. A latch set
		// before that stays set until a live frame sees the button up.
		if (CarControl2.Life_Gestion > 0) {


			GamePadState state = GamePad.GetState (PlayerIndex.Two);
			GamePadButtons buttons = state.Buttons;

			if(buttons.X == ButtonState.Released){
				bLockx = false; 
			}

			GamePadState state2 = GamePad.GetState (PlayerIndex.Two);
			GamePadButtons buttons2 = state2.Buttons;

			if(buttons2.Y == ButtonState.Released){
				bLocky = false; 
			}

			if (!CarControl2.bKami) {

				if (BombeArriere == false) {

					// BOMBES AVANT



					GamePadState state0 = GamePad.GetState (PlayerIndex.Two);
					GamePadButtons buttons0 = state0.Buttons;

					// Fires only in a frame where X is down, iNbBombes is above zero,
					// GestionDeLaGame.bPasbouger is false and the latch is open. With iNbBombes at
					// 1, one press fires and leaves 0, and later presses do nothing.
					if (buttons0.X == ButtonState.Pressed && CarControl2.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false) {



						// Every firing branch zeroes this shared static, so any shot, forward or
						// rear, resets it.
						CarControl2.fDelayImu = 0f;


						Transform Boum1 = Instantiate (createprefab);
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
						Boum1.transform.rotation = GoTo.transform.rotation;
						// The bomb's facing comes from GoTo, but the push follows the car's own
						// forward axis at twice fSpeed, 4000 with the default 2000.
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * fSpeed * 2f);


						Transform Boum2 = Instantiate (createprefab2);
						Boum2.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
						Boum2.transform.rotation = GoTo.transform.rotation;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

						bLockx = true;

						CarControl2.iNbBombes--;

						Transform Boum4 = Instantiate (Confetti);
						Boum4.position = ConfettiStarter.transform.position;
						Boum4.transform.rotation = ConfettiStarter.transform.rotation;

						Transform Boum5 = Instantiate (Confetti2);
						Boum5.position = ConfettiStarter.transform.position;
						Boum5.transform.rotation = ConfettiStarter.transform.rotation;

						Transform Boum6 = Instantiate (Confetti3);
						Boum6.position = ConfettiStarter.transform.position;
						Boum6.transform.rotation = ConfettiStarter.transform.rotation;

						Transform Boum7 = Instantiate (Confetti4);
						Boum7.position = ConfettiStarter.transform.position;
						Boum7.transform.rotation = ConfettiStarter.transform.rotation;

						rb.GetComponent<Rigidbody> ().AddForce (0, fForceSaut, 0);


						MenuDeScores.ScoresJoueur2.Bombetiret += 1;

						GetComponent<AudioSource> ().Play ();



					}

				}

				//END OF BOMBES AVANT



				if (BombeArriere == true) {


					// BOMBES ARRIERE

					GamePadState state0 = GamePad.GetState (PlayerIndex.Two);
					GamePadButtons buttons0 = state0.Buttons;

					if (buttons0.Y == ButtonState.Pressed && CarControl2.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false) {



						CarControl2.fDelayImu = 0f;


						Transform Boum1 = Instantiate (createprefab);
						// The mine spawns one unit behind along the car's own backward axis, so
						// the offset turns with the car.
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.2f + 0.0172f, transform.position.z) - transform.forward;
						Boum1.transform.rotation = GoTo.transform.rotation;
						// Negative force along forward pushes the mine backward at plain fSpeed,
						// half the forward throw's strength.
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * -fSpeed);


						Transform Boum2 = Instantiate (createprefab2);
						Boum2.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						bLocky = true;

						CarControl2.iNbBombes--;

						rb.GetComponent<Rigidbody> ().AddForce (0f, fForceSaut, 0f);


						MenuDeScores.ScoresJoueur2.Minetiret += 1;

						GetComponent<AudioSource> ().Play ();



					}

				}

				// END OF BOMBES ARRIERE

			}

			else {

				//KAMIKAZE !!!!!



				if (BombeArriere == false) {

					// BOMBES AVANT



					GamePadState state0 = GamePad.GetState (PlayerIndex.Two);
					GamePadButtons buttons0 = state0.Buttons;

					if (buttons0.X == ButtonState.Pressed && CarControl2.iNbBiggyBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false) {



						CarControl2.fDelayImu = 0f;


						Transform Boum1 = Instantiate (BombeMaxi);
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.8f, transform.position.z);
						Boum1.transform.rotation = GoTo.transform.rotation;
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * fSpeed * 2f);


						Transform Boum2 = Instantiate (createprefab2);
						Boum2.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
						Boum2.transform.rotation = GoTo.transform.rotation;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

						bLockx = true;

						// Three are taken per throw while the gate only asks for more than zero. 5
						// leaves 2, the next throw leaves -1, and the check at the end of this
						// branch then turns kami mode off.
						CarControl2.iNbBiggyBombes -= 3;

						Transform Boum4 = Instantiate (Confetti);
						Boum4.position = ConfettiStarter.transform.position;
						Boum4.transform.rotation = ConfettiStarter.transform.rotation;

						Transform Boum5 = Instantiate (Confetti2);
						Boum5.position = ConfettiStarter.transform.position;
						Boum5.transform.rotation = ConfettiStarter.transform.rotation;

						Transform Boum6 = Instantiate (Confetti3);
						Boum6.position = ConfettiStarter.transform.position;
						Boum6.transform.rotation = ConfettiStarter.transform.rotation;

						Transform Boum7 = Instantiate (Confetti4);
						Boum7.position = ConfettiStarter.transform.position;
						Boum7.transform.rotation = ConfettiStarter.transform.rotation;

						rb.GetComponent<Rigidbody> ().AddForce (0, fForceSaut, 0);

						MenuDeScores.ScoresJoueur2.Bombetiret += 1;

						GetComponent<AudioSource> ().Play ();



					}

				}

				//END OF BOMBES AVANT



				if (BombeArriere == true) {


					// BOMBES ARRIERE

					if(XInputDotNetPure.GamePad.GetState (PlayerIndex.Two).Buttons.Y == ButtonState.Pressed && CarControl2.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false)
					{



						// In kami mode the rear mine is the same as in normal mode and still
						// spends regular iNbBombes.
						CarControl2.fDelayImu = 0f;


						Transform Boum1 = Instantiate (createprefab);
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.2f + 0.0172f, transform.position.z) - transform.forward;
						Boum1.transform.rotation = GoTo.transform.rotation;
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * -fSpeed);


						Transform Boum2 = Instantiate (createprefab2);
						Boum2.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						bLocky = true;

						CarControl2.iNbBombes--;

						rb.GetComponent<Rigidbody> ().AddForce (0f, fForceSaut, 0f);


						MenuDeScores.ScoresJoueur2.Minetiret += 1;

						GetComponent<AudioSource> ().Play ();



					}

				}

				// END OF BOMBES ARRIERE



				//DECOMPTE


				if(CarControl2.iNbBiggyBombes < 1)
				{
					// Checked in every kami frame, even without a shot, so kami mode entered with
					// iNbBiggyBombes below one ends in that same frame. The next frame uses the
					// normal branches.
					CarControl2.bKami = false;

				}


																

				// FIN DECOMPTE


			}


			//END OF KAMIKAZE


		}
				
	}
}
