using UnityEngine;

public class TurnEverytime : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The rotation is in degrees per frame, so the spin speed follows the frame rate.
        transform.Rotate(new Vector3(1.0f, 1.0f, 1.0f));
    }
}
