/*
 * Shows GestionDeLaGame.TimerMax each frame as minutes and two-digit seconds, so 90 becomes 1:30.
 * An infinite value is shown as the float's own text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptTimer : MonoBehaviour 
{

	
	private Text TimerText;
	private int Minutes;
	private int secondes;

	void Start () 
	{
		TimerText = GetComponent<Text>();
	}
	
	void Update () 
	{
		if(GestionDeLaGame.TimerMax != Mathf.Infinity)
		{
			Minutes = ((int)GestionDeLaGame.TimerMax)/60;
			secondes = (int)GestionDeLaGame.TimerMax - Minutes*60;
			
			
			TimerText.text = "" + Minutes + ":" + secondes.ToString("00");
        }else
		{
			TimerText.text = "" + GestionDeLaGame.TimerMax;
		}

    }
}
