/*
 * Drops prefab copies at this object's position from player three's gamepad: createprefab2 for
 * both triggers or the right shoulder, createprefab for the right trigger alone. A shared frame
 * counter spaces drops out, and GestionDeLaGame.bPasbouger stops them.
 */
using UnityEngine;

public class Pneuj3 : MonoBehaviour 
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
		// One lower each frame; after a drop sets 5 it takes six frames to reach -1 and allow the
		// next one.
		iDelay--;
		
		if (XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Three).Triggers.Right > 0) {
			if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Three).Triggers.Left > 0 
			   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
				Transform clone ;
				clone = Instantiate (createprefab2);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				iDelay =5;
				
			}
		}
		{
			
		// Holding the shoulder (the nitro) drops createprefab2.
		if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Three).Buttons.RightShoulder == XInputDotNetPure.ButtonState.Pressed 
		   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
			
			Transform clone ;
			clone = Instantiate (createprefab2);
			clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			iDelay =5;

		}
		// Only passes if no earlier check dropped this frame, as each drop sets iDelay to 5.
		if (XInputDotNetPure.GamePad.GetState (XInputDotNetPure.PlayerIndex.Three).Triggers.Right > 0 
		    && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
			
			Transform clone ;
			clone = Instantiate (createprefab);
			clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			iDelay =5;
		}
		}
		
		
	}
}
