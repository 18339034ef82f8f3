using UnityEngine;
using AdNetworks;

/// <summary>
/// Shows the menu's ads through the ad networks, and pays the coins for a rewarded video that the
/// menu asked for (PlayerPrefs "coinRew" at 1).
/// </summary>
public class AdsManager: MonoBehaviour
{

    #region Declare Variables
    public static AdsManager Instance;
    public int coinReward = 500;
    #endregion

    #region Awake
    void Awake()
    {
        // Set in Awake, so that it is ready when MenuManager.Start shows its first ad.
        Instance = this;
    }
    #endregion

    #region Ads
    public void ShowUnityAdd()
    {
        AdNetwork.Show("Unity Ads", "video");
    }

    public void ShowHeyzappadd()
    {
        AdNetwork.Show("Heyzap", "interstitial");
    }

    public void ShowInterstitial()
    {
        AdNetwork.Show("Interstitial network", "interstitial");
    }
    #endregion

    #region Rewarded Video
    public void ShowRewardedAd()
    {
        if (AdNetwork.ShowRewardedVideo("Unity Ads"))
        {
            // Only a video that the coin button asked for pays; the key is cleared so it pays once.
            if (PlayerPrefs.GetInt("coinRew") == 1)
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coinReward);
                PlayerPrefs.SetInt("coinRew", 0);
                MenuManager.instance.CoinsAwardImg.SetActive(true);
            }
        }
        else
        {
            MenuManager.instance.NoAdsAvailableImg.SetActive(true);
        }
    }
    #endregion
}
