/*
 * Shows one of four crown objects, j1 to j4, or none, on fixed-update ticks. In Deathmatch it
 * follows the leader by MenuDeScores Scores, and in Roi it follows whichever car script has
 * bActiveCrown set. All four objects start hidden.
 */
using UnityEngine;

public class PositionCouronne : MonoBehaviour
{
	float scoresj1;
	float scoresj2;
	float scoresj3;
	float scoresj4;
	
	public GameObject j1;
	public GameObject j2;
	public GameObject j3;
	public GameObject j4;
	
	/// <summary>
	/// Player of the last leader call, so ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE runs only when
	/// the leader changes; it is 0 before any leader.
	/// </summary>
	int iMakeMysound = 0;
	/// <summary>
	/// A player whose number equals this value is skipped as leader in Deathmatch.
	/// </summary>
	int iNbJoueurActif;
	
	void Start () 
	{
		j1.SetActive(false);
		j2.SetActive(false);
		j3.SetActive(false);
		j4.SetActive(false);
	}
	
	void FixedUpdate () 
	{
		if(GestionMenu.iModeDeJeu == (int)TypeDeMode.Deathmatch)
		{
			scoresj1 = MenuDeScores.ScoresJoueur1.Scores;
			scoresj2 = MenuDeScores.ScoresJoueur2.Scores;
			scoresj3 = MenuDeScores.ScoresJoueur3.Scores;
			scoresj4 = MenuDeScores.ScoresJoueur4.Scores;
			
			// The else-if chain gives ties to the lowest player number, and a zero score never
			// leads. When no branch matches, for example while all scores are zero, the objects
			// keep their current state. Example: scores 4, 4, 2, 0 make player 1 leader and pass
			// 9.
			if(scoresj1 >= scoresj2 && scoresj1 >= scoresj3 && scoresj1 >= scoresj4 && scoresj1 != 0 && iNbJoueurActif != 1)
			{
				j1.SetActive(true);
				j2.SetActive(false);
				j3.SetActive(false);
				j4.SetActive(false);
				if(iMakeMysound != 1)
				{
					ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(9);
					
				}
				iMakeMysound = 1;
			}
			
			else if(scoresj2 >= scoresj1 && scoresj2 >= scoresj3 && scoresj2 >= scoresj4 && scoresj2 != 0 && iNbJoueurActif != 2)
			{
				j1.SetActive(false);
				j2.SetActive(true);
				j3.SetActive(false);
				j4.SetActive(false);
				if(iMakeMysound != 2)
				{
					ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(10);			
				}
				iMakeMysound = 2;
			}

			else if(scoresj3 >= scoresj1 && scoresj3 >= scoresj2 && scoresj3 >= scoresj4 && scoresj3 != 0 && iNbJoueurActif != 3)
			{
				j1.SetActive(false);
				j3.SetActive(true);
				j2.SetActive(false);
				j4.SetActive(false);
				if(iMakeMysound != 3)
				{
					ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(11);	
				}
				iMakeMysound = 3;
			}

			else if(scoresj4 >= scoresj1 && scoresj4 >= scoresj2 && scoresj4 >= scoresj3 && scoresj4 != 0 && iNbJoueurActif != 4)
			{
				j1.SetActive(false);
				j4.SetActive(true);
				j2.SetActive(false);
				j3.SetActive(false);
				if(iMakeMysound != 4)
				{
					ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(12);	
				}
				iMakeMysound = 4;
			}
		
		}
		
		
		else if(GestionMenu.iModeDeJeu == (int)TypeDeMode.Roi)
		{
			// The flags are checked in player order, so if several are set the lowest number wins;
			// when none is set, all four are hidden.
			if(CarControl.bActiveCrown)
			{
				j1.SetActive(true);
				j2.SetActive(false);
				j3.SetActive(false);
				j4.SetActive(false);
			}
			
			else if(CarControl2.bActiveCrown)
			{
				j1.SetActive(false);
				j2.SetActive(true);
				j3.SetActive(false);
				j4.SetActive(false);
			}
			
			else if(CarControlj3.bActiveCrown)
			{
				j1.SetActive(false);
				j3.SetActive(true);
				j2.SetActive(false);
				j4.SetActive(false);
			}
				
			else if(CarControlj4.bActiveCrown)
			{
				j1.SetActive(false);
				j4.SetActive(true);
				j2.SetActive(false);
				j3.SetActive(false);
			}
			
			else
			{
				j1.SetActive(false);
				j4.SetActive(false);
				j2.SetActive(false);
				j3.SetActive(false);
			}
		}
	}
}
