/*
 * Runs the match clock each physics step. A 3 s start countdown keeps players frozen through the
 * static bPasbouger, then elapsed time accumulates and the remaining time is shown as
 * minutes:seconds. The match ends when time runs out, or when any player reaches KillAFair kills
 * (Deathmatch) or crown points (Roi). Each of these freezes play and adds to TimerFinDeGame; once
 * that passes TempDattenteFinDePartie, scene 3 loads. It also awards periodic crown points and
 * shows the holder's marker, and other scripts read its static timers and flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class GestionDeLaGame : MonoBehaviour {


    float TimerGame;
    public static float TimerMax;
    public static float KillAFair;
    int Minutes;
    int secondes;
    Text TimerText;
    public static bool bPasbouger;
    public string ConditionVictoire;
    public static float TimerFinDeGame;
    public float TempDattenteFinDePartie;
    public static float TimerDebutGame;
    bool Game;
    public static bool TirConfettis;
    float TimerConfettis;
    bool bActiveCrown1, bActiveCrown2, bActiveCrown3, bActiveCrown4;
    bool bTimesup, bBeginning;
    public static float TimerCrown;
    public float TimerEntreCrown;
    public GameObject PointJ1;
    public GameObject PointJ2;
    public GameObject PointJ3;
    public GameObject PointJ4;

	// Use this for initialization
	void Start () {
        TimerText = GetComponent<Text>();
        TimerGame = 0;
        TimerFinDeGame = 0;
        // The start countdown is measured in seconds. TextUI reads it to choose its sprite, and
        // players stay frozen until it drops below zero.
        TimerDebutGame = 3;
        Game = false;
        TirConfettis = false;
        bPasbouger = true;
        TimerConfettis = 0;
        PointJ1.SetActive(false);
        PointJ2.SetActive(false);
        PointJ3.SetActive(false);
        PointJ4.SetActive(false);
        bBeginning = false;
        bTimesup = false;
	}

    // Update is called once per frame
    void FixedUpdate()
    {
        TimerCrown += Time.deltaTime;

        // Plays sound code 4 once, on the first physics step after Start.
        if (!bBeginning)
        {

            ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(4);

            bBeginning = true;
        }

        // Point couronne
        if (CarControl.bActiveCrown)
        {
            // Shows only the marker of the first crown holder in player order. With no holder, the
            // markers keep their last state.
            PointJ1.SetActive(true);
            PointJ2.SetActive(false);
            PointJ3.SetActive(false);
            PointJ4.SetActive(false);

        }
        else if (CarControl2.bActiveCrown)
        {
            PointJ1.SetActive(false);
            PointJ2.SetActive(true);
            PointJ3.SetActive(false);
            PointJ4.SetActive(false);

        }
        else if (CarControlj3.bActiveCrown)
        {
            PointJ1.SetActive(false);
            PointJ2.SetActive(false);
            PointJ3.SetActive(true);
            PointJ4.SetActive(false);

        }
        else if (CarControlj4.bActiveCrown)
        {
            PointJ1.SetActive(false);
            PointJ2.SetActive(false);
            PointJ3.SetActive(false);
            PointJ4.SetActive(true);

        }

        // FIN POINT COURONNE

        if (TimerCrown > TimerEntreCrown)
        {
            // Each time TimerCrown passes TimerEntreCrown, the holder gains 10 crown points and
            // the timer restarts. For example, with TimerEntreCrown 1 a holder gains about 10
            // points per second. The timer also restarts when nobody holds the crown.
            if (CarControl.bActiveCrown)
                MenuDeScores.ScoresJoueur1.ScoresCrown += 10;
            else if (CarControl2.bActiveCrown)
                MenuDeScores.ScoresJoueur2.ScoresCrown += 10;
            else if (CarControlj3.bActiveCrown)
                MenuDeScores.ScoresJoueur3.ScoresCrown += 10;
            else if (CarControlj4.bActiveCrown)
                MenuDeScores.ScoresJoueur4.ScoresCrown += 10;
            TimerCrown = 0;
        }
        // TirConfettis acts as a short pulse: once set, it is cleared after just over 0.1 s.
        if (TirConfettis)
        {
            TimerConfettis += Time.deltaTime;
            if (TimerConfettis > 0.1f)
            {
                TirConfettis = false;
                TimerConfettis = 0;
            }
        }
        TimerDebutGame -= Time.deltaTime;
        if (TimerDebutGame < 0)
        {
            Game = true;

            bPasbouger = false;
        }
        if (Game)
        {
            TimerGame += Time.deltaTime;
            // Remaining seconds, rounded to the nearest whole. When TimerMax is infinite this
            // stays infinite, so the time-up branch below never fires.
            float secondesRestantes = Mathf.Round(TimerMax - TimerGame);
            // STOCKAGE TEMP DE GAME
            if (TimerMax != Mathf.Infinity)
            {
                // The cast applies before the integer division. For example, 125.7 s left gives
                // 125, so Minutes is 2 and secondes is 5, shown as "2:5" because seconds are not
                // zero-padded. Once time has run out, negative parts are clamped to 0.
                Minutes = (int)(TimerMax - TimerGame ) / 60;
                secondes = (int)(TimerMax - TimerGame) - Minutes * 60;
                if (Minutes < 0)
                {
                    Minutes = 0;

                }
                if (secondes < 0)
                {
                    secondes = 0;

                }

                TimerText.text = string.Empty + Minutes + ":" + secondes;
            }
            // FIN DA JEU !!
            if (secondesRestantes <= 0)
            {
                TimerFinDeGame += Time.deltaTime;
                bPasbouger = true;
                // bTimesup makes the time-up sound (code 3) play only once, even though this
                // branch runs every step afterwards.
                if (!bTimesup)
                {
                    ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(3);
                    bTimesup = true;
                }

            }
            if (GestionMenu.iModeDeJeu == (int)TypeDeMode.Deathmatch)
            {
                // The first player at or above KillAFair starts the end delay. KillAFair is
                // compared against kills here and against crown points in Roi mode.
                if (MenuDeScores.ScoresJoueur1.NbrKill >= KillAFair || MenuDeScores.ScoresJoueur2.NbrKill >= KillAFair || MenuDeScores.ScoresJoueur3.NbrKill >= KillAFair || MenuDeScores.ScoresJoueur4.NbrKill >= KillAFair)
                {
                    TimerFinDeGame += Time.deltaTime;
                    bPasbouger = true;
                }
                
               

            }
            else if (GestionMenu.iModeDeJeu == (int)TypeDeMode.Roi)
            {
                if (MenuDeScores.ScoresJoueur1.ScoresCrown >= KillAFair || MenuDeScores.ScoresJoueur2.ScoresCrown >= KillAFair || MenuDeScores.ScoresJoueur3.ScoresCrown >= KillAFair || MenuDeScores.ScoresJoueur4.ScoresCrown >= KillAFair)
                {
                    TimerFinDeGame += Time.deltaTime;
                    bPasbouger = true;
                }
            }
            if (TimerFinDeGame > TempDattenteFinDePartie)
            {
                // After the end delay, the scene at build index 3 is loaded.
                Application.LoadLevel(3);
            }
        }
	}
}
