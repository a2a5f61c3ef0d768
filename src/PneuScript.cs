/*
 * Drops prefab copies at this object's position from player one's gamepad: createprefab2 when both
 * triggers or the right shoulder are held, createprefab for the right trigger alone. A single
 * frame counter spaces all drops, and GestionDeLaGame.bPasbouger blocks them.
 */
using UnityEngine;
using XInputDotNetPure;

public  class PneuScript : MonoBehaviour 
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
		// Falls by one per frame; a drop resets it to 5, so another drop waits six frames until
		// the value is -1.
		iDelay--;
				
		if (XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.One).Triggers.Right > 0) {
			if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.One).Triggers.Left > 0 
			   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
				Transform clone ;
				clone = Instantiate (createprefab2);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				iDelay =5;

			}
		}
		{
			
		// Holding the shoulder (the nitro) drops createprefab2.
		if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.One).Buttons.RightShoulder == XInputDotNetPure.ButtonState.Pressed 
		   && iDelay < 0 && !GestionDeLaGame.bPasbouger) {
			
			Transform clone ;
			clone = Instantiate (createprefab2);
			clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			iDelay =5;
			
		}
		// Checked last, so with both triggers held the first block has already dropped
		// createprefab2 and reset iDelay, and this one waits.
		if (XInputDotNetPure.GamePad.GetState (XInputDotNetPure.PlayerIndex.One).Triggers.Right > 0
		    && iDelay < 0 && !GestionDeLaGame.bPasbouger ) {
			
				Transform clone ;
				clone = Instantiate (createprefab);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				iDelay =5;
		}
		}
		

	}
}
