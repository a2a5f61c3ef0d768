/*
 * In Roi mode, activates ObjectToRepop once LaunchTime seconds (15 unless set otherwise) have
 * passed since Awake; bPopInitial then stops it from repeating.
 */
using UnityEngine;

public class PopAretardement : MonoBehaviour 
{

	float creationTime;
	public static bool bHaveToRepop = false;
	public GameObject ObjectToRepop;
	public static bool bReinitTimeToRepop = false;
	bool bPopInitial;
	
	public float LaunchTime = 15;

	void Awake()
	{
		creationTime = Time.time;
	}
	
	void Update()
	{
		if(GestionMenu.iModeDeJeu == (int)TypeDeMode.Roi)
		{
			if( Time.time > creationTime + LaunchTime && !bPopInitial)
			{
				ObjectToRepop.SetActive(true);
				bPopInitial = true;
			}
    	}
	}
}
