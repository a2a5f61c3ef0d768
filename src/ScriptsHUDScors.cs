/*
 * Keeps the attached UI Text showing one player's PieceRecolter or Scores value from MenuDeScores,
 * rewritten every frame. Piece picks which of the two is shown, and NumJoueur, 1 to 4, picks the
 * player.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptsHUDScors : MonoBehaviour
{
    public bool Piece;
    public int NumJoueur;

    private Text Textui;


    void Start()
    {
        Textui = GetComponent<Text>();
    }

    void Update()
    {
        // A NumJoueur outside 1 to 4 matches no branch, and since Start writes nothing, the text
        // keeps whatever the scene gave it.
        if (Piece == true)
        {
            if (NumJoueur == 1)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur1.PieceRecolter;
            }
            if (NumJoueur == 2)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur2.PieceRecolter;
            }
            if (NumJoueur == 3)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur3.PieceRecolter;
            }
            if (NumJoueur == 4)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur4.PieceRecolter;
            }
        }
        if (Piece == false)
        {
            if (NumJoueur == 1)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur1.Scores;
            }
            if (NumJoueur == 2)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur2.Scores;
            }
            if (NumJoueur == 3)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur3.Scores;
            }
            if (NumJoueur == 4)
            {
                Textui.text = "" + MenuDeScores.ScoresJoueur4.Scores;
            }
        }

    }
}
