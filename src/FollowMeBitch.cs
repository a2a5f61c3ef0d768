using UnityEngine;

/// <summary>
/// Copies the target's position every frame, not its rotation.
/// </summary>
public class FollowMeBitch : MonoBehaviour {

    public GameObject Tofollow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = Tofollow.transform.position;
	}
}
