using UnityEngine;

public class ExampleClass : MonoBehaviour {
	private Renderer r;
	private MovieTexture movie;

	// Use this for initialization
	void Start () {
		r = GetComponent<Renderer>();
		// The cast throws if the material's main texture is not a MovieTexture, so this renderer
		// must carry one.
		movie = (MovieTexture)r.material.mainTexture;
		movie.Play();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
