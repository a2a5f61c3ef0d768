using UnityEngine;
using UnityEngine.UI;

public class ScriptKill : MonoBehaviour {
	
	
	private Text Scores;


	void Start () 
	{
		Scores = GetComponent<Text>();
	}
	
	void Update () 
	{
		// Infinity prints as the float's string form, not a number.
		Scores.text = "" + GestionDeLaGame.KillAFair;
	}
}
