using UnityEngine;

/// <summary>
/// Same drop rules as the other Pneu scripts, read from player three's pad.
/// </summary>
public class Pneuj3 : MonoBehaviour 
{
	
	public Transform createprefab;
	public Transform createprefab2;
	private int fDelay;
	// Use this for initialization
	
	void Start () {

		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Below zero allows a drop; setting 5 spaces drops six frames apart.
		fDelay--;
		
		if (XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Three).Triggers.Right > 0) {
			// Both triggers held spawns createprefab2 first, and the reset delay skips the rest.
			if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Three).Triggers.Left > 0 
			   && fDelay < 0 && !GestionDeLaGame.bPasbouger) {
				Transform clone ;
				clone = Instantiate (createprefab2);
				clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				fDelay =5;
				
			}
		}
		{
			
		// Holding the shoulder (the nitro) drops createprefab2.
		if(XInputDotNetPure.GamePad.GetState(XInputDotNetPure.PlayerIndex.Three).Buttons.RightShoulder == XInputDotNetPure.ButtonState.Pressed 
		   && fDelay < 0 && !GestionDeLaGame.bPasbouger) {
			
			Transform clone ;
			clone = Instantiate (createprefab2);
			clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			fDelay =5;

		}
		// Reached only if nothing spawned earlier this frame.
		if (XInputDotNetPure.GamePad.GetState (XInputDotNetPure.PlayerIndex.Three).Triggers.Right > 0 
		    && fDelay < 0 && !GestionDeLaGame.bPasbouger) {
			
			Transform clone ;
			clone = Instantiate (createprefab);
			clone.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			fDelay =5;
		}
		}
		
		
	}
}
