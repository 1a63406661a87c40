/*
 * Counts down from 10 once per second on this object's Text and ends the game at zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class timer : MonoBehaviour {

    public int time;


	// Use this for initialization
	void Start () {
        
        time = 10;
        InvokeRepeating("countdown", 1, 1);
        gameObject.GetComponent<Text>().text = time.ToString();
	}
	

    public void countdown()
    {
        // gameEnd sets this flag, so it runs once and the display stops at 0.
        if (gameScript.isGameover == false)
        {
            time--;
            gameObject.GetComponent<Text>().text = time.ToString();

            if (time < 1)
            {
                GameObject.Find("gameControl").GetComponent<gameScript>().gameEnd();
            }
        }
    }
}
