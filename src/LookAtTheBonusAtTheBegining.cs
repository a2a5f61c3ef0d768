using UnityEngine;

/// <summary>
/// Turns once toward Target on the first Update, then never again.
/// </summary>
public class LookAtTheBonusAtTheBegining : MonoBehaviour 
{
	
	public Transform Target;
	private bool bPlacer;
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{		
			// The flag makes the LookAt run only once.
			if (!bPlacer) {
		
				bPlacer = true;

				transform.LookAt(Target.position);
			}
			
		
	
	}
}
