/*
 * Turns on the static boost flag of the matching player's car control class when a collider tagged
 * BonusJoueur1 through BonusJoueur4 enters this object's trigger.
 */
using UnityEngine;

public class BonusBoost : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "BonusJoueur1")
		{			
			CarControl.BoostActif = true;
		}
		if (other.gameObject.tag == "BonusJoueur2")
		{
			CarControl2.BoostActif = true;
		}
		if (other.gameObject.tag == "BonusJoueur3")
		{
			CarControlj3.BoostActif = true;
		}
		if (other.gameObject.tag == "BonusJoueur4")
		{
			CarControlj4.BoostActif = true;
		}
	}
}
