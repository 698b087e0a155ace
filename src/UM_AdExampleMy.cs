/*
 * Attaches this object's handlers to UM_AdManager interstitial events and GoogleMobileAd
 * rewarded-video events, initialises both, and requests one ad of each kind shortly after
 * enabling. Closing an ad unpauses audio and requests the next one. Load success or failure
 * detaches handlers, and which ones differs by case. A granted reward adds a fixed sum to the
 * stored player money and shows a prefab.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class UM_AdExampleMy : MonoBehaviour
{



	private void Start()
	{
        // Handlers are attached before either Init call, and only while UM_AdManager is not yet
        // inited, so an instance started after init attaches none.
        if (!UM_AdManager.IsInited)
            InitializeActions();

        if (!GoogleMobileAd.IsInited)
        {
            GoogleMobileAd.Init();
        }
        if (!UM_AdManager.IsInited)
        {
            UM_AdManager.Init();
        }
    }


  private void OnEnable()
    {
        StartCoroutine(LoadAds());
    }

    IEnumerator LoadAds()
    {
        // OnEnable runs before Start, so this delay lets Start's Init calls happen before the
        // loads; each re-enable requests again.
        yield return new WaitForSeconds(0.3f);
        UM_AdManager.LoadInterstitialAd();
        GoogleMobileAd.LoadRewardedVideo();
    }




  private void InitializeActions()
  {
     UM_AdManager.ResetActions ();
     UM_AdManager.OnInterstitialLoaded += HandleOnInterstitialLoaded;
     UM_AdManager.OnInterstitialLoadFail += HandleOnInterstitialLoadFail;
     UM_AdManager.OnInterstitialClosed += HandleOnInterstitialClosed;

     GoogleMobileAd.OnRewardedVideoLoaded += HandleOnRewardedVideoLoaded;
     GoogleMobileAd.OnRewardedVideoAdClosed += HandleOnRewardedVideoAdClosed;
     GoogleMobileAd.OnRewardedVideoAdFailedToLoad += HandleOnRewardedVideoAdFailedToLoad;
     GoogleMobileAd.OnRewarded += HandleOnRewarded;
  }


    private void HandleOnRewardedVideoLoaded()
    {
        Debug.Log("Rewarded ad content ready");
        // Only the load handlers are detached; the closed and reward handlers stay for the ad
        // about to be shown.
        GoogleMobileAd.OnRewardedVideoLoaded -= HandleOnRewardedVideoLoaded;
        GoogleMobileAd.OnRewardedVideoAdFailedToLoad -= HandleOnRewardedVideoAdFailedToLoad;
    }

    private void HandleOnRewardedVideoAdClosed()
    {
        Debug.Log("Rewarded video Ad was closed");
        AudioListener.pause = false;
        GoogleMobileAd.LoadRewardedVideo();
    }

    /// <summary>
    /// The error code is ignored; the reward handler stays attached.
    /// </summary>
    private void HandleOnRewardedVideoAdFailedToLoad(int errorCode)
    {
        Debug.Log("Rewarded is failed to load");
        GoogleMobileAd.OnRewardedVideoLoaded -= HandleOnRewardedVideoLoaded;
        GoogleMobileAd.OnRewardedVideoAdFailedToLoad -= HandleOnRewardedVideoAdFailedToLoad;
        GoogleMobileAd.OnRewardedVideoAdClosed -= HandleOnRewardedVideoAdClosed;
    }

    private void HandleOnRewarded(string rewardType, int amount)
    {
        // rewardType and amount are ignored: 2500 stored becomes 12500 on each call.
        ObscuredPrefs.SetInt("PlayerMoney", ObscuredPrefs.GetInt("PlayerMoney") + 10000);
        Instantiate(Resources.Load("UIRoot10000"));
        Debug.Log("rewarded 10000 added");
    }


    private void HandleOnInterstitialClosed()
  {
    Debug.Log ("Interstitial Ad was closed");
    AudioListener.pause = false;
    UM_AdManager.LoadInterstitialAd();
  }


  /// <summary>
  /// Unlike load success, this also detaches the closed handler.
  /// </summary>
  private void HandleOnInterstitialLoadFail(int errorCode)
  {
        Debug.Log("Interstitial is failed to load");
    UM_AdManager.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
    UM_AdManager.OnInterstitialLoadFail -= HandleOnInterstitialLoadFail;
    UM_AdManager.OnInterstitialClosed -= HandleOnInterstitialClosed;

   
  }

  private void HandleOnInterstitialLoaded()
  {
        Debug.Log("Interstitial ad content ready");
    UM_AdManager.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
    UM_AdManager.OnInterstitialLoadFail -= HandleOnInterstitialLoadFail;
    
  }

}
