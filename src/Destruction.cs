using UnityEngine;

/// <summary>
/// Destroys its object once LaunchTime seconds have passed since Awake.
/// </summary>
public class Destruction : MonoBehaviour {

    private float creationTime;
    public float LaunchTime = 5;

	void Awake() {
	    creationTime = Time.time;
	}

	// Update is called once per frame
	void Update() {
        if (Time.time > creationTime + LaunchTime)
            Destroy(this.gameObject);
	}
}
