/*
 * Turns player three's gamepad presses into bomb throws and mine drops, firing once per press.
 * Each frame it reopens the X and Y latches for buttons that are up. Then, while
 * CarControlj3.Life_Gestion is above zero, it chooses a branch from CarControlj3.bKami and
 * BombeArriere. A shot spawns the projectile and two companion prefabs, spends a static
 * CarControlj3 ammo count, zeroes CarControlj3.fDelayImu, pushes rb upward, adds to
 * MenuDeScores.ScoresJoueur3 and plays the AudioSource. Kami mode ends itself when iNbBiggyBombes
 * falls below one.
 */
using UnityEngine;
using XInputDotNetPure;
using UnityEngine.UI;

public class TirGrenadej3 : MonoBehaviour {
	/// <summary>
	/// Latch for X shared by the normal and kami forward throws. It is set on a throw and reopened
	/// only in a live frame where X reads Released, so a held button throws once.
	/// </summary>
	private bool bLockx;
	/// <summary>
	/// Same latch for Y and the rear mine drops.
	/// </summary>
	private bool bLocky;

	public Transform createprefab;
	public Transform createprefab2;
	public Transform createprefab3;

	/// <summary>
	/// Used instead of createprefab only by the kami forward throw, which spawns it 0.8 above the
	/// car instead of 0.2.
	/// </summary>
	public Transform BombeMaxi;

	public Transform Confetti;
	public Transform Confetti2;
	public Transform Confetti3;
	public Transform Confetti4;
	public GameObject GoTo;
	public GameObject ConfettiStarter;
	public Transform ExploSionLoader;


	/// <summary>
	/// False makes this component throw forward on X, true makes it drop mines on Y. Update never
	/// assigns it, so only one of each mode's two branches runs.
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

