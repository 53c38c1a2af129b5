/*
 * Sits on the "Prefabs/AdMobManager" prefab that Title, GameMain and Ending instantiate as
 * "AdMobManager(Clone)". Start requests the first interstitial; displayInterstitial shows it when
 * it has loaded and requests the next one. A failed load is logged with the SDK's message.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class AdMobManager : MonoBehaviour
{
    //インタースティシャル広告のユニットID
    public string interstitialUnitId;

    private InterstitialAd interstitial;

    void Start()
    {
        RequestInterstitial();
    }

    //インタースティシャル広告表示
    public void displayInterstitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        //次の広告を読み込む
        RequestInterstitial();
    }

    private void RequestInterstitial()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(interstitialUnitId);
        interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    private void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("インタースティシャル広告読込失敗: " + args.Message);
    }
}
