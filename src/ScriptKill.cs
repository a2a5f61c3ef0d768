/*
 * Writes GestionDeLaGame.KillAFair into this object's Text every frame, including when it is
 * infinite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptKill : MonoBehaviour {
	
	
	private Text KillText;


	void Start () 
	{
		KillText = GetComponent<Text>();
	}
	
	void Update () 
	{
		KillText.text = "" + GestionDeLaGame.KillAFair;
	}
}
