/*
 * Rumbles the gamepad of player NumJoueur (1 to 4; other values do nothing) at intensityVibra
 * every frame, then after LaunchTime seconds stops it and destroys its own GameObject, giving one
 * timed rumble per instance.
 */
using UnityEngine;
using XInputDotNetPure;
public class VibrationManette : MonoBehaviour
{
	public int NumJoueur;
	public float intensityVibra;
	public float LaunchTime = 5f;
	private float creationTime;


	// Use this for initialization
	void Start() 
	{
		creationTime = Time.time;
	}
	
	// Update is called once per frame
	void Update() 
	{

		if (NumJoueur == 1)
			{		
				GamePad.SetVibration(PlayerIndex.One, intensityVibra, intensityVibra);
			}
		if (NumJoueur == 2)
			{		
				GamePad.SetVibration(PlayerIndex.Two, intensityVibra, intensityVibra);
			}
		if (NumJoueur == 3)
			{		
				GamePad.SetVibration(PlayerIndex.Three, intensityVibra, intensityVibra);
			}
		if (NumJoueur == 4)
			{		
				GamePad.SetVibration(PlayerIndex.Four, intensityVibra, intensityVibra);
			}

		 // The zero is set after this frame's intensity call, so it is the value left; created at
		 // 2.0 s with LaunchTime 5, it stops just after 7.0 s.
		 if (Time.time > creationTime + LaunchTime) 
			{

				 if (NumJoueur == 1)
				{		
					GamePad.SetVibration(PlayerIndex.One, 0f, 0f);
				}
				if (NumJoueur == 2)
				{		
					GamePad.SetVibration(PlayerIndex.Two, 0f, 0f);
				}
				if (NumJoueur == 3)
				{			
					GamePad.SetVibration(PlayerIndex.Three, 0f, 0f);
				}
				if (NumJoueur == 4)
				{		
					GamePad.SetVibration(PlayerIndex.Four, 0f, 0f);
				}

				Destroy(gameObject);
			} 
	} 
}
