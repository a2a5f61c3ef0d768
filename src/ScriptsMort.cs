/*
 * Shows a count for a pair of players on the attached Text as "X" followed by the number,
 * refreshed every frame. The counts are static counters on the class the code pairs with each
 * player: CarControl for 1, CarControl2 for 2, CarControlj3 for 3 and CarControlj4 for 4.
 * NumeJoueur picks this player, NumJoueurKill the other one, and Dead picks which side of the pair
 * is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptsMort : MonoBehaviour {

    public bool Dead;

    public int NumeJoueur;
    public int NumJoueurKill;

    private Text Num;

	// Use this for initialization
	void Start () {
        Num = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

        // With Dead true, the counter is read from the other player's class, field KillJoueurN,
        // where N is NumeJoueur. When NumJoueurKill is 0, this player's own DeadSuicide is read
        // instead. Example: NumeJoueur 1 with NumJoueurKill 2 shows CarControl2.KillJoueur1, such
        // as "X3".
        if (Dead == true)
        {
            if (NumeJoueur == 1)
            {
                // A NumJoueurKill equal to NumeJoueur, or outside 0 to 4, matches no case and
                // leaves the text unchanged.
                switch (NumJoueurKill)
                {
                    case 0:
                        Num.text = "X" + CarControl.DeadSuicide;
                        break;
                    case 2:
                        Num.text = "X" + CarControl2.KillJoueur1;
                        break;
                    case 3:
                        Num.text = "X" + CarControlj3.KillJoueur1;
                        break;
                    case 4:
                        Num.text = "X" + CarControlj4.KillJoueur1;
                        break;
                }
            }

            if (NumeJoueur == 2)
            {
                switch (NumJoueurKill)
                {
                    case 0:
                        Num.text = "X" + CarControl2.DeadSuicide;
                        break;
                    case 1:
                        Num.text = "X" + CarControl.KillJoueur2;
                        break;
                    case 3:
                        Num.text = "X" + CarControlj3.KillJoueur2;
                        break;
                    case 4:
                        Num.text = "X" + CarControlj4.KillJoueur2;
                        break;
                }
            }
            if (NumeJoueur == 3)
            {
                switch (NumJoueurKill)
                {
                    case 0:
                        Num.text = "X" + CarControlj3.DeadSuicide;
                        break;
                    case 2:
                        Num.text = "X" + CarControl2.KillJoueur3;
                        break;
                    case 1:
                        Num.text = "X" + CarControl.KillJoueur3;
                        break;
                    case 4:
                        Num.text = "X" + CarControlj4.KillJoueur3;
                        break;
                }
            }

            if (NumeJoueur == 4)
            {
                switch (NumJoueurKill)
                {
                    case 0:
                        Num.text = "X" + CarControlj4.DeadSuicide;
                        break;
                    case 2:
                        Num.text = "X" + CarControl2.KillJoueur4;
                        break;
                    case 3:
                        Num.text = "X" + CarControlj3.KillJoueur4;
                        break;
                    case 1:
                        Num.text = "X" + CarControl.KillJoueur4;
                        break;
                }
            }
        }

        // With Dead false, the counter is read from this player's own class, field KillJoueurN,
        // where N is NumJoueurKill. So it mirrors the Dead true setting: NumeJoueur 2 with
        // NumJoueurKill 1 also shows CarControl2.KillJoueur1. There is no case 0 on this side.
        if (Dead == false)
        {
            if (NumeJoueur == 1)
            {
                switch (NumJoueurKill)
                {
                    case 2:
                        Num.text = "X" + CarControl.KillJoueur2;
                        break;
                    case 3:
                        Num.text = "X" + CarControl.KillJoueur3;
                        break;
                    case 4:
                        Num.text = "X" + CarControl.KillJoueur4;
                        break;
                }
            }

            if (NumeJoueur == 2)
            {
                switch (NumJoueurKill)
                {
                    case 1:
                        Num.text = "X" + CarControl2.KillJoueur1;
                        break;
                    case 3:
                        Num.text = "X" + CarControl2.KillJoueur3;
                        break;
                    case 4:
                        Num.text = "X" + CarControl2.KillJoueur4;
                        break;
                }
            }
            if (NumeJoueur == 3)
            {
                switch (NumJoueurKill)
                {
                    case 2:
                        Num.text = "X" + CarControlj3.KillJoueur2;
                        break;
                    case 1:
                        Num.text = "X" + CarControlj3.KillJoueur1;
                        break;
                    case 4:
                        Num.text = "X" + CarControlj3.KillJoueur4;
                        break;
                }
            }

            if (NumeJoueur == 4)
            {
                switch (NumJoueurKill)
                {
                    case 2:
                        Num.text = "X" + CarControlj4.KillJoueur2;
                        break;
                    case 3:
                        Num.text = "X" + CarControlj4.KillJoueur3;
                        break;
                    case 1:
                        Num.text = "X" + CarControlj4.KillJoueur1;
                        break;
                }
            }
        }

    }
}
