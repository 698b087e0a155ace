// Stand-ins for the two ad plugins, with no ad network: a load succeeds once Init has run.
using System;

public static class UM_AdManager
{
    public static bool IsInited;
    public static Action OnInterstitialLoaded, OnInterstitialClosed;
    public static Action<int> OnInterstitialLoadFail;

    public static void Init() => IsInited = true;

    public static void ResetActions()
    {
        OnInterstitialLoaded = OnInterstitialClosed = null;
        OnInterstitialLoadFail = null;
    }

    public static void LoadInterstitialAd()
    {
        if (IsInited) OnInterstitialLoaded?.Invoke();
        else OnInterstitialLoadFail?.Invoke(1);
    }
}

public static class GoogleMobileAd
{
    public static bool IsInited;
    public static Action OnRewardedVideoLoaded, OnRewardedVideoAdClosed;
    public static Action<int> OnRewardedVideoAdFailedToLoad;
    public static Action<string, int> OnRewarded;

    public static void Init() => IsInited = true;

    public static void LoadRewardedVideo()
    {
        if (IsInited) OnRewardedVideoLoaded?.Invoke();
        else OnRewardedVideoAdFailedToLoad?.Invoke(1);
    }
}
