using UnityEngine;

/// <summary>
/// Computer car that steers toward one waypoint at a time and cycles through Point.
/// </summary>
public class CarControlia : MonoBehaviour {

	public  Transform lookAtTarget;
	public  Transform[] Point; 
	public float      moveSpeed;
	public float      rotationspeed;
	private float Timer;
	private float TimerMax = 1f;
	public string NomTag;
	private int i;

	public    void      Awake () {
		// Index of the next point: Point[0] is the first target.
		i = 1;
		if(!lookAtTarget)
		{
			// Needs at least one entry in Point when no target is assigned, otherwise this throws.
			lookAtTarget = Point[0].transform;
		}
	}

	public     void FixedUpdate (){

		Vector3 moveDirection = transform.forward;
       

        // Time since the last waypoint was taken; one second of time adds 1 here.
        Timer += Time.deltaTime / TimerMax;

            Quaternion targetRotation        = Quaternion.LookRotation (lookAtTarget.position - transform.position, Vector3.up);
		    transform.rotation      = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * rotationspeed);

		   moveDirection *= moveSpeed * Time.deltaTime;
		   moveDirection.y = 0;

		   // The horizontal speed is replaced each step while the vertical speed is kept from
		   // physics, so gravity and jumps still apply.
		   moveDirection.y = gameObject.GetComponent<Rigidbody>().velocity.y;
		   gameObject.GetComponent<Rigidbody>().velocity = moveDirection;
	}

     void OnTriggerEnter(Collider coll)
     {
        // The 0.5-second wait stops one waypoint trigger from moving the car on several points at
        // once.
        if(coll.gameObject.tag == NomTag && Timer > 0.5f)
		{	
			
			// Cycles through the points with i running 1 to Length; when i equals Length it goes
			// back to point 0, and the next is point 1.
			if(i != Point.Length)
            {
                lookAtTarget = Point[i];
                i++;
            }
            else
            {
                i = 1;
                lookAtTarget = Point[0];
            }
            Timer = 0;
        }
         

     }

}
