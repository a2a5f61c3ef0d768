/*
 * Spawns prefab copies at this object's position from player four's gamepad: createprefab2 for
 * both triggers or the right shoulder, createprefab for the right trigger alone. A shared frame
 * counter spaces drops, and none happen while GestionDeLaGame.bPasbouger is set.
 */
using UnityEngine;

public class PneuJ4 : MonoBehaviour 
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
		// Decremented each frame; after a drop sets 5, the counter reaches -1 six frames later and
		// drops are allowed again.
		iDelay--;
		
		if (XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Four).Triggers.Right > 0) {
			if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Four).Triggers.Left > 0 
			   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
				Transform clone ;
				clone = Instantiate (createprefab2);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				iDelay =5;
				
			}
		}
		{

		
		// Holding the shoulder (the nitro) drops createprefab2.
		if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Four).Buttons.RightShoulder == XInputDotNetPure.ButtonState.Pressed 
		   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
			
			Transform clone ;
			clone = Instantiate (createprefab2);
			clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			iDelay =5;
			
		}
		// Fires only if neither check above dropped this frame, because a drop there sets iDelay
		// back to 5.
		if (XInputDotNetPure.GamePad.GetState (XInputDotNetPure.PlayerIndex.Four).Triggers.Right > 0 
		    && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
			
			Transform clone ;
			clone = Instantiate (createprefab);
			clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			iDelay =5;
		}
		}
		
		
	}
}
