/*
 * Keeps per-player statistics in four static Score structs that other scripts update directly and
 * read, for example for HUD leaders and win checks. Start resets all four to zero. Each frame,
 * Update recomputes every player's hit percentage and adds travelled distance for fast-moving
 * cars. Pressing the A key loads scene 3 immediately.
 */
using UnityEngine;

public class MenuDeScores : MonoBehaviour {

    public static Score ScoresJoueur1, ScoresJoueur2, ScoresJoueur3, ScoresJoueur4;

    // Use this for initialization
    void Start()
    {
        // Fresh structs zero every counter each time a component of this type starts.
        Score vide1 = new Score();
        ScoresJoueur1 = vide1;
        Score vide2 = new Score();
        ScoresJoueur2 = vide2;
        Score vide3 = new Score();
        ScoresJoueur3 = vide3;
        Score vide4 = new Score();
        ScoresJoueur4 = vide4;


    }

    // Update is called once per frame
    void Update()
    {
        // CALCULE DE LA PRESSION POUR CHAQUE JOUEURS ! CA SERA JUSTE EN CATIMINI ET TOUT ET TOUT
        if (ScoresJoueur1.TirEffectuer > 0)
        {
            // Hit percentage: for example, 3 hits out of 12 shots gives 25. The > 0 guard avoids
            // dividing by zero, and with no shots the previous value is kept.
            ScoresJoueur1.pressision = ScoresJoueur1.TirToucher * 100 / ScoresJoueur1.TirEffectuer;
        }
        if (ScoresJoueur2.TirEffectuer > 0)
        {
            ScoresJoueur2.pressision = ScoresJoueur2.TirToucher * 100 / ScoresJoueur2.TirEffectuer;
        }
        if (ScoresJoueur3.TirEffectuer > 0)
        {
            ScoresJoueur3.pressision = ScoresJoueur3.TirToucher * 100 / ScoresJoueur3.TirEffectuer;
        }
        if (ScoresJoueur4.TirEffectuer > 0)
        {
            ScoresJoueur4.pressision = ScoresJoueur4.TirToucher * 100 / ScoresJoueur4.TirEffectuer;
        }
        // FIN DU CALCUL DE PRESSION ! ( MDR NAZE XD )
        // CALCUL DE LA DISTANCE PARCOURU PAR CHAQUE JOUEURS !!

        if (CarControl.MagnitudeVoiture > 15 )
        {

            // Only speeds above 15 count, and each frame adds a thirty-thousandth of the speed.
            // For example, a speed of 30 adds 0.001 per frame, so the total grows with the number
            // of frames as well as with speed.
            ScoresJoueur1.DistanceParcourue += CarControl.MagnitudeVoiture / 30000;
        }

        if (CarControl2.MagnitudeVoiture > 15)
        {
            ScoresJoueur2.DistanceParcourue += CarControl2.MagnitudeVoiture / 30000;
        }
        if (CarControlj3.MagnitudeVoiture > 15)
        {
            ScoresJoueur3.DistanceParcourue += CarControlj3.MagnitudeVoiture / 30000;
        }

        if (CarControlj4.MagnitudeVoiture > 15)
        {
            ScoresJoueur4.DistanceParcourue += CarControlj4.MagnitudeVoiture / 30000;
        }
        
        // Loads the same scene that GestionDeLaGame loads at the end of a match.
        if(Input.GetKeyDown("a"))
        {
            Application.LoadLevel(3);

        }
        
        
        // FIN DU CALCUL 
    }
    /// <summary>
    /// A value type: fields are changed in place through the static fields, while copying one into
    /// a local gives a separate snapshot.
    /// </summary>
    public struct Score
    {
        public int NbrMort;
        public int NbrKill;
        public int DegatEffectuer;
        public int DegatSubit;
        public float TirEffectuer;
        public float TirToucher;
        public float pressision;
        public int Bombetiret;
        public int Kamikaze;
        public int Minetiret;
        public int PieceRecolter;
        public int KillKamikaze;
        public int KillBombes;
        public int BombeRecolter;
        public int kamikazeRecolter;
        public int CoeurRamasser;
        public float DistanceParcourue;
        public float Scores;
        public float ScoresCrown;
    }

}
