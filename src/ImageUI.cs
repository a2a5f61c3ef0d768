/*
 * Shows NouvelleImage on this UI Image while GestionDeLaGame.TimerFinDeGame is above zero, and
 * ImageVide otherwise, starting with ImageVide.
 */
using UnityEngine;
using UnityEngine.UI;


public class ImageUI : MonoBehaviour 
{

    public Sprite NouvelleImage;

    public Sprite ImageVide;


	void Start ()	
	{
        GetComponent<Image>().sprite = ImageVide;
	}

    void Update()
    {
		if(GestionDeLaGame.TimerFinDeGame > 0)
		{
			GetComponent<Image>().sprite = NouvelleImage;
		}else
		{
			GetComponent<Image>().sprite = ImageVide;
		}
    }

}
