using UnityEngine;

/// <summary>
/// Follows the car at its starting offset, turned by the car's yaw, with a follow speed chosen by
/// CarControl2.fRecuperationVitesse.
/// </summary>
public class PositionTargetj2 : MonoBehaviour
{

	public Transform Position_Car;
	public	Transform Position_Enemi;
	public float rotationspeed = 6.0f;
	public float fVitesseNitro;
	public float fVitesseNormal;
	public float fVitesseRecule;

	private Vector3 offset;
	// Use this for initialization
	
	void Start () {
		
		
		// Fixed at Start, so moving the car or camera in the editor later won't change it.
		offset = Position_Car.transform.position - transform.position;
		
	}
	
	// Update is called once per frame
	void Update ()
		
		
	{
		//The desired position is the position and rotation of the target, transformed by the offset vector.
		var yaw = Position_Car.transform.eulerAngles.y;
		
		// Yaw only, so the car's pitch and roll never tilt the camera.
		var yawRotation = Quaternion.Euler (0, yaw, 0);
		
		transform.rotation = Quaternion.Slerp (transform.rotation, yawRotation, Time.deltaTime * rotationspeed);
		
		Vector3 carPosition = Position_Car.transform.position;
		
		Vector3 followPosition = (carPosition - yawRotation * offset);
		
	// Below -20 uses fVitesseNitro, below 2000 fVitesseNormal, otherwise fVitesseRecule.
	if (CarControl2.fRecuperationVitesse < -20) {
			
			transform.position = Vector3.Slerp (transform.position, followPosition, Time.deltaTime * rotationspeed *fVitesseNitro);
		} else if (CarControl2.fRecuperationVitesse < 2000) {
			
			transform.position = Vector3.Slerp (transform.position, followPosition, Time.deltaTime * rotationspeed * fVitesseNormal);
		} else {
			
			transform.position = Vector3.Slerp (transform.position, followPosition, Time.deltaTime * rotationspeed * fVitesseRecule);
		}
		
		
	}
}
