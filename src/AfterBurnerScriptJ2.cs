/*
 * Each frame, reads player two's gamepad and toggles two pairs of child flame objects: the nitro
 * pair while the right shoulder is held and CarControl2.fRecupQuantity is above 2, the plain pair
 * while the right trigger is pulled without nitro; both pairs stay off while
 * GestionDeLaGame.bPasbouger is true.
 */
using UnityEngine;
using XInputDotNetPure; // Required in C#

public class AfterBurnerScriptJ2 : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
       

        GamePadState state = GamePad.GetState(PlayerIndex.Two);
        var stateBouton = state.Buttons;
        // At exactly 2 with the shoulder held, neither pair shows, since the plain pair below
        // needs a released shoulder or a value under 2.
        if (stateBouton.RightShoulder == ButtonState.Pressed && CarControl2.fRecupQuantity > 2 && !GestionDeLaGame.bPasbouger)
        {
            transform.FindChild("AfterburnerNitro").gameObject.SetActive(true);
            transform.FindChild("Afterburner2Nitro").gameObject.SetActive(true);
        } else {
            transform.FindChild("AfterburnerNitro").gameObject.SetActive(false);
            transform.FindChild("Afterburner2Nitro").gameObject.SetActive(false);
        }


        GamePadState padState = GamePad.GetState(PlayerIndex.Two);
        if (padState.Triggers.Right > 0 && (GamePad.GetState(PlayerIndex.Two).Buttons.RightShoulder == ButtonState.Released || CarControl2.fRecupQuantity < 2) && !GestionDeLaGame.bPasbouger)
        {
            transform.FindChild("Afterburner").gameObject.SetActive(true);
            transform.FindChild("Afterburner2").gameObject.SetActive(true);
        }
        else
        {
            transform.FindChild("Afterburner").gameObject.SetActive(false);
            transform.FindChild("Afterburner2").gameObject.SetActive(false);
        }
      
    }
}
