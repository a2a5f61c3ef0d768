using UnityEngine;
using XInputDotNetPure; // Required in C#

/// <summary>
/// End-of-match screen. The first A press arms it, then A loads scene 2 (replay) and B loads scene
/// 1.
/// </summary>
public class GestionMenuScores : MonoBehaviour 
{
	public static int StatMenu; // 0: niveau de base, 1: menu de choix
	// choix de la catégorie pour le menu
	public static int ChoixCategorieMenu;
	/// <summary>
	/// Cooldown in minutes, as in GestionMenu. 0.010 is about 0.6 s, so the press that arms the
	/// screen does not also trigger the replay.
	/// </summary>
	private float Timerb;


	float SecondsFullb = 60;


	void Start ()
	{
		Timerb = 0;
		StatMenu = 0;
		ChoixCategorieMenu = 0;

	}
	
	
	
	
	void Update()
	{
		// Runs in Update rather than FixedUpdate, but deltaTime keeps the cooldown in real time.
		Timerb += Time.deltaTime / SecondsFullb;
		
		
		
		//Cette partie correspond au menu
		//********************************
		if(StatMenu == 0)
		{
			
			//Clique sur le bouton pour la sélection de la catégorie
			if(Input.GetAxis("A_j1") > 0 || Input.GetAxis("A_j2") > 0 || Input.GetAxis("A_j3") > 0 || Input.GetAxis("A_j4") > 0)
			{
				if (Timerb > 0.010)
				{
					GetComponent<AudioSource>().Play();		
					Timerb = 0;
					StatMenu = 1;
				}
			}
		}
		//Cette partie correspond au menu de choix
		//********************************
		//********************************
		else if (StatMenu == 1) 
		{
			if(Input.GetAxis("A_j1") > 0 || Input.GetAxis("A_j2") > 0 || Input.GetAxis("A_j3") > 0 || Input.GetAxis("A_j4") > 0)
			{
				if (Timerb > 0.010)
				{
					GetComponent<AudioSource>().Play();		
					Timerb = 0;
					
					Application.LoadLevel(2);
				}
			}


			if(Input.GetAxis("B_j1") > 0 || Input.GetAxis("B_j2") > 0 || Input.GetAxis("B_j3") > 0 || Input.GetAxis("B_j4") > 0)
			{
				if (Timerb > 0.010)
				{
					GetComponent<AudioSource>().Play();		
					Timerb = 0;
					
					Application.LoadLevel(1);
				}
			}
						

		}
	}
}
