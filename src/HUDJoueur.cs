/*
 * Sets one HUD icon per frame to a filled sprite (ImageBasse) or an empty one (ImageVide) from the
 * static state of car NumJoueur (1 to 4). With Up set, the icon tracks the gatling bonus.
 * Otherwise, with GBombe set, it tracks whether the player has any big bombs. Otherwise it is bomb
 * slot NumBombe in a row of bomb icons. A NumJoueur outside 1 to 4 matches no branch and leaves
 * the sprite unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDJoueur : MonoBehaviour {

    /// <summary>
    /// Selects the big-bomb display instead of a numbered bomb slot. It is ignored when Up is set.
    /// </summary>
    public bool GBombe;
    public int NumJoueur;
    /// <summary>
    /// One-based position of this icon in the bomb row: slot n is filled when the player holds at
    /// least n bombs.
    /// </summary>
    public int NumBombe;
    /// <summary>
    /// When set, the icon tracks the gatling bonus and both bomb settings are ignored.
    /// </summary>
    public bool Up;
    Image ImageUI;
    public Sprite ImageBasse;
    public Sprite ImageVide;
	// Use this for initialization
	void Start () {
        // Image on the same object, written every frame. Update throws if the object has none.
        ImageUI = GetComponent<Image>();
	}

    // Update is called once per frame
    void Update()
    {
        if (!Up)
        {
            if (!GBombe)
            {
                if (NumJoueur == 1)
                {
                    // For example, with iNbBombes 2, slots 1 and 2 show ImageBasse and slot 3
                    // shows ImageVide. A NumBombe of 0 or less shows filled even with no bombs.
                    if (CarControl.iNbBombes >= NumBombe)
                    {
                        ImageUI.sprite = ImageBasse;
                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }
                }
                if (NumJoueur == 2)
                {
                    if (CarControl2.iNbBombes >= NumBombe)
                    {
                        ImageUI.sprite = ImageBasse;
                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }
                }

                if (NumJoueur == 3)
                {
                    if (CarControlj3.iNbBombes >= NumBombe)
                    {
                        ImageUI.sprite = ImageBasse;
                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }
                }
                if (NumJoueur == 4)
                {
                    if (CarControlj4.iNbBombes >= NumBombe)
                    {
                        ImageUI.sprite = ImageBasse;
                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }
                }
            }
            else
            {


                if (NumJoueur == 1)
                {
                    // Each player has a single big-bomb icon, filled whenever the count is above
                    // zero.
                    if (CarControl.iNbBiggyBombes > 0)
                    {
                        ImageUI.sprite = ImageBasse;
                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }

                }
                if (NumJoueur == 2)
                {
                    if (CarControl2.iNbBiggyBombes > 0)
                    {
                        ImageUI.sprite = ImageBasse;

                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }
                }
                if (NumJoueur == 3)
                {
                    if (CarControlj3.iNbBiggyBombes > 0)
                    {
                        ImageUI.sprite = ImageBasse;
                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }
                }

                if (NumJoueur == 4)
                {
                    if (CarControlj4.iNbBiggyBombes > 0)
                    {
                        ImageUI.sprite = ImageBasse;
                    }
                    else
                    {
                        ImageUI.sprite = ImageVide;
                    }
                }
            }
        }
        else if (Up)
        {
            if (NumJoueur == 1)
            {
                // Filled while the bonus is below 10 and empty from 10 up: for example, 9.5 shows
                // ImageBasse and 10 shows ImageVide.
                if (CarControl.fGatlingBonus < 10)
                {
                    ImageUI.sprite = ImageBasse;
                }
                else
                {
                    ImageUI.sprite = ImageVide;
                }
            }
            if (NumJoueur == 2)
            {
                if (CarControl2.fGatlingBonus < 10)
                {
                    ImageUI.sprite = ImageBasse;
                }
                else
                {
                    ImageUI.sprite = ImageVide;
                }
            }

            if (NumJoueur == 3)
            {
                if (CarControlj3.fGatlingBonus < 10)
                {
                    ImageUI.sprite = ImageBasse;
                }
                else
                {
                    ImageUI.sprite = ImageVide;
                }
            }

            if (NumJoueur == 4)
            {
                if (CarControlj4.fGatlingBonus < 10)
                {
                    ImageUI.sprite = ImageBasse;
                }
                else
                {
                    ImageUI.sprite = ImageVide;
                }
            }
        
        }
    }
}
