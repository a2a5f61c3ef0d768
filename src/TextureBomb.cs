/*
 * Flashes this object's material between white and red from a countdown that starts at 75 and
 * drops by one each Update, so the flashes come at frame steps.
 */
using UnityEngine;

public class TextureBomb : MonoBehaviour {
    private int RankFeedback;
	// Use this for initialization
	void Start () {
        RankFeedback = 75;
	}
	
	// Update is called once per frame
	void Update () {
        // Counting down from 75 gives: white for 25 frames (75 to 51), then red 5, white 10, red
        // 5, white 10, red 5, white 5, red 2 and white 4. From 4 down it stays red, because the
        // count keeps falling below zero.
        if (RankFeedback > 50)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1,1,1);
        }
        else if (RankFeedback > 45)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 0, 0);
        } 
        else if(RankFeedback > 35)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1);
        }
        else if (RankFeedback > 30)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 0, 0);
        }
        else if(RankFeedback > 20)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1);
        }
        else if (RankFeedback > 15)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 0, 0);
        }
        else if(RankFeedback > 10)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1);
        }
        else if (RankFeedback > 8)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 0, 0);
        }
        else if (RankFeedback > 4)
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1);
        }
        else
        {
            gameObject.GetComponent<Renderer>().material.color = new Color(1, 0, 0);
        }
        RankFeedback -= 1;
    }
}
