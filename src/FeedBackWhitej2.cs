/*
 * On each physics step, sets this object's color from player 2's grenade delay and the static
 * RankFeedback counter. When fActualDelay is exactly 0, a living player is shown in a color picked
 * by RankFeedback, and a player with Life_Gestion at 0 or below is shown in dark blue. While the
 * delay runs, the color moves from white toward yellow.
 */
using UnityEngine;


public class FeedBackWhitej2 : MonoBehaviour {
	public static int RankFeedback;
	void Start () {
	
	}
	
	void FixedUpdate () {


		


		if (TirGrenadeJ2.fActualDelay == 0) {
			if (CarControl2.Life_Gestion > 0) {
			
			
				// RankFeedback drops by one on each step. A value of 20 therefore shows yellow for
				// 8 steps, magenta for 6 and red for 6, and then white from 0 downward.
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
		else if (TirGrenadeJ2.fActualDelay < (TirGrenadeJ2.fdelaytotal/8 )) {
			gameObject.GetComponent<Renderer>().material.color= new Color(1,1,1);
			}
			else if (TirGrenadeJ2.fActualDelay <  (TirGrenadeJ2.fdelaytotal/6)) {
				gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0.8f);
			}
			else if (TirGrenadeJ2.fActualDelay <  (TirGrenadeJ2.fdelaytotal/4)) {
				gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0.5f);
			}
			else {gameObject.GetComponent<Renderer>().material.color=new Color(1,1,0);
			}
		RankFeedback--;
		
		

	}

}
