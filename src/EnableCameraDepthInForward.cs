using UnityEngine;
[RequireComponent (typeof(Camera))]
public class EnableCameraDepthInForward : MonoBehaviour {
    
    void Start ()
    {
        Set();
    }

	void Set()
    {
        // Only turns on depth when no mode is set, so existing modes such as depth-normals are
        // kept.
        if (GetComponent<Camera>().depthTextureMode == DepthTextureMode.None)
        {
            GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
        }
        
    }
}
