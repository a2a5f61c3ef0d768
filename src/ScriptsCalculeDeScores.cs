/*
 * Shows one figure from MenuDeScores' per-player records in the attached UI Text and rewrites it
 * every frame. TypeScores picks the figure and NumJoueur, 1 to 4, picks the player. The "0"
 * written by Start stays on screen when either setting matches no branch.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptsCalculeDeScores : MonoBehaviour {

    private Text Scores;
    public string TypeScores;

    public int NumJoueur;
	// Use this for initialization
	void Start () {

        // Update writes to this reference every frame, so the object needs a Text component on
        // itself.
        Scores = GetComponent<Text>();

        Scores.text = "" + 0;
	}
	
	// Update is called once per frame
	void Update () {
        // The strings are compared exactly, so a change of case or spelling matches nothing. The
        // mapping is "DegatEffectuer" to DegatEffectuer, "DegatRecu" to DegatSubit, "Kill" to
        // NbrKill, "Mort" to NbrMort, "Piece" to PieceRecolter and "Score" to Scores. Example:
        // "Kill" with NumJoueur 3 shows ScoresJoueur3.NbrKill.
        if (TypeScores == "DegatEffectuer")
        {
            if (NumJoueur == 1)
            {
                // Concatenating with the empty string turns the number into its usual string form,
                // for example 12 becomes "12".
                Scores.text = "" + MenuDeScores.ScoresJoueur1.DegatEffectuer;
            }

            if (NumJoueur == 2)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur2.DegatEffectuer;
            }
            if (NumJoueur == 3)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur3.DegatEffectuer;
            }
            if (NumJoueur == 4)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur4.DegatEffectuer;
            }
        }


        if (TypeScores == "DegatRecu")
        {
            if (NumJoueur == 1)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur1.DegatSubit;
            }

            if (NumJoueur == 2)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur2.DegatSubit;
            }
            if (NumJoueur == 3)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur3.DegatSubit;
            }
            if (NumJoueur == 4)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur4.DegatSubit;
            }
        }


        if (TypeScores == "Kill")
        {
            if (NumJoueur == 1)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur1.NbrKill;
            }

            if (NumJoueur == 2)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur2.NbrKill;
            }
            if (NumJoueur == 3)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur3.NbrKill;
            }
            if (NumJoueur == 4)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur4.NbrKill;
            }
        }


        // Each branch overwrites the whole text, so one component shows one figure; several
        // figures need several objects, each with its own TypeScores.
        if (TypeScores == "Mort")
        {
            if (NumJoueur == 1)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur1.NbrMort;
            }

            if (NumJoueur == 2)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur2.NbrMort;
            }
            if (NumJoueur == 3)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur3.NbrMort;
            }
            if (NumJoueur == 4)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur4.NbrMort;
            }
        }

        if (TypeScores == "Piece")
        {
            if (NumJoueur == 1)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur1.PieceRecolter;
            }

            if (NumJoueur == 2)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur2.PieceRecolter;
            }
            if (NumJoueur == 3)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur3.PieceRecolter;
            }
            if (NumJoueur == 4)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur4.PieceRecolter;
            }
        }

        if (TypeScores == "Score")
        {
            if (NumJoueur == 1)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur1.Scores;
            }

            if (NumJoueur == 2)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur2.Scores;
            }
            if (NumJoueur == 3)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur3.Scores;
            }
            if (NumJoueur == 4)
            {
                Scores.text = "" + MenuDeScores.ScoresJoueur4.Scores;
            }
        }
	}
}
