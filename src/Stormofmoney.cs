using UnityEngine;

/// <summary>
/// This class is empty.
/// </summary>
public class Stormofmoney : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
