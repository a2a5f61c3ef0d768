/*
 * Loads scene index 2 when the Z key is pressed.
 */
using UnityEngine;

public class ReturnJeu : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		
		if(Input.GetKeyDown ("z"))
		{
			Application.LoadLevel(2);
		}
	}
}
