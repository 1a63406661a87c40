/*
 * Handles menu buttons: loading scenes with the loading screen shown, toggling mute on the music
 * AudioSource and swapping its icon, opening store and leaderboard pages, and quitting on the
 * Escape key.
 */
using UnityEngine;
using UnityEngine.UI;
public class menuFunctions : MonoBehaviour {

    public Sprite soundOn;
    public Sprite soundOff;
    public Image sound_img;
    public GameObject loadingScreen;


    public void openURL(string URL)
    {
        Application.OpenURL(URL);
    }

    public void loadScene(string SCENE)
    {
        Application.LoadLevel(SCENE);
        loadingScreen.SetActive(true);
    }

    public void onSoundBtn()
    {
        // Needs an active object named "music" with an AudioSource, or this lookup fails.
        AudioSource audioSource = GameObject.Find("music").GetComponent<AudioSource>();

        // The icon follows the new mute state, so the on sprite means audible.
        if (audioSource.mute)
        {
            audioSource.mute = false;
            sound_img.sprite = soundOn;
        }
        else
        {
            audioSource.mute = true;
            sound_img.sprite = soundOff;
        }

    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public void onLeaderboardBtn()
    {
        AppAdvisory.social.LeaderboardManager.ShowLeaderboardUI();
    }

    public void onRateBtn()
    {
        Application.OpenURL("market://details?id=com.valnorex.howmanyzombies");
    }

    public void onMoreAppsBtn()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
    }

}
