/*
 * Each frame, reads player three's gamepad and sets the active state of four child flame objects
 * from it, CarControlj3.fRecupQuantity and GestionDeLaGame.bPasbouger; Start does nothing, so no
 * state carries between frames.
 */
using UnityEngine;
using XInputDotNetPure; // Required in C#

public class AfterBurnerScriptj3 : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
       

        GamePadState state = GamePad.GetState(PlayerIndex.Three);
        var stateBouton = state.Buttons;
        if (stateBouton.RightShoulder == ButtonState.Pressed && CarControlj3.fRecupQuantity > 2 && !GestionDeLaGame.bPasbouger)
        {
            // Each child named here must exist under this transform, since FindChild returns null
            // when it doesn't and reading gameObject then throws.
            transform.FindChild("AfterburnerNitro").gameObject.SetActive(true);
            transform.FindChild("Afterburner2Nitro").gameObject.SetActive(true);
        } else {
            transform.FindChild("AfterburnerNitro").gameObject.SetActive(false);
            transform.FindChild("Afterburner2Nitro").gameObject.SetActive(false);
        }


        GamePadState padState = GamePad.GetState(PlayerIndex.Three);
        // Any trigger value above 0 counts; with the shoulder held and a stock of 1.5, this branch
        // shows the plain flames instead of nitro.
        if (padState.Triggers.Right > 0 && (GamePad.GetState(PlayerIndex.Three).Buttons.RightShoulder == ButtonState.Released || CarControlj3.fRecupQuantity < 2) && !GestionDeLaGame.bPasbouger)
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
