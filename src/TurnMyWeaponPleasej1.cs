using UnityEngine;

/// <summary>
/// Pitches the weapon from the Vertical axis at 300 degrees per second inside set euler-angle
/// bands.
/// </summary>
public class TurnMyWeaponPleasej1 : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{


	
	}
	
	// Update is called once per frame
	void Update () 
	{
				 Debug.Log(GetComponent<Transform>().localEulerAngles.y);

			 // Drops the y and z quaternion parts, leaving pitch about local x only.
			 GetComponent<Transform>().localRotation  = new Quaternion(GetComponent<Transform>().localRotation.x,0,0,GetComponent<Transform>().localRotation.w);

						if (Input.GetAxis ("Vertical") > 0) 
						{

						 	// Unity reports x in 0 to 360, so above 225 or under 3 is the band
						 	// near level where raising is allowed.
						 	if(GetComponent<Transform>().eulerAngles.x > 225 &&
				   				GetComponent<Transform>().eulerAngles.x <360 ||
			    				GetComponent<Transform>().eulerAngles.x < 3
			   				){
					
									transform.Rotate(Time.deltaTime * 300,0,0);
			
								}

			   		}

						if (Input.GetAxis ("Vertical") < 0)
						{

								// Lowering is allowed above 235 or under 100.
								if (GetComponent<Transform>().eulerAngles.x > 235 ||
			    				GetComponent<Transform>().eulerAngles.x < 100
			  	 			)
						{
				
							transform.Rotate(-Time.deltaTime * 300,0,0);
				
						}

					// Past 170 on local y, x is pinned to 359, just under level.
					if (GetComponent<Transform>().localEulerAngles.y > 170
					&&	(GetComponent<Transform>().eulerAngles.x > 359 
					|| GetComponent<Transform>().eulerAngles.x < 100)
					)

						{

					GetComponent<Transform>().eulerAngles = new Vector3(359,GetComponent<Transform>().eulerAngles.y,
				             															GetComponent<Transform>().eulerAngles.z);
				}
		}

		}


}
