/*
 * Each frame, copies all four players' Scores and PieceRecolter from MenuDeScores and marks the
 * leader of each. One of Score1 to Score4 is shown for the top score, and one of Piece1 to Piece4
 * for the most coins, with the other three hidden. All markers start hidden, and a marker set
 * changes only when some player leads with a value other than zero.
 */
using UnityEngine;

public class HudScorsPiece : MonoBehaviour {

    public GameObject Piece1;
    public GameObject Piece2;
    public GameObject Piece3;
    public GameObject Piece4;
    public GameObject Score1;
    public GameObject Score2;
    public GameObject Score3;
    public GameObject Score4;

    /// <summary>
    /// Per-frame copies. PieceRecolter is an int, widened to float for the comparisons.
    /// </summary>
    float scoresj1; float scoresj2; float scoresj3; float scoresj4; float Piecej1; float Piecej2; float Piecej3; float Piecej4;

	// Use this for initialization
	void Start () {
        Piece1.SetActive(false);
        Piece2.SetActive(false);
        Piece3.SetActive(false);
        Piece4.SetActive(false);
        Score1.SetActive(false);
        Score2.SetActive(false);
        Score3.SetActive(false);
        Score4.SetActive(false);

	}

    // Update is called once per frame
    void Update()
    {

        // Score is a struct, so these reads yield zero values instead of failing, even before
        // MenuDeScores.Start has assigned the fields.
        scoresj1 = MenuDeScores.ScoresJoueur1.Scores;
        scoresj2 = MenuDeScores.ScoresJoueur2.Scores;
        scoresj3 = MenuDeScores.ScoresJoueur3.Scores;
        scoresj4 = MenuDeScores.ScoresJoueur4.Scores;
        Piecej1 = MenuDeScores.ScoresJoueur1.PieceRecolter;
        Piecej2 = MenuDeScores.ScoresJoueur2.PieceRecolter;
        Piecej3 = MenuDeScores.ScoresJoueur3.PieceRecolter;
        Piecej4 = MenuDeScores.ScoresJoueur4.PieceRecolter;

        // Comparisons use >=, so on a tie the lowest player number wins: for example, scores 5, 7,
        // 7, 2 mark player 2. The != 0 test keeps the markers unchanged while the top score is
        // zero, so at the start all stay hidden.
        if (scoresj1 >= scoresj2 && scoresj1 >= scoresj3 && scoresj1 >= scoresj4 && scoresj1 != 0)
        {
            Score1.SetActive(true);
            Score2.SetActive(false);
            Score3.SetActive(false);
            Score4.SetActive(false);
        }
        else if (scoresj2 >= scoresj1 && scoresj2 >= scoresj3 && scoresj2 >= scoresj4 && scoresj2 != 0)
        {
            Score1.SetActive(false);
            Score2.SetActive(true);
            Score3.SetActive(false);
            Score4.SetActive(false);
        }
        else if (scoresj3 >= scoresj1 && scoresj3 >= scoresj2 && scoresj3 >= scoresj4 && scoresj3 != 0)
        {
            Score1.SetActive(false);
            Score2.SetActive(false);
            Score3.SetActive(true);
            Score4.SetActive(false);
        }
        else if (scoresj4 >= scoresj1 && scoresj4 >= scoresj2 && scoresj4 >= scoresj3 && scoresj4 != 0)
        {
            Score1.SetActive(false);
            Score2.SetActive(false);
            Score3.SetActive(false);
            Score4.SetActive(true);
        }

        // The same rule applies to coins: for example, counts 0, 0, 3, 3 mark player 3.
        if (Piecej1 >= Piecej2 && Piecej1 >= Piecej3 && Piecej1 >= Piecej4 && Piecej1 != 0)
        {
            Piece1.SetActive(true);
            Piece2.SetActive(false);
            Piece3.SetActive(false);
            Piece4.SetActive(false);
        }
        else if (Piecej2 >= Piecej1 && Piecej2 >= Piecej3 && Piecej2 >= Piecej4 && Piecej2 != 0)
        {
            Piece1.SetActive(false);
            Piece2.SetActive(true);
            Piece3.SetActive(false);
            Piece4.SetActive(false);
        }
        else if (Piecej3 >= Piecej1 && Piecej3 >= Piecej2 && Piecej3 >= Piecej4 && Piecej3 != 0)
        {
            Piece1.SetActive(false);
            Piece2.SetActive(false);
            Piece3.SetActive(true);
            Piece4.SetActive(false);
        }
        else if (Piecej4 >= Piecej1 && Piecej4 >= Piecej2 && Piecej4 >= Piecej3 && Piecej4 != 0)
        {
            Piece1.SetActive(false);
            Piece2.SetActive(false);
            Piece3.SetActive(false);
            Piece4.SetActive(true);
        }
	}
}
