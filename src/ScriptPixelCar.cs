/*
 * While GestionMenu.StatMenu is 1, snaps the object to a preset local position for the chosen menu
 * category. It then moves the object along world z by VitesseDeplacement every frame, reversing
 * the direction every TempsDeplacement seconds.
 */
using UnityEngine;

public class ScriptPixelCar : MonoBehaviour 
{

	
	/// <summary>
	/// Static, so a snap by any instance counts for all of them; Start clears it.
	/// </summary>
	public static bool Deplacement = false;
	private float TimerDeplacment;
	public float TempsDeplacement;
	public float VitesseDeplacement;
	
	
	void Start () 
	{
		Deplacement = false;
	}
	
	void Update () 
	{
		
		if(GestionMenu.StatMenu == 1)
		{
			TimerDeplacment += Time.deltaTime;
			if(Deplacement == false)
			{
				// A category outside 0 to 4 never snaps and leaves the flag false, so the reversal
				// below never runs and the object drifts one way.
				if(GestionMenu.ChoixCategorieMenu == 0)
				{
					transform.localPosition = new Vector3(-0.06f, 0.026f, -0.222f);
					Deplacement = true;
					TimerDeplacment = 0;
				}
				else if(GestionMenu.ChoixCategorieMenu == 1)
				{
					transform.localPosition = new Vector3(0.03f, 0.028f, -0.221f);
					Deplacement = true;
					TimerDeplacment = 0;
				}
				else if(GestionMenu.ChoixCategorieMenu == 2)
				{
					transform.localPosition = new Vector3(0.131f, 0.030f, -0.209f);
					Deplacement = true;
					TimerDeplacment = 0;
				}
				else if(GestionMenu.ChoixCategorieMenu == 3)
				{
					transform.localPosition = new Vector3(0.220f, 0.0323f, -0.1f);
					Deplacement = true;
					TimerDeplacment = 0;
				}
				else if(GestionMenu.ChoixCategorieMenu == 4)
				{
					transform.localPosition = new Vector3(0.2438f, 0.0323f, -0.1001f);
					Deplacement = true;
					TimerDeplacment = 0;
				}
			}
			
			else if(TimerDeplacment > TempsDeplacement)
			{
				TimerDeplacment = 0;
				VitesseDeplacement = (-1)*VitesseDeplacement;
			}
			
			// The step is applied per frame and is not scaled by deltaTime.
			transform.position = new Vector3(transform.position.x , transform.position.y, transform.position.z + VitesseDeplacement);
		}
	}
}
