/*
 * Adds up the seconds elapsed since Start and loads scene index 1 once the total reaches
 * TempsDefilement.
 */
using UnityEngine;

public class ScriptFirtsScreen : MonoBehaviour 
{
	private float TimerDefilement;
	public float TempsDefilement;
	
	void Start () 
	{
		TimerDefilement = 0.0f;
	}
	
	void Update () 
	{
		TimerDefilement += Time.deltaTime;
		
		if(TimerDefilement >= TempsDefilement)
		{
			Application.LoadLevel(1);
		}
	}
}
