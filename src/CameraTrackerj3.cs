using UnityEngine;

public class CameraTrackerj3 : MonoBehaviour 
{

	
	public Transform lookAtTarget;
	public Transform Position_Cam;
	public	Transform Position_Enemi;
	public float rotationspeed = 2.0f;
	public static bool bViser;
	private bool bLock;
	
	
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void FixedUpdate ()
		
		
	{
		// Places a camera on Position_Cam each physics step and eases its rotation toward
		// lookAtTarget, aiming 30 units under it whenever CarControlj3.bOnterrain is false.
		if((CarControlj3.bOnterrain == false)){
			
			Vector3 target0 = lookAtTarget.position;
			target0.y-=30;
			// Direction comes from where the camera was before this step's snap; Slerp turns it by
			// deltaTime*rotationspeed of the remaining angle, e.g. 0.02*2 = 4 percent per step.
			var targetRotationj1 = Quaternion.LookRotation(target0-transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotationj1, Time.deltaTime * rotationspeed);
			
			transform.position = Position_Cam.position;
			
		}
		else{
			var targetRotationj3 = Quaternion.LookRotation(lookAtTarget.position-transform.position, Vector3.up);
			
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotationj3, Time.deltaTime * rotationspeed);
			
			transform.position = Position_Cam.position;
		}
	} 
}
