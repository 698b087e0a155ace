// The start: plays the engine and the ad network for UM_AdExampleMy.
using System;
using System.Threading;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

var ads = new UM_AdExampleMy();
ads.SendMessage("OnEnable");
ads.SendMessage("Start");
foreach (var routine in MonoBehaviour.Coroutines)
    while (routine.MoveNext())
        if (routine.Current is WaitForSeconds wait)
            Thread.Sleep((int)(wait.seconds * 1000));

// A user watches both ads.
AudioListener.pause = true;
GoogleMobileAd.OnRewarded("coins", 10000);
GoogleMobileAd.OnRewardedVideoAdClosed();
AudioListener.pause = true;
UM_AdManager.OnInterstitialClosed();
Console.WriteLine("PlayerMoney: " + ObscuredPrefs.GetInt("PlayerMoney"));
Console.WriteLine("AudioListener.pause: " + AudioListener.pause);
