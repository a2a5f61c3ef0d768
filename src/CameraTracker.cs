using UnityEngine;

/// <summary>
/// Moves the camera to Position_Cam and slerps it toward lookAtTarget, aiming 30 units below it
/// while CarControl.bOnterrain is false.
/// </summary>
public class CameraTracker : MonoBehaviour 
{
	
	
	public Transform lookAtTarget;
	public Transform Position_Cam;
	public Transform Position_Reel;
	public float rotationspeed = 2.0f;
	public static bool bViser;
	private bool bLock;
	private Quaternion Whatimlookingat;
	public static bool IHAVETOTURNMYCAM;

	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void FixedUpdate ()
		
		
	{
			if((CarControl.bOnterrain == false)){
					Vector3 target0 = lookAtTarget.position;
					// Aiming below the car while off the ground keeps it in view from above.
					target0.y-=30;
					var targetRotationj1 = Quaternion.LookRotation(target0-transform.position, Vector3.up);
					transform.rotation = Quaternion.Slerp(transform.rotation, targetRotationj1, Time.deltaTime * rotationspeed);
			
					transform.position = Position_Cam.position;
			}
			else if(CarControl.bOnterrain == true){
			

					// Squared y difference over 50 reaching 4 means about 14 degrees or more
					// apart, taken the short way round, so 359 against 1 is 2 degrees.
					float fEcartY = Mathf.DeltaAngle(transform.eulerAngles.y, lookAtTarget.eulerAngles.y);
					if(((fEcartY*fEcartY)/50 >=4.0f)){
						IHAVETOTURNMYCAM = true;
					
					}else {
						IHAVETOTURNMYCAM = false;
					}

			
					var targetRotationj = Quaternion.LookRotation(lookAtTarget.position-transform.position, Vector3.up);
					transform.rotation = Quaternion.Slerp(transform.rotation, targetRotationj, Time.deltaTime * rotationspeed);
					
					// The position snaps, so only rotation is smoothed.
					transform.position = Position_Cam.position;
			}
		
		
	} 
}
