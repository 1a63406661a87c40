/*
 * Counts items during a round and ends it: gameEnd sets the static game-over flag, takes a
 * screenshot, stores the count under "amount", then after one second increments the ads counter
 * and loads the gameover scene.
 */
using UnityEngine;
using System.Collections;

public class gameScript : MonoBehaviour {


    public int amount;
    public static float scaleFactor;
    public static bool isGameover;
	// Use this for initialization
	public void Start () 
    {
        amount = 0;
        // 1920 over the screen height; a 960-pixel-tall screen gives 2.
        scaleFactor = 1920 / ((float)Screen.height);
        AppAdvisory.SharingSystem.VSSHARE.DOHideScreenshotIcon();
        isGameover = false;
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }
	
    public void addone()
	{
        amount++;
    }

    public void gameEnd()
    {
        isGameover = true;
        AppAdvisory.SharingSystem.VSSHARE.DOTakeScreenShot();
        PlayerPrefs.SetInt("amount", amount);
        StartCoroutine(showGameOver());
    }

    IEnumerator showGameOver()
    {
        yield return new WaitForSeconds(1f);

        Constants.adsCounter++;
        Application.LoadLevel("gameover");
    }
}
