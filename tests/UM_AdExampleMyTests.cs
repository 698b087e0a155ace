/*
 * Each test gets a fresh class instance, so this constructor runs before every Fact. It clears the
 * static ad hooks, coroutine list and stored money, captures console output, and then runs
 * OnEnable and Start on a new UM_AdExampleMy. Each test then fires the static ad callbacks
 * directly and checks the stored money, the logged text, the audio pause flag and which handlers
 * are still hooked.
 */
using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class UM_AdExampleMyTests
{
    private readonly StringWriter log = new();
    private readonly UM_AdExampleMy ads = new();

    public UM_AdExampleMyTests()
    {
        // Static fields outlive each test instance, so every public static field of both ad
        // classes is reset. Delegates become null and IsInited becomes false, because setting null
        // on a bool field stores its default.
        foreach (var type in new[] { typeof(UM_AdManager), typeof(GoogleMobileAd) })
            foreach (var field in type.GetFields())
                field.SetValue(null, null);
        // EnableLoadsBothAdsAfterDelay reads index 0, so routines queued by earlier tests must not
        // remain.
        MonoBehaviour.Coroutines.Clear();
        ObscuredPrefs.SetInt("PlayerMoney", 0);
        // Output is redirected before OnEnable and Start so that the assertions compare the
        // complete log text.
        Console.SetOut(log);
        ads.SendMessage("OnEnable");
        ads.SendMessage("Start");
    }

    [Fact]
    public void StartHooksAndInitsOnce()
    {
        // A second instance's Start must not hook the reward twice. With money at 0, one reward
        // must give 10000, not 20000, and the amount of 1 passed in is not what is added.
        new UM_AdExampleMy().SendMessage("Start");
        Assert.True(UM_AdManager.IsInited && GoogleMobileAd.IsInited);
        GoogleMobileAd.OnRewarded("coins", 1);
        Assert.Equal(10000, ObscuredPrefs.GetInt("PlayerMoney"));
    }

    [Fact]
    public void EnableLoadsBothAdsAfterDelay()
    {
        var routine = MonoBehaviour.Coroutines[0];
        routine.MoveNext();
        Assert.Equal(0.3f, ((WaitForSeconds)routine.Current).seconds);
        Assert.Empty(log.ToString());
        routine.MoveNext();
        Assert.Equal("Interstitial ad content ready\nRewarded ad content ready\n", log.ToString());
        Assert.Null(UM_AdManager.OnInterstitialLoaded ?? GoogleMobileAd.OnRewardedVideoLoaded);
        Assert.Null(UM_AdManager.OnInterstitialLoadFail ?? GoogleMobileAd.OnRewardedVideoAdFailedToLoad);
    }

    [Fact]
    public void RewardAddsToMoneyAndShowsPopup()
    {
        // Money starts at 5, so 5 + 10000 = 10005.
        ObscuredPrefs.SetInt("PlayerMoney", 5);
        GoogleMobileAd.OnRewarded("coins", 1);
        Assert.Equal(10005, ObscuredPrefs.GetInt("PlayerMoney"));
        Assert.Equal("rewarded 10000 added\n", log.ToString());
    }

    [Fact]
    public void ClosingAnAdResumesAudioAndLoadsTheNext()
    {
        // The loop runs twice to show that the close handlers stay hooked after the reload each
        // close triggers.
        for (var shown = 0; shown < 2; shown++)
        {
            AudioListener.pause = true;
            GoogleMobileAd.OnRewardedVideoAdClosed();
            Assert.False(AudioListener.pause);
            AudioListener.pause = true;
            UM_AdManager.OnInterstitialClosed();
            Assert.False(AudioListener.pause);
        }
        Assert.Null(UM_AdManager.OnInterstitialLoaded ?? GoogleMobileAd.OnRewardedVideoLoaded);
    }

    [Fact]
    public void FailedLoadUnhooksThatAdsHandlers()
    {
        // Failing with code 2 must unhook only that ad's load and close handlers, while the reward
        // handler stays.
        UM_AdManager.OnInterstitialLoadFail(2);
        GoogleMobileAd.OnRewardedVideoAdFailedToLoad(2);
        Assert.Null(UM_AdManager.OnInterstitialLoaded ?? UM_AdManager.OnInterstitialClosed);
        Assert.Null(GoogleMobileAd.OnRewardedVideoLoaded ?? GoogleMobileAd.OnRewardedVideoAdClosed);
        Assert.NotNull(GoogleMobileAd.OnRewarded);
    }
}
