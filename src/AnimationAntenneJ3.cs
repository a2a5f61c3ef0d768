using UnityEngine;
using XInputDotNetPure; // Required in C#

/// <summary>
/// Player three's antenna; needs an Animator on the same object with a "Baccel" bool.
/// </summary>
public class AnimationAntenneJ3 : MonoBehaviour {
    // Use this for initialization
    private Animator anim;

    void Start () {
        anim = GetComponent < Animator >();
        anim.SetBool("Baccel", false);
    }
	
	// Update is called once per frame
	void Update () {
        GamePadState padState = GamePad.GetState(PlayerIndex.Three);
        // Any throttle or boost press animates it, even while cars are frozen or nitro is empty.
        if (padState.Triggers.Right > 0 || GamePad.GetState(PlayerIndex.Three).Buttons.RightShoulder == ButtonState.Pressed)
        {
            anim.SetBool("Baccel", true);
        }
        else
        {
            anim.SetBool("Baccel", false);
        }
    }
}
