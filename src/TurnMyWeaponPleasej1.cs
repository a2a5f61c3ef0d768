/*
 * Pitches this object about x at 300 degrees per second from the "Vertical" axis within angle
 * bands, zeroing the y and z parts of its local rotation each frame.
 */
using UnityEngine;

public class TurnMyWeaponPleasej1 : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{


	
	}
	
	// Update is called once per frame
	void Update () 
	{
				 Debug.Log(transform.localEulerAngles.y);

			 transform.localRotation  = new Quaternion(transform.localRotation.x,0,0,transform.localRotation.w);

						if (Input.GetAxis ("Vertical") > 0) 
						{

						 	// && binds first, so this reads (225<x<360) or x<3; e.g. x=300 lets it
						 	// turn, x=10 stops it.
						 	if(transform.eulerAngles.x > 225 &&
				   				transform.eulerAngles.x <360 ||
			    				transform.eulerAngles.x < 3
			   				){
					
									transform.Rotate(Time.deltaTime * 300,0,0);
			
								}

			   		}

						if (Input.GetAxis ("Vertical") < 0)
						{

								if (transform.eulerAngles.x > 235 ||
			    				transform.eulerAngles.x < 100
			  	 			)
						{
				
							transform.Rotate(-Time.deltaTime * 300,0,0);
				
						}

					// Only runs on negative input: once local yaw passes 170, pitch snaps to 359.
					if (transform.localEulerAngles.y > 170
					&&	(transform.eulerAngles.x > 359 
					|| transform.eulerAngles.x < 100)
					)

						{

					transform.eulerAngles = new Vector3(359,transform.eulerAngles.y,
				             															transform.eulerAngles.z);
				}
		}

		}


}
