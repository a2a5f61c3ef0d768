/*
 * Marks the leaders of the four per-player score records in MenuDeScores, in one of two roles
 * chosen by Crown. With Crown off, the attached Image starts hidden and is shown once player
 * NumJoueur ties or beats every other player on the statistic named by TypeScores. With Crown on,
 * eight objects start inactive, and the two belonging to each leading player by Scores are
 * activated. In both roles a score of zero never leads, and Update never hides a mark again after
 * showing it.
 */
using UnityEngine;

public class OKLMCrown : MonoBehaviour {
	
	private UnityEngine.UI.Image ImageGUI;
	/// <summary>
	/// Names the statistic compared in the badge role: DegatEffectuer, DegatRecu, Kill, Mort, Piece
	/// or Score. Any other value leaves the four fields at their previous values, which start at
	/// zero, so no badge appears.
	/// </summary>
	public string TypeScores;
	float scoresj1;
	float scoresj2;
	float scoresj3;
	float scoresj4;
	
	public GameObject Crownj11;
	public GameObject Crownj12;
	
	public GameObject Crownj21;
	public GameObject Crownj22;
	
	public GameObject Crownj31;
	public GameObject Crownj32;

	public GameObject Crownj41;
	public GameObject Crownj42;
	
	/// <summary>
	/// Player number, 1 to 4, checked only in the badge role.
	/// </summary>
	public int NumJoueur;
	public bool Crown;

	void Start () {
		if(!Crown)
		{
			GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		
		if(Crown)
		{
			Crownj11.SetActive(false);
			Crownj12.SetActive(false);
			Crownj21.SetActive(false);
			Crownj22.SetActive(false);
			Crownj31.SetActive(false);
			Crownj32.SetActive(false);
			Crownj41.SetActive(false);
			Crownj42.SetActive(false);
		}
	}
	void Update ()
	{
		if(!Crown)
		{
			// On doit lire les différentes variables que l'on reçoit.
			if(TypeScores == "DegatEffectuer")
			{
				scoresj1 = MenuDeScores.ScoresJoueur1.DegatEffectuer;
				scoresj2 = MenuDeScores.ScoresJoueur2.DegatEffectuer;
				scoresj3 = MenuDeScores.ScoresJoueur3.DegatEffectuer;
				scoresj4 = MenuDeScores.ScoresJoueur4.DegatEffectuer;
			}
			
			else if(TypeScores == "DegatRecu")
			{
				scoresj1 = MenuDeScores.ScoresJoueur1.DegatSubit;
				scoresj2 = MenuDeScores.ScoresJoueur2.DegatSubit;
				scoresj3 = MenuDeScores.ScoresJoueur3.DegatSubit;
				scoresj4 = MenuDeScores.ScoresJoueur4.DegatSubit;
			}
			
			else if(TypeScores == "Kill")
			{
				scoresj1 = MenuDeScores.ScoresJoueur1.NbrKill;
				scoresj2 = MenuDeScores.ScoresJoueur2.NbrKill;
				scoresj3 = MenuDeScores.ScoresJoueur3.NbrKill;
				scoresj4 = MenuDeScores.ScoresJoueur4.NbrKill;
			}
			
			else if(TypeScores == "Mort")
			{
				scoresj1 = MenuDeScores.ScoresJoueur1.NbrMort;
				scoresj2 = MenuDeScores.ScoresJoueur2.NbrMort;
				scoresj3 = MenuDeScores.ScoresJoueur3.NbrMort;
				scoresj4 = MenuDeScores.ScoresJoueur4.NbrMort;
			}
			
			else if(TypeScores == "Piece")
			{
				scoresj1 = MenuDeScores.ScoresJoueur1.PieceRecolter;
				scoresj2 = MenuDeScores.ScoresJoueur2.PieceRecolter;
				scoresj3 = MenuDeScores.ScoresJoueur3.PieceRecolter;
				scoresj4 = MenuDeScores.ScoresJoueur4.PieceRecolter;
			}
			
			else if(TypeScores == "Score")
			{
				scoresj1 = MenuDeScores.ScoresJoueur1.Scores;
				scoresj2 = MenuDeScores.ScoresJoueur2.Scores;
				scoresj3 = MenuDeScores.ScoresJoueur3.Scores;
				scoresj4 = MenuDeScores.ScoresJoueur4.Scores;
			}

			// A player leads when their value is at least every other value, so a tie shows the
			// badge of each tied player, and the nonzero test keeps badges hidden before anyone
			// scores. Example: Kill values 3, 3, 1, 0 pass the first two tests, so players 1 and 2
			// both get their badge.
			if(scoresj1 >= scoresj2 && scoresj1 >= scoresj3 && scoresj1 >= scoresj4 && scoresj1 != 0 && NumJoueur == 1)
			{
				gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			}
			
			if(scoresj2 >= scoresj1 && scoresj2 >= scoresj3 && scoresj2 >= scoresj4 && scoresj2 != 0 && NumJoueur == 2) 
			{
				gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			}
			
			if(scoresj3 >= scoresj1 && scoresj3 >= scoresj2 && scoresj3 >= scoresj4 && scoresj3 != 0 && NumJoueur == 3)
			{
				gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			}

			if(scoresj4 >= scoresj1 && scoresj4 >= scoresj2 && scoresj4 >= scoresj3 && scoresj4 != 0 && NumJoueur == 4)
			{
				gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			}
		}
		
		else if(Crown)
		{
			// This role always compares the general Scores, whatever TypeScores holds. Pairs are
			// only ever activated, so a player who led once keeps their crown after being
			// overtaken.
			scoresj1 = MenuDeScores.ScoresJoueur1.Scores;
			scoresj2 = MenuDeScores.ScoresJoueur2.Scores;
			scoresj3 = MenuDeScores.ScoresJoueur3.Scores;
			scoresj4 = MenuDeScores.ScoresJoueur4.Scores;
			
			if(scoresj1 >= scoresj2 && scoresj1 >= scoresj3 && scoresj1 >= scoresj4 && scoresj1 != 0)
			{
				Crownj11.SetActive(true);
				Crownj12.SetActive(true);
			}
			
			if(scoresj2 >= scoresj1 && scoresj2 >= scoresj3 && scoresj2 >= scoresj4 && scoresj2 != 0)
			{
				Crownj21.SetActive(true);
				Crownj22.SetActive(true);
			}
			
			if(scoresj3 >= scoresj1 && scoresj3 >= scoresj2 && scoresj3 >= scoresj4 && scoresj3 != 0)
			{
				Crownj31.SetActive(true);
				Crownj32.SetActive(true);
			}

			if(scoresj4 >= scoresj1 && scoresj4 >= scoresj2 && scoresj4 >= scoresj3 && scoresj4 != 0)
			{
				Crownj41.SetActive(true);
				Crownj42.SetActive(true);
			}
		}
		
	}
}
