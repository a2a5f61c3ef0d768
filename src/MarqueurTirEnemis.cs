using UnityEngine;

/// <summary>
/// Shows one of three hit markers: Feedbackc for hits from behind, Feedbackg for a positive signed
/// angle, Feedbackd for a negative one. Each enemy tag is paired with one lookAtTarget.
/// </summary>
public class MarqueurTirEnemis : MonoBehaviour
{
    //Marqueur qui renvoie lorsque l'enemiS vise le premier joueur


    public Transform Feedbackc;
    public Transform Feedbackg;
    public Transform Feedbackd;
    public Transform lookAtTarget;
    /// <summary>
    /// Seconds since the last marker hit, scaled by TimerMarqueur; a marker is shown while it is
    /// below 0.25.
    /// </summary>
    private float Timer;
    /// <summary>
    /// Divisor for the timer. With 1 a marker stays about 0.25 s; with 2 about 0.5 s. It must not
    /// be zero.
    /// </summary>
    public float TimerMarqueur = 1;
    public Transform lookAtTarget2;
    public Transform lookAtTarget3;
    public float rangetire = 10;
    //si timer = 0 alors marqueur est actif
    // Start is called before the first frame update
    void Start()
    {
        // Starting far above 0.25 keeps all markers hidden until the first hit.
        Timer = 150;
        
    }

    // Update is called once per frame
    void Update()
    {
        //le timer fait avancer le marqueur 1 fois par seconde (TimerMarqueur =1)
        Timer += Time.deltaTime/TimerMarqueur;
        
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

    /// <summary>
    /// Tag comparison is exact and case sensitive: "BulletJ2", "Bulletj3" and "Bulletj4" must match
    /// the bullet tags as written.
    /// </summary>
    void OnTriggerEnter(Collider coll)
    {
        //Si le joueur vise l'enemis
        if (coll.gameObject.tag == "BulletJ2")
        {
            // execute pour comparer angle entre le jouer et l'enemis

            // la direction de la cible a partir enemis (Position de enemis - Position de Instantiate)
            Vector3 targ = lookAtTarget.position - transform.position;
            // la direction vers l'avant de l'objet
            Vector3 fwd = transform.forward;
  
            // Vector3.Angle is unsigned, from 0 to 180, so the side is added just below.
            float angle = Vector3.Angle(targ, fwd);
   
            // permet de selectionner la direction ou il faut calculer l'angle
            Vector3 gauche = Vector3.Cross(targ, fwd);
            // permet de regarder dans lequel position est mon ennemis
            float direction = Mathf.Sign(gauche.y);
            // Sign of the cross product's y gives the side. Mathf.Sign(0) is 1, so a direction
            // exactly in line counts as positive.
            angle *= direction;
            //pour reperer la direction vers laquel le marqueur doit se tourner, on fait apparaitre un marqueur entre 90° et 140° ou au-dela
            if (angle > rangetire || angle < -rangetire)
            {
                // At 140 degrees or more either way the shooter is treated as behind. Example:
                // -150 lights Feedbackc only.
                if(angle >= 140 || angle <= -140)
                {
                    // Each branch sets all three markers, so only one is ever lit.
                    Feedbackc.gameObject.SetActive(true);
                    Feedbackg.gameObject.SetActive(false);
                    Feedbackd.gameObject.SetActive(false);

                }else if(angle > 90 && angle < 140)
                {
                    Feedbackc.gameObject.SetActive(false);
                    Feedbackg.gameObject.SetActive(true);
                    Feedbackd.gameObject.SetActive(false);
                }
                else if(angle < -90 && angle > -140)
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
        else if (coll.gameObject.tag == "Bulletj3")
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
        else if(coll.gameObject.tag == "Bulletj4")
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
