/*
 * Pins the object's height to 2628 every frame, keeping x and z.
 */
using UnityEngine;

public class LockOnthePlane : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        transform.position = new Vector3(transform.position.x, 2628, transform.position.z);
    }
}
