/*
 * Each frame turns this object toward DestinationMiddle by deltaTime*rotationspeed of the
 * remaining angle, so it eases in rather than snapping.
 */
using UnityEngine;

public class LookatAround : MonoBehaviour
{
	public float rotationspeed;
	public Transform Destinationdroite;
	public Transform DestinationGauche;
	public Transform DestinationMiddle;

	void Start () 
	{
	
	}
	
	void Update ()
	{
		
		var targetRotation2 = Quaternion.LookRotation(DestinationMiddle.position-transform.position, Vector3.up);
		
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation2, Time.deltaTime * rotationspeed);

	}
}
