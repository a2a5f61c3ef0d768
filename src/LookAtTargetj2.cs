using UnityEngine;

/// <summary>
/// Slerps each frame toward Position_Target at rotationspeed.
/// </summary>
public class LookAtTargetj2 : MonoBehaviour 
{
	public Transform Position_Target;
	public float rotationspeed = 6.0f;
	
	// Use this for initialization
	void Start () 
	{
		
		
		
	}
	
	// Update is called once per frame
	void Update () {

		var targetRotation = Quaternion.LookRotation(this.Position_Target.position-transform.position, Vector3.up);
		
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * rotationspeed);

	}
}
