/*
 * Drops prefab copies at this object's position from player two's gamepad: createprefab2 for both
 * triggers or the right shoulder, createprefab for the right trigger alone. One frame counter
 * spaces drops, and none happen while GestionDeLaGame.bPasbouger is set.
 */
using UnityEngine;

public class PneuJ2 : MonoBehaviour 
{
	
	public Transform createprefab;
	public Transform createprefab2;
	private int iDelay;
	// Use this for initialization
	
	void Start () {

	
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Counts down every frame; a drop sets it to 5, so the next drop can come six frames
		// later, when it reaches -1.
		iDelay--;
		
		if (XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Two).Triggers.Right > 0) {
			if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Two).Triggers.Left > 0
			   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
				Transform clone ;
				clone = Instantiate (createprefab2);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				iDelay =5;

			}
		}
		{

			// Holding the shoulder (the nitro) drops createprefab2.
			if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Two).Buttons.RightShoulder == XInputDotNetPure.ButtonState.Pressed 
			   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
				
				Transform clone ;
				clone = Instantiate (createprefab2);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				iDelay =5;
				
			}
			// Reached with iDelay still negative only if no check above dropped this frame, since
			// each drop resets it to 5.
			if (XInputDotNetPure.GamePad.GetState (XInputDotNetPure.PlayerIndex.Two).Triggers.Right > 0
			    && iDelay < 0  && !GestionDeLaGame.bPasbouger) {
				
				Transform clone ;
				clone = Instantiate (createprefab);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				iDelay =5;
			}
		}
		
		
	}
}
