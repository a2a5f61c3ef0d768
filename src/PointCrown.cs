/*
 * In Roi mode, writes player NumJoueur's ScoresCrown against GestionDeLaGame.KillAFair into the
 * attached Text every frame; for example, 3 and 10 give "3/10". In other modes the text stays
 * empty from Start.
 */
using UnityEngine;

public class PointCrown : MonoBehaviour
{
	public int NumJoueur;
	
	UnityEngine.UI.Text Point;
	
	void Start () {
		Point = GetComponent<UnityEngine.UI.Text>();
		Point.text = string.Empty;
	}
	
	void Update () {
		
		if(GestionMenu.iModeDeJeu == (int)TypeDeMode.Roi)
		{
			if(NumJoueur == 1)
				Point.text = string.Empty + MenuDeScores.ScoresJoueur1.ScoresCrown + "/" + GestionDeLaGame.KillAFair;
				
			else if(NumJoueur == 2)
				Point.text = string.Empty + MenuDeScores.ScoresJoueur2.ScoresCrown + "/" + GestionDeLaGame.KillAFair;
			
			else if(NumJoueur == 3)
				Point.text = string.Empty + MenuDeScores.ScoresJoueur3.ScoresCrown + "/" + GestionDeLaGame.KillAFair;
				
			else if(NumJoueur == 4)
				Point.text = string.Empty + MenuDeScores.ScoresJoueur4.ScoresCrown + "/" + GestionDeLaGame.KillAFair;
		}
	}
}
