/*
 * Drives four coloured arrow children that point at whichever car holds the crown. In Roi mode,
 * each frame shows only the arrow whose colour matches the first crown holder in player order. It
 * hides all of them when this car (iWhoIam) is that holder, or when no car holds the crown. In
 * every mode, all four arrows are then turned to face the holder's object J1 to J4. Crown
 * ownership is read from the static bActiveCrown flags of the four car control classes.
 */
using UnityEngine;

public class FollowArrow : MonoBehaviour {


    public GameObject J1;
    public GameObject J2;
    public GameObject J3;
    public GameObject J4;
    public GameObject MychildBlue, MychildRed, MychildPink, MychildGreen;

    public static int iWhoiLook;
    /// <summary>
    /// Player number, 1 to 4, of the car carrying these arrows. It is compared with the crown
    /// holder so that a car never points at itself.
    /// </summary>
    public int iWhoIam;

	// Use this for initialization
	void Start () {
        // All arrows start hidden, and outside Roi mode nothing below shows them again.
        MychildBlue.SetActive(false);
        MychildRed.SetActive(false);
        MychildPink.SetActive(false);
        MychildGreen.SetActive(false);

	}

	// Update is called once per frame
	void Update () {

        if (GestionMenu.iModeDeJeu == (int)TypeDeMode.Roi)
        {
            // The checks run in player order and the first match wins. If a check fails only
            // because this car is the holder, the chain moves on to the next player's flag. For
            // example, with player 1 holding the crown and iWhoIam 1, the arrows stay hidden as
            // long as no other flag is set.
            if (CarControl.bActiveCrown && iWhoIam != 1)
            {
                MychildBlue.SetActive(true);
                MychildRed.SetActive(false);
                MychildPink.SetActive(false);
                MychildGreen.SetActive(false);
            
            }
            else if (CarControl2.bActiveCrown && iWhoIam != 2)
            {
                MychildBlue.SetActive(false);
                MychildRed.SetActive(true);
                MychildPink.SetActive(false);
                MychildGreen.SetActive(false);

            }
            else if (CarControlj3.bActiveCrown && iWhoIam != 3)
            {
                MychildBlue.SetActive(false);
                MychildRed.SetActive(false);
                MychildPink.SetActive(true);
                MychildGreen.SetActive(false);

            }
            else if (CarControlj4.bActiveCrown && iWhoIam != 4)
            {
                MychildBlue.SetActive(false);
                MychildRed.SetActive(false);
                MychildPink.SetActive(false);
                MychildGreen.SetActive(true);
            }
            else
            {
                // Reached when no other car holds the crown, so no arrow is shown.
                MychildBlue.SetActive(false);
                MychildRed.SetActive(false);
                MychildPink.SetActive(false);
                MychildGreen.SetActive(false);

            }
        }
        // CA Y'EST IL L'A TROUVER ! IL AVANCE VERS SA PROIE !!!!!!!!'' *dracula*

        if (CarControl.bActiveCrown)
        {
            // Aiming runs in every mode and turns all four arrows, visible or not, so whichever
            // one is active already faces the holder. With no holder, the arrows keep their last
            // orientation.
            MychildBlue.transform.LookAt(J1.transform.position);
            MychildRed.transform.LookAt(J1.transform.position);
            MychildPink.transform.LookAt(J1.transform.position);
            MychildGreen.transform.LookAt(J1.transform.position);

        }
        else if(CarControl2.bActiveCrown)
        {
            MychildBlue.transform.LookAt(J2.transform.position);
            MychildRed.transform.LookAt(J2.transform.position);
            MychildPink.transform.LookAt(J2.transform.position);
            MychildGreen.transform.LookAt(J2.transform.position);

        }
        else if (CarControlj3.bActiveCrown)
        {

            MychildBlue.transform.LookAt(J3.transform.position);
            MychildRed.transform.LookAt(J3.transform.position);
            MychildPink.transform.LookAt(J3.transform.position);
            MychildGreen.transform.LookAt(J3.transform.position);
        }
        else if (CarControlj4.bActiveCrown)
        {
            MychildBlue.transform.LookAt(J4.transform.position);
            MychildRed.transform.LookAt(J4.transform.position);
            MychildPink.transform.LookAt(J4.transform.position);
            MychildGreen.transform.LookAt(J4.transform.position);

        }

	}
}
