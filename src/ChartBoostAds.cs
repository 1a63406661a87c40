/*
 * Shows a Chartboost interstitial on scene start only when the shared ads counter equals 3.
 */
using UnityEngine;
using ChartboostSDK;
public class ChartBoostAds : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (Constants.adsCounter == 3)
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
    }
}
