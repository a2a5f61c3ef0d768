/*
 * Moves the scores camera on each physics step toward either the podium or the stats view, chosen
 * by GestionMenuScores.StatMenu. That value is copied into the static iMenuStat first. Only the
 * values 0 and 1 move the camera, so any other value leaves it where it is.
 */
using UnityEngine;

public class CameraScores : MonoBehaviour {
/**************** Camera Podium ****************/
	public Transform lookAtTargetPodium;
	public Transform Position_CamPodium;
	
	/**************** Camera Stats ****************/
	public Transform lookAtTargetStats;
	public Transform Position_CamStats;
	
	
	
	/*************************** Menu variable ************************/	
	
	public static int iMenuStat;
	
	/*************************** Déplacement Camera ************************/
	public float rotationspeed =0.03f;
	
	void Start () {
		
	}
	
	
	void FixedUpdate () {
		
		/*************************** Choix Menu ************************/
		iMenuStat = GestionMenuScores.StatMenu;
		
		/*************************** Vue Podium ************************/
		if (iMenuStat == 0) {
			
			Quaternion rotation = Quaternion.LookRotation (lookAtTargetPodium.position - transform.position, Vector3.up);
			// Rotation eases by rotationspeed times the step, and position eases by twice that
			// factor. The camera therefore approaches its target gradually and never jumps
			// straight to it.
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationspeed);
			
			transform.position = Vector3.Slerp (transform.position, Position_CamPodium.position, Time.deltaTime * rotationspeed*2 );
			
			
			
		}
		
		/*************************** Vue Stats ************************/
		else if (iMenuStat == 1) {
			
			
			Quaternion rotation = Quaternion.LookRotation (lookAtTargetStats.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationspeed);
			
			transform.position = Vector3.Slerp (transform.position, Position_CamStats.position, Time.deltaTime * rotationspeed*2 );
			
			
			
		}
		
	}
}
