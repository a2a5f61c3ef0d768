/*
 * Turns this object smoothly each frame toward one of three points chosen by the
 * "HorizontalJoydroitej2" axis: right at exactly 1, left at exactly -1, middle otherwise.
 */
using UnityEngine;

public class LookAtAroundj2 : MonoBehaviour 
{
	public float rotationspeed;
	public Transform Destinationdroite;
	public Transform DestinationGauche;
	public Transform DestinationMiddle;

	// Use this for initialization
	void Start ()
	{
	
	
	
	}

	// Update is called once per frame
	void Update ()
	{

		// Only full deflection counts; a partial value such as 0.7 falls through to the middle
		// point.
		if (Input.GetAxis ("HorizontalJoydroitej2") == 1) {
				

							var targetRotation = Quaternion.LookRotation (Destinationdroite.position - transform.position, Vector3.up);
							// Slerp turns by deltaTime*rotationspeed of the remaining angle,
							// clamped to 1; rotationspeed has no default, so at 0 the object does
							// not turn.
							transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * rotationspeed);
				

		} else if (Input.GetAxis ("HorizontalJoydroitej2") == -1) {

							var targetRotation3 = Quaternion.LookRotation (DestinationGauche.position - transform.position, Vector3.up);
							transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation3, Time.deltaTime * rotationspeed);

		
		} else {
			
			var targetRotation2 = Quaternion.LookRotation (DestinationMiddle.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation2, Time.deltaTime * rotationspeed);		
		}


	}
}
