/*
 * Moves the menu camera on each physics step toward one of five pairs of a position and a look-at
 * point, chosen by GestionMenu.StatMenu. That value is first copied into the static iMenuStat.
 * Values 0, 1, 2 and 4 select the menu, shelf, credits and controller views. Every other value, 3
 * included, falls through to the locked-door view. Rotation and position are both eased by a small
 * fraction each step, so the camera closes in gradually and does not snap onto the target.
 */
using UnityEngine;

public class CameraMenu : MonoBehaviour {
	/**************** Camera Menu ****************/
	public Transform lookAtTargetMenu;
	public Transform Position_CamMenu;
	
	/**************** Camera Etagère ****************/
	public Transform lookAtTargetEtagere;
	public Transform Position_CamEtagere;
	
	/**************** Camera Credit ****************/
	public Transform lookAtTargetCredit;
	public Transform Position_CamCredit;
	
	
	
	/**************** Camera Porte Verouillée ****************/
	public Transform lookAtTargetPorte;
	public Transform Position_CamPorte;
	
	public Transform lookAtTargetControler;
	public Transform Position_Controler;
	/*************************** Menu variable ************************/	
	
	public static int iMenuStat;
	
	/*************************** Déplacement Camera ************************/
	public float rotationspeed =0.03f;
	
	void Start () {
		
	}
	
	
	/// <summary>
	/// iMenuStat is read again on every step, so a change to GestionMenu.StatMenu redirects the
	/// camera on the next step, starting from wherever it is at that moment.
	/// </summary>
	void FixedUpdate () {
		
		/*************************** Choix Menu ************************/
		iMenuStat = GestionMenu.StatMenu;
		
		/*************************** Vue Menu ************************/
		if (iMenuStat == 0) {
			
			Quaternion rotation = Quaternion.LookRotation (lookAtTargetMenu.position - transform.position, Vector3.up);
			// Inside FixedUpdate, Time.deltaTime returns the fixed step. With the default step of
			// 0.02 s and rotationspeed 0.03, each step turns the camera 0.0006 of the remaining
			// angle toward the target.
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationspeed);
			
			// Position uses double the rotation factor, so with the same numbers it covers 0.0012
			// of the remaining gap on each step.
			transform.position = Vector3.Slerp (transform.position, Position_CamMenu.position, Time.deltaTime * rotationspeed*2 );
			
			
			
		}
		
		/*************************** Vue Etageres ************************/
		else if (iMenuStat == 1) {
			
			
			Quaternion rotation = Quaternion.LookRotation (lookAtTargetEtagere.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationspeed);
			
			transform.position = Vector3.Slerp (transform.position, Position_CamEtagere.position, Time.deltaTime * rotationspeed*2 );
			
			
			
		}
		
		/*************************** Vue Billets/Credit ************************/
		else if (iMenuStat == 2) {
			
			
			Quaternion rotation = Quaternion.LookRotation (lookAtTargetCredit.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationspeed);
			
			transform.position = Vector3.Slerp (transform.position, Position_CamCredit.position, Time.deltaTime * rotationspeed*2 );
			
			
			
		}
		
		/*************************** Vue Controler ************************/
		else if (iMenuStat == 4) {
			
			
			Quaternion rotation = Quaternion.LookRotation (lookAtTargetControler.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationspeed);
			
			transform.position = Vector3.Slerp (transform.position, Position_Controler.position, Time.deltaTime * rotationspeed*2 );
			
			
			
		}
		
		
		/*************************** Vue Porte Verrouillée ************************/
		else {
			
			
			// This branch is reached by any StatMenu value other than 0, 1, 2 or 4.
			Quaternion rotation = Quaternion.LookRotation (lookAtTargetPorte.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationspeed);
			transform.position = Vector3.Slerp (transform.position, Position_CamPorte.position, Time.deltaTime * rotationspeed * 2);
			
			
			
		}
		
	}
}
