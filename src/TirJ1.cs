/*
 * Fires player one's shots while A is held, paced by a per-frame countdown. Each frame where
 * CarControl.Life_Gestion is above zero, fDelay drops by 1 when CarControl.fGatlingBonus is above
 * fTimeBonus and by 3 otherwise. Once fDelay is below zero, a held A fires the matching shot and
 * resets it to fCadence. The first mode launches createprefab, the other FatTir; both also spawn
 * createprefab2 to createprefab4 at the car and add to TirEffectuer.
 */
using UnityEngine;
using XInputDotNetPure;
using UnityEngine.UI;

public class TirJ1 : MonoBehaviour {

	public Transform createprefab;
	public Transform createprefab2;
	public Transform createprefab3;
	public Transform createprefab4;

	public Transform FatTir;


	public GameObject GoTo;

	public float fTimeBonus = 10f;

	public float fSpeed = 2000f;
	public float fCadence = 10f;


	/// <summary>
	/// Counts in frames, not seconds, and starts at 0, so the first press fires at once. With
	/// fCadence 10 and the bonus above fTimeBonus, 10 down to -1 takes 11 frames between shots. In
	/// the other mode 10, 7, 4, 1, -2 takes 4.
	/// </summary>
	private float fDelay;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if (CarControl.Life_Gestion > 0) {

			if (CarControl.fGatlingBonus > fTimeBonus) {

				fDelay -- ;

			} else {

				fDelay -= 3f;
			}




			// There is no press latch here: holding A keeps firing each time fDelay goes below
			// zero.
			GamePadState state0 = GamePad.GetState (PlayerIndex.One);
			GamePadButtons buttons0 = state0.Buttons;
			// TIR GATLING ------------------------------------------------------------------

			if (buttons0.A == ButtonState.Pressed && fDelay < 0 && GestionDeLaGame.bPasbouger == false && CarControl.fGatlingBonus > fTimeBonus) {

				CarControl.fDelayImu = 0f;



				GetComponent<AudioSource> ().Play ();



				Transform Boum1 = Instantiate (createprefab);
				Boum1.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
				Boum1.transform.rotation = GoTo.transform.rotation;



				Boum1.GetComponent<Rigidbody> ().AddForce (transform.forward * (fSpeed * 1.8f));


				Transform Boum2 = Instantiate (createprefab2);
				Boum2.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

				Transform Boum4 = Instantiate (createprefab3);
				Boum4.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);




				Transform Boum3 = Instantiate (createprefab4);
				Boum3.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

				MenuDeScores.ScoresJoueur1.TirEffectuer += 1f;


				fDelay = fCadence;



			} else if (XInputDotNetPure.GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed && fDelay < 0 && GestionDeLaGame.bPasbouger == false && CarControl.fGatlingBonus <= fTimeBonus) {

				CarControl.fDelayImu = 0f;

				// A FatTir shot lifts fGatlingBonus from exactly 0 to 1 and leaves any other value
				// alone. With fTimeBonus at 1 or more this alone never moves firing to the
				// createprefab branch.
				if (CarControl.fGatlingBonus == 0) {

					CarControl.fGatlingBonus++;

				}




				GetComponent<AudioSource> ().Play ();



				Transform BoumFat = Instantiate (FatTir);
				BoumFat.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
				BoumFat.transform.rotation = GoTo.transform.rotation;



				BoumFat.GetComponent<Rigidbody> ().AddForce (transform.forward * (fSpeed * 1.8f));


				Transform Boum10 = Instantiate (createprefab2);
				Boum10.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

				Transform Boum10b = Instantiate (createprefab3);
				Boum10b.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);




				Transform Boum11 = Instantiate (createprefab4);
				Boum11.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);

				MenuDeScores.ScoresJoueur1.TirEffectuer += 1f;


				fDelay = fCadence;



			}

		}
				
	}
}
