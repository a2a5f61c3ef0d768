/*
 * Sets bounce flags on the static car controller of each player when this object collides with
 * something tagged Terrain. Each contact is checked on its own. A j1 to j4 face collider sets that
 * player's bRebond, and a back collider sets its bRebondBack. Flags are only ever set to true
 * here.
 */
using UnityEngine;

public class Rebond : MonoBehaviour
{
    void Start()
    {
    }
	


	
	// Update is called once per frame
	void Update () 
    {
	}



    void OnCollisionEnter(Collision collision)
    {

        // One collision can set several flags, one for each tagged collider it touches. Setting
        // the same flag again changes nothing.
        foreach (ContactPoint contact in collision.contacts)
        {
            // The Terrain test does not depend on the contact, so a collision with any other tag
            // sets no flag at all.
            if (collision.gameObject.tag == "Terrain")
            {
                if (contact.thisCollider.tag == "j1face")
                {
                    CarControl.bRebond = true;
                }
                if (contact.thisCollider.tag == "j2face")
                {
                    CarControl2.bRebond = true;
                }
                if (contact.thisCollider.tag == "j3face")
                {
                    CarControlj3.bRebond = true;
                }
                if (contact.thisCollider.tag == "j4face")
                {
                    CarControlj4.bRebond = true;
                }


                if (contact.thisCollider.tag == "j1back")
                {
                    CarControl.bRebondBack = true;
                }
                if (contact.thisCollider.tag == "j2back")
                {
                    CarControl2.bRebondBack = true;
                }
                if (contact.thisCollider.tag == "j3back")
                {
                    CarControlj3.bRebondBack = true;
                }
                if (contact.thisCollider.tag == "j4back")
                {
                    CarControlj4.bRebondBack = true;
                }
            }

        }
    }
}
