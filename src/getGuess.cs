/*
 * Reads the typed guess every frame and, on submit, compares it with the stored count, shows both,
 * and keeps a streak score in PlayerPrefs that is reported to the leaderboard.
 */
using UnityEngine;
using UnityEngine.UI;
public class getGuess : MonoBehaviour {

    public string guess;
    public GameObject page1, page2, loadingScreen;
    public int score;
	// Use this for initialization
	void Start () {
        score = PlayerPrefs.GetInt("score", 0);
	}
	
	// Update is called once per frame
	void Update () {
        guess = gameObject.GetComponent<Text>().text;
        PlayerPrefs.SetString("guess", guess);
	}

    public void submitGuess()
    {
        page2.SetActive(true);
        GameObject.Find("youg").GetComponent<Text>().text = "You guessed: \n" + guess + "\n Answer: \n "  + PlayerPrefs.GetInt("amount");
        page1.SetActive(false);

        int guessed;
        // Non-numeric input fails parsing and resets the streak like a wrong number; for example,
        // guess "7" with amount 7 raises the score by one.
        if (int.TryParse(guess, out guessed) && PlayerPrefs.GetInt("amount") == guessed)
        {
            score++;
        }
        else
        {
            score = 0;
        }
        PlayerPrefs.SetInt("score", score);


        GameObject.Find("score").GetComponent<Text>().text = "Score : " + score;

        AppAdvisory.social.LeaderboardManager.ReportScore(score);
        
    }

    public void tryAgain()
    {
        Application.LoadLevel("game");
        loadingScreen.SetActive(true);
    }

    public void homeBtn()
    {
        Application.LoadLevel("menu");
    }
}
