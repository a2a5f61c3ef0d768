/*
 * Each frame, reads player one's gamepad and switches two pairs of child effects, found by name,
 * on or off. The Nitro pair shows while the right shoulder is held, CarControl.fRecupQuantity
 * exceeds 2 and GestionDeLaGame.bPasbouger is false. The other pair shows while the right trigger
 * is pressed, bPasbouger is false, and either the shoulder is released or fRecupQuantity is below
 * 2.
 */
using UnityEngine;
using XInputDotNetPure; // Required in C#

public class AfterBurnerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		GamePadState state = GamePad.GetState(PlayerIndex.One);
		GamePadButtons stateBouton = state.Buttons;
		
		if(stateBouton.RightShoulder == ButtonState.Pressed && CarControl.fRecupQuantity >2 && GestionDeLaGame.bPasbouger == false){
			transform.FindChild("AfterburnerNitro").gameObject.SetActive(true);
			transform.FindChild("Afterburner2Nitro").gameObject.SetActive(true);
		}
		else{
			transform.FindChild("AfterburnerNitro").gameObject.SetActive(false);
			transform.FindChild("Afterburner2Nitro").gameObject.SetActive(false);
		}
		
		
		GamePadState state2 = GamePad.GetState(PlayerIndex.One);
		
		if(state2.Triggers.Right > 0){
			// With fRecupQuantity exactly 2 and the shoulder held, neither pair shows: the Nitro
			// pair needs more than 2 and this branch needs less than 2.
			if(GamePad.GetState (PlayerIndex.One).Buttons.RightShoulder == ButtonState.Released || CarControl.fRecupQuantity <2){
				if(GestionDeLaGame.bPasbouger == false){
					transform.FindChild("Afterburner").gameObject.SetActive(true);
					transform.FindChild("Afterburner2").gameObject.SetActive(true);
				}
				else{
					transform.FindChild("Afterburner").gameObject.SetActive(false);
					transform.FindChild("Afterburner2").gameObject.SetActive(false);
				}
				
			}
			else{
				transform.FindChild("Afterburner").gameObject.SetActive(false);
				transform.FindChild("Afterburner2").gameObject.SetActive(false);
			}
			
		}else{
			transform.FindChild("Afterburner").gameObject.SetActive(false);
			transform.FindChild("Afterburner2").gameObject.SetActive(false);
		}
	}
}
