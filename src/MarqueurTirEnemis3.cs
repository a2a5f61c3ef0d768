using UnityEngine;

/// <summary>
/// Same marker logic: "Bullet" uses lookAtTarget, "BulletJ2" lookAtTarget2, "Bulletj4"
/// lookAtTarget3.
/// </summary>
public class MarqueurTirEnemis3 : MonoBehaviour
{
    //Marqueur qui renvoie lorsque l'enemiS vise le troisieme joueur

    public Transform Feedbackc;
    public Transform Feedbackg;
    public Transform Feedbackd;
    public Transform lookAtTarget;
    private float Timer;
    /// <summary>
    /// With 1 a marker stays about 0.25 s. It must not be zero.
    /// </summary>
    public float TimerMarqueur = 1;
    public Transform lookAtTarget2;
    public Transform lookAtTarget3;
    public float rangetire = 10;
    //si timer = 0 alors marqueur est actif
    // Start is called before the first frame update
    void Start()
    {
        // Far above 0.25, so no marker shows before the first hit.
        Timer = 150;

    }

    // Update is called once per frame
    void Update()
    {
        //le timer fait avancer le marqueur 1 fois par seconde (TimerMarqueur =1)
        Timer += Time.deltaTime / TimerMarqueur;

        //le temps du timer donne l'affichage vrai
        if (Timer < 0.25f)
        {
            //affichage du marqueur
        }
        else
        {
            //marqueur invisible
            Feedbackc.gameObject.SetActive(false);
            Feedbackd.gameObject.SetActive(false);
            Feedbackg.gameObject.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider coll)
    {
        //Si le joueur vise l'enemis
        if (coll.gameObject.tag == "Bullet")
        {
            // execute pour comparer angle entre le jouer et l'enemis

            // la direction de la cible a partir enemis (Position de enemis - Position de Instantiate)
            Vector3 targ = lookAtTarget.position - transform.position;
            // la direction vers l'avant de l'objet
            Vector3 fwd = transform.forward;

            float angle = Vector3.Angle(targ, fwd);

            // permet de selectionner la direction ou il faut calculer l'angle
            Vector3 gauche = Vector3.Cross(targ, fwd);
            // permet de regarder dans lequel position est mon ennemis
            float direction = Mathf.Sign(gauche.y);
            // Signed angle: positive lights Feedbackg and negative lights Feedbackd; Sign(0)
            // counts as positive.
            angle *= direction;
            //pour reperer la direction vers laquel le marqueur doit se tourner, on fait apparaitre un marqueur entre 90° et 140° ou au-dela
            if (angle > rangetire || angle < -rangetire)
            {
                // 140 or beyond either way lights Feedbackc only.
                if (angle >= 140 || angle <= -140)
                {
                    Feedbackc.gameObject.SetActive(true);
                    Feedbackg.gameObject.SetActive(false);
                    Feedbackd.gameObject.SetActive(false);

                }
                else if (angle > 90 && angle < 140)
                {
                    Feedbackc.gameObject.SetActive(false);
                    Feedbackg.gameObject.SetActive(true);
                    Feedbackd.gameObject.SetActive(false);
                }
                else if (angle < -90 && angle > -140)
                {
                    Feedbackc.gameObject.SetActive(false);
                    Feedbackg.gameObject.SetActive(false);
                    Feedbackd.gameObject.SetActive(true);
                }
                //le timer est relancé 
                Timer = 0;
            }
            //Cette partie du code corespond à chaque tags

        }
        else if (coll.gameObject.tag == "BulletJ2")
        {
            // execute pour comparer angle entre le jouer et l'enemis

            // la direction de la cible a partir enemis (Position de enemis - Position de Instantiate)
            Vector3 targ = lookAtTarget2.position - transform.position;
            // la direction vers l'avant de l'objet
            Vector3 fwd = transform.forward;

            float angle = Vector3.Angle(targ, fwd);
            // permet de selectionner la direction ou il faut calculer l'angle
            Vector3 gauche = Vector3.Cross(targ, fwd);
            // permet de regarder dans lequel position est mon ennemis
            float direction = Mathf.Sign(gauche.y);
            angle *= direction;
            //pour reperer la direction vers laquel le marqueur doit se tourner, on fait apparaitre un marqueur entre 90° et 140° ou au-dela
            if (angle > rangetire || angle < -rangetire)
            {
                if (angle >= 140 || angle <= -140)
                {
                    Feedbackc.gameObject.SetActive(true);
                    Feedbackg.gameObject.SetActive(false);
                    Feedbackd.gameObject.SetActive(false);

                }
                else if (angle > 90 && angle < 140)
                {
                    Feedbackc.gameObject.SetActive(false);
                    Feedbackg.gameObject.SetActive(true);
                    Feedbackd.gameObject.SetActive(false);
                }
                else if (angle < -90 && angle > -140)
                {
                    Feedbackc.gameObject.SetActive(false);
                    Feedbackg.gameObject.SetActive(false);
                    Feedbackd.gameObject.SetActive(true);
                }
                Timer = 0;
            }
        }
        else if (coll.gameObject.tag == "Bulletj4")
        {
            // execute pour comparer angle entre le jouer et l'enemis

            // la direction de la cible a partir enemis (Position de enemis - Position de Instantiate)
            Vector3 targ = lookAtTarget3.position - transform.position;
            // la direction vers l'avant de l'objet
            Vector3 fwd = transform.forward;

            float angle = Vector3.Angle(targ, fwd);

            // permet de selectionner la direction ou il faut calculer l'angle
            Vector3 gauche = Vector3.Cross(targ, fwd);

            // permet de regarder dans lequel position est mon ennemis
            float direction = Mathf.Sign(gauche.y);
            angle *= direction;
            //pour reperer la direction vers laquel le marqueur doit se tourner, on fait apparaitre un marqueur entre 90° et 140° ou au-dela
            if (angle > rangetire || angle < -rangetire)
            {
                if (angle >= 140 || angle <= -140)
                {
                    Feedbackc.gameObject.SetActive(true);
                    Feedbackg.gameObject.SetActive(false);
                    Feedbackd.gameObject.SetActive(false);

                }
                else if (angle > 90 && angle < 140)
                {
                    Feedbackc.gameObject.SetActive(false);
                    Feedbackg.gameObject.SetActive(true);
                    Feedbackd.gameObject.SetActive(false);
                }
                else if (angle < -90 && angle > -140)
                {
                    Feedbackc.gameObject.SetActive(false);
                    Feedbackg.gameObject.SetActive(false);
                    Feedbackd.gameObject.SetActive(true);
                }
                Timer = 0;
            }
        }

    }

}
