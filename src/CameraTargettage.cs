/*
 * Each physics step, turns and moves the camera a small step toward one entry of lookAtTarget and
 * the matching entry of Position_Cam. When bStatic is set, the entry is chosen by the static
 * iEtape, which every instance shares. Otherwise it is chosen by this instance's own
 * iEtapeNonStatic. Both arrays are read at the same index, so that index must be valid in each of
 * them.
 */
using UnityEngine;

public class CameraTargettage : MonoBehaviour {

    public Transform[] lookAtTarget;
    public Transform[] Position_Cam;
    public static int iEtape;
    public bool bStatic;
    public int iEtapeNonStatic;
    public float rotationspeed = 0.03f;
	void Start () {}
	
	// Update is called once per frame
	void FixedUpdate () {
        if (bStatic)
        {
            Quaternion lookAtRotation = Quaternion.LookRotation(lookAtTarget[iEtape].position - transform.position, Vector3.up);
            // The blend factor is a small share of the remaining gap per step. With rotationspeed
            // 0.03 and a 0.02 s step it is 0.0006, so the camera eases in and never lands exactly.
            transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, Time.deltaTime * rotationspeed);
            transform.position = Vector3.Slerp(transform.position, Position_Cam[CameraTargettage.iEtape].position, Time.deltaTime * rotationspeed);
        }
        else
        {
            Quaternion lookAtRotation = Quaternion.LookRotation(lookAtTarget[iEtapeNonStatic].position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, Time.deltaTime * rotationspeed);
            transform.position = Vector3.Slerp(transform.position, Position_Cam[iEtapeNonStatic].position, Time.deltaTime * rotationspeed);
        }
	}
}
