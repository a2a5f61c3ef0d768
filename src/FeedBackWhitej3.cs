/*
 * On each physics step, sets this object's color from player 3's grenade delay and the static
 * RankFeedback counter. When fActualDelay is exactly 0, a living player is shown in a color picked
 * by RankFeedback, and a player with Life_Gestion at 0 or below is shown in dark blue. While the
 * delay runs, the color moves from white toward yellow.
 */
using UnityEngine;


public class FeedBackWhitej3 : MonoBehaviour {
	public static int RankFeedback;
	void Start () {
		
	}
	
	void FixedUpdate () {
		
		
		
		
		
		
		if (TirGrenadej3.fActualDelay == 0) {
			if (CarControlj3.Life_Gestion > 0) {
				
				
				// RankFeedback decrements after the color is chosen. A value of 20 therefore gives
				// 8 yellow steps, 6 magenta and 6 red, and then white as the counter keeps falling
				// below zero.
				if (RankFeedback > 12) {
					gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0);
					
				}
				
				else if (RankFeedback > 6) {
					gameObject.GetComponent<Renderer>().material.color=new Color(1,0,1);
					
				}
				
				else if (RankFeedback > 0) {
					gameObject.GetComponent<Renderer>().material.color=new Color(1,0,0);
					
				}		
				else {gameObject.GetComponent<Renderer>().material.color=new Color(1,1,1);
					
				}
				
			}
			
			else gameObject.GetComponent<Renderer>().material.color=new Color(0.02f,0.1f,0.2f);	
		}
		else if (TirGrenadej3.fActualDelay < (TirGrenadej3.fdelaytotal/8 )) {
			gameObject.GetComponent<Renderer>().material.color= new Color(1,1,1);
		}
		else if (TirGrenadej3.fActualDelay <  (TirGrenadej3.fdelaytotal/6)) {
			gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0.8f);
		}
		else if (TirGrenadej3.fActualDelay <  (TirGrenadej3.fdelaytotal/4)) {
			gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0.5f);
		}
		else {gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0);
		}
		RankFeedback--;
		
		
		
	}
	
}
