/*
 * Turns four trail objects on while player four holds both triggers and CarControlj4.bOnterrain is
 * true, and off otherwise, applying the state every frame.
 */
using UnityEngine;
using XInputDotNetPure;

public class TrailScriptJ4 : MonoBehaviour {

	public GameObject trail1;
	public GameObject trail2;
	public GameObject trail3;
	public GameObject trail4;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (GamePad.GetState (PlayerIndex.Four).Triggers.Right > 0) {
			if(GamePad.GetState(PlayerIndex.Four).Triggers.Left > 0
			   && CarControlj4.bOnterrain) {
				trail1.SetActive(true);
				trail2.SetActive(true);
				trail3.SetActive(true);
				trail4.SetActive(true);
				
			} else {
				// Releasing the left trigger or leaving the ground switches them off on that
				// frame.
				trail1.SetActive(false);
				trail2.SetActive(false);
				trail3.SetActive(false);
				trail4.SetActive(false);
				
			}
			
			
		} else {
			trail1.SetActive(false);
			trail2.SetActive(false);
			trail3.SetActive(false);
			trail4.SetActive(false);
		}
		
	}
}
