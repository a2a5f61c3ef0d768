using UnityEngine;

public class Turnincircle : MonoBehaviour {

	/// <summary>
	/// Spin speed around Y in radians per second, set on the Rigidbody.
	/// </summary>
	public int EditorVelocity = 10;
    private Vector3 Secure;

    // Use this for initialization
    void Start () {
        Secure = GetComponent<Rigidbody>().position;

    }

    // Update is called once per frame
    void Update () {

        // Putting the body back at its start position every frame keeps it spinning in place.
        GetComponent<Rigidbody>().position = Secure;
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0, EditorVelocity, 0);

	}
}
