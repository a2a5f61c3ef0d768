using UnityEngine;

public class BonusLife : MonoBehaviour {

	public Transform Life;
	private float TimerLife;
	private float SecondsFullTrap = 60f;

	// Use this for initialization
	void Start () {
		TimerLife = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Dividing by 60 scales the timer so 0.1 equals 6 seconds.
		TimerLife += Time.deltaTime/ SecondsFullTrap;	// timer a 60 sec
		if(TimerLife > 0.1)
		{
			float x = Random.Range(57.8f,263.2f);
			float y = Random.Range(190.2f,466.6f);
			// Spawns one life at a random x/z inside the fixed area at height 2629, then restarts
			// the count.
			Transform MyLife = Instantiate(Life);
			MyLife.position = new Vector3(x,2629f,y);
			TimerLife = 0f;
		}
	}
}
