using UnityEngine;



/// <summary>
/// Bomb that locks onto the first object entering its trigger with one of the three tags and then
/// drives toward it.
/// </summary>
public class BombeIA : MonoBehaviour {
	private float TimerMax = 1;
	public Transform Target;
	public Transform TargetPosition;
	private float Timer;
	public float moveSpeed;
	public float rotationspeed;
	private bool bLocked;
	public string NomTag;
	public string NomTag2;
	public string NomTag3;


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (bLocked == true) {
			// LookAt then zeroing the x angle keeps the bomb from pitching up or down toward the
			// target.
			transform.LookAt (Target.position);
			            transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, transform.eulerAngles.z);
						    // Snaps this object to TargetPosition every frame before moving, so
						    // TargetPosition must be assigned once locked.
						    transform.position = TargetPosition.position;
			Vector3 forward = transform.forward;
			       
			Timer += Time.deltaTime / TimerMax;
			 		// Speed is scaled by the physics step, not the frame time, and then used as a
			 		// velocity, so the actual speed does not depend on frame rate.
			 		forward *= moveSpeed * Time.fixedDeltaTime;

					forward.y = 0;
			
					// Keeps gravity's vertical velocity from the rigidbody instead of the zeroed
					// value.
					forward.y = gameObject.GetComponent<Rigidbody> ().velocity.y;
					gameObject.GetComponent<Rigidbody> ().velocity = forward;
			
		}
	
	}
	
	void OnTriggerEnter(Collider coll) {
		// bLocked is never reset here, so the first matching tag keeps the target for good.
		if (coll.gameObject.tag == NomTag && bLocked == false) {
			Target = coll.transform;
			bLocked = true;
			
		}
		else if (coll.gameObject.tag == NomTag2 && bLocked == false) {
			Target = coll.transform;
			bLocked = true;
			
		}
		else if (coll.gameObject.tag == NomTag3 && bLocked == false) {
			Target = coll.transform;
			bLocked = true;
			
		}

	}

}
