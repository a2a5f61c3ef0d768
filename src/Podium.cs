/*
 * Places copies of the player objects on three podium spots, ordered by score, on this component's
 * first Update. Each frame it reads the four scores from MenuDeScores: Scores in Deathmatch and
 * ScoresCrown in Roi. The podium flag lets the placement tree run only once, so later score
 * changes move nothing. The fourth-ranked player is not instantiated.
 */
using UnityEngine;

public class Podium : MonoBehaviour {

	/// <summary>
	/// Spots whose position and rotation the first, second and third ranked copies take.
	/// </summary>
	public Transform Premier;
	public Transform Deuxieme;
	public Transform Troisieme;
	
	/// <summary>
	/// Cloned with Instantiate; the objects assigned here stay where they are.
	/// </summary>
	public Transform player1;
	public Transform player2;
	public Transform player3;
	public Transform player4;
		
	
	/// <summary>
	/// Cleared in Start and set after the first placement, so each instance spawns its podium once.
	/// </summary>
	bool podium;
	
	float Score1;
	float Score2;
	float Score3;
	float Score4;
	
	void Start () {
		podium = false;
	}
	
	void Update () {
		
		// In any other mode the scores are not read and stay zero, so all four tie and the order
		// falls back to players 1, 2 and 3.
		if(GestionMenu.iModeDeJeu == (int)TypeDeMode.Deathmatch)
		{
			Score1 = MenuDeScores.ScoresJoueur1.Scores;
			Score2 = MenuDeScores.ScoresJoueur2.Scores;
			Score3 = MenuDeScores.ScoresJoueur3.Scores;
			Score4 = MenuDeScores.ScoresJoueur4.Scores;
		}
		
		else if(GestionMenu.iModeDeJeu == (int)TypeDeMode.Roi)
		{
			Score1 = MenuDeScores.ScoresJoueur1.ScoresCrown;
			Score2 = MenuDeScores.ScoresJoueur2.ScoresCrown;
			Score3 = MenuDeScores.ScoresJoueur3.ScoresCrown;
			Score4 = MenuDeScores.ScoresJoueur4.ScoresCrown;
		}
		
		if(!podium)
		{
		// Three levels of tests pick first place, then second among the rest, then third among the
		// last two. Every test uses >=, so ties go to the lower player number. Example: scores 5,
		// 8, 8, 3 fail this test, put player 2 first, player 3 second because 8 ≥ 5 and 8 ≥ 3,
		// then player 1 third because 5 ≥ 3.
		if(Score1 >= Score2 && Score1 >= Score3 && Score1 >= Score4)
		{
			Instantiate(player1, Premier.position, Premier.rotation);
			
			if(Score2 >= Score3 && Score2 >= Score4)
			{
				Instantiate(player2, Deuxieme.position, Deuxieme.rotation);
				
				if(Score3 >= Score4)
				{
					Instantiate(player3, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player4, Troisieme.position, Troisieme.rotation);
				}
			}
			
			else if(Score3 >= Score2 && Score3 >= Score4)
			{
				Instantiate(player3, Deuxieme.position, Deuxieme.rotation);
				
				if(Score2 >= Score4)
				{
					Instantiate(player2, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player4, Troisieme.position, Troisieme.rotation);
				}
			}
			
			else if(Score4 >= Score2 && Score4 >= Score3)
			{
				Instantiate(player4, Deuxieme.position, Deuxieme.rotation);
				
				if(Score2 >= Score3)
				{
					Instantiate(player2, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player3, Troisieme.position, Troisieme.rotation);
				}
			}
		}
		
		else if(Score2 >= Score1 && Score2 >= Score3 && Score2 >= Score4)
		{
			Instantiate(player2, Premier.position, Premier.rotation);
			
			if(Score1 >= Score3 && Score1 >= Score4)
			{
				Instantiate(player1, Deuxieme.position, Deuxieme.rotation);
				
				if(Score3 >= Score4)
				{
					Instantiate(player3, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player4, Troisieme.position, Troisieme.rotation);
				}
			}
			
			else if(Score3 >= Score1 && Score3 >= Score4)
			{
				Instantiate(player3, Deuxieme.position, Deuxieme.rotation);
				
				if(Score1 >= Score4)
				{
					Instantiate(player1, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player4, Troisieme.position, Troisieme.rotation);
				}
			}
			
			else if(Score4 >= Score1 && Score4 >= Score3)
			{
				Instantiate(player4, Deuxieme.position, Deuxieme.rotation);
				
				if(Score1 >= Score3)
				{
					Instantiate(player1, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player3, Troisieme.position, Troisieme.rotation);
				}
			}
		}
		
		else if(Score3 >= Score1 && Score3 >= Score2 && Score3 >= Score4)
		{
			Instantiate(player3, Premier.position, Premier.rotation);
			
			if(Score1 >= Score2 && Score1 >= Score4)
			{
				Instantiate(player1, Deuxieme.position, Deuxieme.rotation);
				
				if(Score2 >= Score4)
				{
					Instantiate(player2, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player4, Troisieme.position, Troisieme.rotation);
				}
			}
			
			else if(Score2 >= Score1 && Score2 >= Score4)
			{
				Instantiate(player2, Deuxieme.position, Deuxieme.rotation);
				
				if(Score1 >= Score4)
				{
					Instantiate(player1, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player4, Troisieme.position, Troisieme.rotation);
				}
			}
			
			else if(Score4 >= Score1 && Score4 >= Score2)
			{
				Instantiate(player4, Deuxieme.position, Deuxieme.rotation);
				
				if(Score1 >= Score2)
				{
					Instantiate(player1, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player2, Troisieme.position, Troisieme.rotation);
				}
			}
		}
		
		else if(Score4 >= Score1 && Score4 >= Score3 && Score4 >= Score2)
		{
			Instantiate(player4, Premier.position, Premier.rotation);
			
			if(Score1 >= Score3 && Score1 >= Score2)
			{
				Instantiate(player1, Deuxieme.position, Deuxieme.rotation);
				
				if(Score3 >= Score2)
				{
					Instantiate(player3, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player2, Troisieme.position, Troisieme.rotation);
				}
			}
			
			else if(Score3 >= Score1 && Score3 >= Score2)
			{
				Instantiate(player3, Deuxieme.position, Deuxieme.rotation);
				
				if(Score1 >= Score2)
				{
					Instantiate(player1, Troisieme.position, Troisieme.rotation);
				}

				else
				{
					Instantiate(player2, Troisieme.position, Troisieme.rotation);
				}				
			}
			
			else if(Score2 >= Score1 && Score2 >= Score3)
			{
				Instantiate(player2, Deuxieme.position, Deuxieme.rotation);

				if(Score1 >= Score3)
				{
					Instantiate(player1, Troisieme.position, Troisieme.rotation);
				}
				
				else
				{
					Instantiate(player3, Troisieme.position, Troisieme.rotation);
				}	
			}
		}
		
		// Inside the !podium block and after the whole tree, so the next Update skips placement.
		podium = true;
		}
	}
	
	
}
