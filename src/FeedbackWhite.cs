/*
 * On each physics step, sets this object's color from player 1's grenade delay and the static
 * RankFeedback counter. When fActualDelay is exactly 0, a living player is shown in a color picked
 * by RankFeedback, and a player with Life_Gestion at 0 or below is shown in dark blue. While the
 * delay runs, the color moves from white toward yellow.
 */
using UnityEngine;


public class FeedbackWhite : MonoBehaviour {
	public static int RankFeedback;
	void Start () {

	}
	
	void FixedUpdate () {




		if (Tir_GrenadeJ1.fActualDelay == 0) {
			if (CarControl.Life_Gestion > 0) {
			
			
				// Because RankFeedback decrements at the end of each step, a value of 10 gives 4
				// magenta steps and then 6 red steps before the color turns white.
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
		else if (Tir_GrenadeJ1.fActualDelay < (Tir_GrenadeJ1.fdelaytotal/8)) {
			gameObject.GetComponent<Renderer>().material.color= new Color(1,1,1);
		}
		else if (Tir_GrenadeJ1.fActualDelay <  (Tir_GrenadeJ1.fdelaytotal/6)) {
			gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0.8f);
		}
		else if (Tir_GrenadeJ1.fActualDelay <  (Tir_GrenadeJ1.fdelaytotal/4)) {
			gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0.5f);
		}
		else {gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0);
		}
		RankFeedback--;
	
		


	}

}
