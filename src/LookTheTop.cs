using UnityEngine;

public class LookTheTop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Fixes the local rotation every frame, so the object always points the same way relative
        // to its parent.
        transform.localEulerAngles = new Vector3(270, 0, 0);
	
	}
}
