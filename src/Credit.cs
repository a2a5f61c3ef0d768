using UnityEngine;

/// <summary>
/// Scrolls the credits upward while the credits view is open.
/// </summary>
public class Credit : MonoBehaviour
{

	public static float TimerCredit;

    void Start()
    {
		TimerCredit = 0;

    }
	



	/// <summary>
	/// The timer is static; Start and GestionMenu reset it when the credits open and close, and it
	/// keeps counting on the other screens.
	/// </summary>
	void FixedUpdate()
	{
		TimerCredit+=Time.deltaTime;
		if (GestionMenu.StatMenu == 2) {
			// Twelve seconds after the credits open the text rises 0.2 units every physics step with
			// no upper limit.
			if (TimerCredit>=12){
					    transform.position = new Vector3 (transform.position.x, transform.position.y + 0.2f, transform.position.z);
					}}

		else {if (TimerCredit>=1){
					transform.localPosition =new Vector3 (transform.localPosition.x, 0.066f, transform.localPosition.z);
					}}
		     
	}
}
