/*
 * Keeps this object trailing Position_Car: each frame it eases its yaw toward the car's yaw and
 * slides toward a follow point built from the car's position and a rotated offset, at a rate set
 * by CarControl.fRecuperationVitesse.
 */
using UnityEngine;

public class Position_Target : MonoBehaviour
{
    //Position du collider
       public Transform Position_Car;
       public Transform Position_Enemi;
       public Transform Position_Jump;

    public float rotationspeed = 6;

    public float fVitesseNitro;
    public float fVitesseNormal;
    public float fVitesseRecule;
    public float fVitesseDanslair;

   

    private Vector3 offset;

    void Start()
    {
        // Captured once, in world space, as the vector from this object to the car; Update rotates
        // it by the car's yaw.
        offset = Position_Car.transform.position - transform.position;
    }

    void Update()
    {
       
        
        
       

        float yaw = Position_Car.transform.eulerAngles.y;
        Quaternion yawRotation = Quaternion.Euler(0, yaw, 0);

        // With rotationspeed 6 at 60 fps, t = 0.1, so about a tenth of the remaining turn per
        // frame.
        transform.rotation = Quaternion.Slerp(transform.rotation, yawRotation, Time.deltaTime * rotationspeed);
        
        Vector3 carPosition = Position_Car.transform.position;
        Vector3 followPosition = carPosition - yawRotation * offset;

                        // Below -20 uses fVitesseNitro, -20 up to under 2000 uses fVitesseNormal,
                        // 2000 or more uses fVitesseRecule.
                        if(CarControl.fRecuperationVitesse < -20)
                        {
                            transform.position = Vector3.Slerp(transform.position, followPosition, Time.deltaTime * rotationspeed * fVitesseNitro);
                        }
                        else if(CarControl.fRecuperationVitesse< 2000)
                        {
                            transform.position = Vector3.Slerp(transform.position, followPosition, Time.deltaTime * rotationspeed * fVitesseNormal);
                        }
                        else
                        {
                            
                            transform.position = Vector3.Slerp(transform.position, followPosition, Time.deltaTime * rotationspeed * fVitesseRecule);
                    
                        }

    }
    

}
