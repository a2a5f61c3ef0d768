/*
 * Drives a rigidbody around a loop of waypoints. It turns toward the current target and sets the
 * horizontal velocity along its facing, while keeping the vertical velocity it already has.
 * Entering a trigger tagged Parcour1 moves the target on through Point and wraps back to Point[0];
 * leaving that trigger allows the next switch. TimerTrain and AvenceTrain are static, so every
 * instance's Awake resets them for all instances.
 */
using UnityEngine;

public class IACar : MonoBehaviour {


    /******************** Déplacement Linéaire ***************/
    private float VitesseTimer = 1;
    public Transform lookAtTarget;
    public Transform[] Point;
	public float moveSpeed;
	public float rotationspeed;
	private float Timer;
    private int iEtapeParcour;
    public string NomTag;
    private bool ChangeParcour;


    /********************* Train Wagon ****************/
    public bool ModeWagon;
    public Transform TargetStalk;

    public static float TimerTrain;
    public static bool AvenceTrain;

   
  

	public void Awake () {
        iEtapeParcour = 1;
		ChangeParcour = true;
		// Timer starts at 3, so the first Parcour1 trigger already passes the Timer>2 check.
		Timer   = 3;
        if (!lookAtTarget)
            lookAtTarget = Point[0];
        // Starting at 50 places TimerTrain at the threshold that Update compares against.
        TimerTrain = 50;
        AvenceTrain = true;

    }
	

	public void Update () {
        TimerTrain += Time.deltaTime / VitesseTimer;
        if (TimerTrain < 50)
        {
            gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        }

        else
        {
            AvenceTrain = true;
        }

        if (ModeWagon == false && AvenceTrain == true)
        {

            Vector3 forward = transform.forward;

            Timer += Time.deltaTime / VitesseTimer;
            Quaternion rotation = Quaternion.LookRotation(lookAtTarget.position - transform.position, Vector3.up);

            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationspeed);
            // forward is a unit vector. With moveSpeed 500 and a fixed step of 0.02, the result is
            // a speed of 10 units per second.
            forward *= moveSpeed * Time.fixedDeltaTime;

            forward.y = 0;
            // The vertical component is replaced with the body's current vertical velocity, so
            // falling and bouncing carry on.
            forward.y = gameObject.GetComponent<Rigidbody>().velocity.y;
            gameObject.GetComponent<Rigidbody>().velocity = forward;
        }
        // This branch does the same steering as the one above. ModeWagon only changes whether the
        // triggers switch waypoints.
        if (ModeWagon == true && AvenceTrain == true)
        {

            Vector3 forward = transform.forward;
            Timer += Time.deltaTime / VitesseTimer;
            Quaternion rotation = Quaternion.LookRotation(lookAtTarget.position - transform.position, Vector3.up);

            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationspeed);
            forward *= moveSpeed * Time.fixedDeltaTime;

            forward.y = 0;

            forward.y = gameObject.GetComponent<Rigidbody>().velocity.y;
            gameObject.GetComponent<Rigidbody>().velocity = forward;


        }

    }
	
	void OnTriggerEnter(Collider coll) {
        // Timer above 2 seconds and ChangeParcour together stop one trigger from advancing the
        // waypoint more than once.
        if (coll.gameObject.tag == "Parcour1" && ModeWagon == false && ChangeParcour ==true && Timer>2)
        {
            // With 3 points: at index 1 the target becomes Point[1] and the index becomes 2, then
            // Point[2] and 3. Since 3 equals the length, the index resets to 1 and the target
            // becomes Point[0].
            if (iEtapeParcour != Point.Length)
            {
                lookAtTarget = Point[iEtapeParcour];
                iEtapeParcour++;
            }
            else {

                iEtapeParcour = 1;
                lookAtTarget = Point[0];
            }
			Timer = 0;
			    ChangeParcour = false;

        }


    }

	void OnTriggerExit(Collider coll) {
        if (coll.gameObject.tag == "Parcour1" && ModeWagon == false)
        {
			ChangeParcour = true;
        }


    }


}