		// The latch resets sit inside this check too, so a latch closed when the car's
		// Life_Gestion reaches zero stays closed until a live frame with the button up.
		if (CarControlj3.Life_Gestion > 0) {
			
			GamePadState state = GamePad.GetState (PlayerIndex.Three);
			GamePadButtons buttons = state.Buttons;

			if(buttons.X == ButtonState.Released){
				bLockx = false; 
			}

			GamePadState state2 = GamePad.GetState (PlayerIndex.Three);
			GamePadButtons buttons2 = state2.Buttons;

			if(buttons2.Y == ButtonState.Released){
				bLocky = false; 
			}

			if (!CarControlj3.bKami) {

				if (BombeArriere == false) {

					// BOMBES AVANT

					GamePadState state0 = GamePad.GetState (PlayerIndex.Three);
					GamePadButtons buttons0 = state0.Buttons;

					// All four must hold in the same frame: X down, iNbBombes above zero,
					// GestionDeLaGame.bPasbouger false and the X latch open.
					if (buttons0.X == ButtonState.Pressed && CarControlj3.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false) {



						CarControlj3.fDelayImu = 0f;


						Transform Boum1 = Instantiate (createprefab);
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
						Boum1.transform.rotation = GoTo.transform.rotation;
						// Facing comes from GoTo, but the push follows the car's own forward axis
						// at fSpeed times 2, so 4000 with the default 2000.
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * fSpeed * 2f);


						Transform Boum2 = Instantiate (createprefab2);
						Boum2.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
						Boum2.transform.rotation = GoTo.transform.rotation;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

						bLockx = true;

						// Checked above zero just before, so one press takes iNbBombes from 1 to 0
						// and further presses do nothing.
						CarControlj3.iNbBombes--;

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


						MenuDeScores.ScoresJoueur3.Bombetiret += 1;

						GetComponent < AudioSource>().Play();

					}

				}

				//END OF BOMBES AVANT

				if (BombeArriere == true) {

					// BOMBES ARRIERE

					GamePadState state0 = GamePad.GetState (PlayerIndex.Three);
					GamePadButtons buttons0 = state0.Buttons;

					if (buttons0.Y == ButtonState.Pressed && CarControlj3.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false) {



						CarControlj3.fDelayImu = 0f;


						Transform Boum1 = Instantiate (createprefab);
						// Mines spawn one unit back along the car's heading.
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.2f + 0.0172f, transform.position.z) - transform.forward;
						Boum1.transform.rotation = GoTo.transform.rotation;
						// Pushes the mine backward at plain fSpeed, half the normal forward throw.
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * -fSpeed);


						Transform Boum2 = Instantiate (createprefab2);
						// Boum2 and Boum3 keep their prefab rotation and sit 0.2 lower than the
						// mine.
						Boum2.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						bLocky = true;

						CarControlj3.iNbBombes--;

						MenuDeScores.ScoresJoueur3.Minetiret += 1;

						rb.GetComponent<Rigidbody> ().AddForce (0f, fForceSaut, 0f);

						GetComponent < AudioSource>().Play();

					}

				}

				// END OF BOMBES ARRIERE

			}

			else {

				//KAMIKAZE !!!!!



				if (BombeArriere == false) {

					// BOMBES AVANT



					GamePadState state0 = GamePad.GetState (PlayerIndex.Three);
					GamePadButtons buttons0 = state0.Buttons;

					// Kami forward throws gate on and spend iNbBiggyBombes, not iNbBombes.
					if (buttons0.X == ButtonState.Pressed && CarControlj3.iNbBiggyBombes > 0 && GestionDeLaGame.bPasbouger == false && bLockx == false) {



						CarControlj3.fDelayImu = 0f;


						Transform Boum1 = Instantiate (BombeMaxi);
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.8f, transform.position.z);
						Boum1.transform.rotation = GoTo.transform.rotation;
						// Pushed at fSpeed times 2.5, 5000 with the default, stronger than the 2x
						// normal throw.
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * fSpeed * 2.5f);


						Transform Boum2 = Instantiate (createprefab2);
						Boum2.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
						Boum2.transform.rotation = GoTo.transform.rotation;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

						bLockx = true;

						// Three go per throw though the gate needs only one. 4 leaves 1, a second
						// throw leaves -2, and the end-of-branch check then drops kami mode.
						CarControlj3.iNbBiggyBombes -= 3;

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


						MenuDeScores.ScoresJoueur3.Bombetiret += 1;
						GetComponent < AudioSource>().Play();

					}

				}

				//END OF BOMBES AVANT



				if (BombeArriere == true) {


					// BOMBES ARRIERE

					if(XInputDotNetPure.GamePad.GetState (PlayerIndex.Three).Buttons.Y == ButtonState.Pressed && CarControlj3.iNbBombes > 0 && GestionDeLaGame.bPasbouger == false && bLocky == false)
					{



						// This kami rear drop matches the normal one, gate included, and spends
						// regular iNbBombes.
						CarControlj3.fDelayImu = 0f;


						Transform Boum1 = Instantiate (createprefab);
						Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.2f + 0.0172f, transform.position.z) - transform.forward;
						Boum1.transform.rotation = GoTo.transform.rotation;
						Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * -fSpeed);


						Transform Boum2 = Instantiate (createprefab2);
						Boum2.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						Transform Boum3 = Instantiate (createprefab3);
						Boum3.position = new Vector3 (transform.position.x, transform.position.y + 0.0172f, transform.position.z) - transform.forward;

						bLocky = true;

						CarControlj3.iNbBombes--;

						MenuDeScores.ScoresJoueur3.Minetiret += 1;

						rb.GetComponent<Rigidbody> ().AddForce (0f, fForceSaut, 0f);

						GetComponent < AudioSource>().Play();

					}

				}

				// END OF BOMBES ARRIERE



				//DECOMPTE


				if(CarControlj3.iNbBiggyBombes < 1)
				{
					// Evaluated in every kami frame, shot or not, so entering kami mode with
					// iNbBiggyBombes below one switches straight back before any kami throw.
					CarControlj3.bKami = false;

				}


				// FIN DECOMPTE


			}


			//END OF KAMIKAZE


		}
				
	}
}
