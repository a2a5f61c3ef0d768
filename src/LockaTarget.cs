using UnityEngine;

/// <summary>
/// Has no behaviour; Update is empty.
/// </summary>
public class LockaTarget : MonoBehaviour 
{
	public Transform Position_Target;
	public float rotationspeed = 6.0f;
	
	// Use this for initialization
	void Start () 
	{
	
	
	
	}
	
	// Update is called once per frame
	void Update () {


	
	
	}
}
