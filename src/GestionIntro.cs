/*
 * Runs a timed intro sequence: elapsed time accumulated each physics step switches which logo and
 * title objects are shown and spawns the intro sound once, while any player's A axis loads scene
 * 1.
 */
using UnityEngine;

public class GestionIntro : MonoBehaviour {

	private float TimerIntro;
	public GameObject LogoCrea;
	public GameObject LogoTeam;
	public GameObject Team;
	public GameObject Present;
	public GameObject Ghorobo;
	public GameObject Bg;
	public GameObject SuperGorkhila;
	public Transform SonIntro;
	bool SonPoser;

	// Use this for initialization
	void Start () {
		TimerIntro = 0f;
		LogoCrea.SetActive (true);
		Bg.SetActive (true);
		LogoTeam.SetActive (false);
		Team.SetActive (false);
		Present.SetActive (false);
		Ghorobo.SetActive (false);
		SuperGorkhila.SetActive (false);
		SonPoser = false;
	}
	
	void FixedUpdate () {
		if ((Input.GetAxis("A_j1") > 0)||(Input.GetAxis("A_j2") > 0)||(Input.GetAxis("A_j3") > 0)||(Input.GetAxis("A_j4") > 0))
		{
			Application.LoadLevel(1);
		}
		TimerIntro += Time.deltaTime;
		if (TimerIntro >= 5.5f)
		{
			LogoCrea.SetActive (false);
			LogoTeam.SetActive (true);
			Team.SetActive (true);
		}
		// Earlier thresholds stay true, so every step reruns them first; this later block must
		// come after to hide what they re-enable.
		if (TimerIntro >= 8.5f)
		{
			LogoTeam.SetActive (false);
			Team.SetActive (false);
			Present.SetActive (true);
		}
		if (TimerIntro >= 10.5f)
		{
			// Ensures one sound instance, since this branch runs on every step past 10.5 seconds.
			if (SonPoser == false)
			{
				Transform Son = Instantiate(SonIntro);
				Son.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				SonPoser = true;
			}
			Present.SetActive (false);
			SuperGorkhila.SetActive (true);
		}
		if (TimerIntro >= 12.7f)
		{
			SuperGorkhila.SetActive (false);
			Bg.SetActive(false);
			Ghorobo.SetActive (true);
		}
	}
}
