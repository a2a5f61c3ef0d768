/*
 * Each frame, picks one of five countdown sprites from GestionDeLaGame.TimerDebutGame. Above 2
 * shows entry 0, above 1 entry 1, above 0 entry 2, above -1 entry 3, and anything lower entry 4.
 * ImageTimer therefore needs five entries, and the object needs an Image component.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextUI : MonoBehaviour {

    Text TextDUI;
    public Sprite[] ImageTimer;
    Image ImageDUI;
	// Use this for initialization
	void Start () {
        TextDUI = GetComponent<Text>();
        ImageDUI = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
        if (GestionDeLaGame.TimerDebutGame > 2)
        {
            ImageDUI.sprite = ImageTimer[0];
        }
        else if (GestionDeLaGame.TimerDebutGame > 1)
        {
            ImageDUI.sprite = ImageTimer[1];
        }
        else if(GestionDeLaGame.TimerDebutGame > 0)
        {
            ImageDUI.sprite = ImageTimer[2];
        }
        else if (GestionDeLaGame.TimerDebutGame > -1)
        {
            ImageDUI.sprite = ImageTimer[3];
        }
        else
        {
            ImageDUI.sprite = ImageTimer[4];
        }
	}
}
