/*
 * Multiplies the scale by Quickness every frame, and sets it to 100 on each axis once x exceeds
 * fLimite.
 */
using UnityEngine;

public class ScaleUpForFXBombe : MonoBehaviour {
	
	public float Quickness;
	public float fLimite;	
	
	void Start () 
	{
	
	}
	
	void Update ()
	{
		transform.localScale = transform.localScale * Quickness;
		if(transform.localScale.x > fLimite)
		{
			transform.localScale = new Vector3(100, 100, 100);
		}
	}
}
