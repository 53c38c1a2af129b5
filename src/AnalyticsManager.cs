/*
 * Holds the counters that the scenes raise and send with each analytics event. One copy lives
 * across scenes: the first one keeps itself with DontDestroyOnLoad and a later copy (the title
 * scene's, on a return to the title) removes itself. The counters are read from PlayerPrefs in
 * Awake and written back when the app goes to the background or quits, so they carry over to the
 * next launch; Title reads AnTitle_Init >= 1 as a second launch.
 */
using System.Reflection;
using UnityEngine;

public class AnalyticsManager : SingletonMonoBehaviour<AnalyticsManager>
{
    //タイトル
    public int AnTitle_Init;
    public int AnTitle_InitAd;
    public int AnTitle_NewGame;
    public int AnTitle_NewGameAd;
    public int AnTitle_LoadGame;
    public int AnTitle_LoadGameAd;
    public int AnTitle_OtherApp_Ads;
    public int AnTitle_OtherApp_Page;
    public int AnTitle_UnityAds;
    public int AnTitle_UnityAds_OnFinished;
    public int AnTitle_UnityAds_OnFailed;
    public int AnTitle_UnityAds_OnSkipped;
    public int AnTitle_CaldatixLogo;
    public int AnTitle_BackGo;
    public int AnTitle_BackRetrun;
    public int AnTitle_BackRetrunAd;
    public int AnTitle_BackAd;

    //ゲームメイン
    public int AnGameMain_Options;
    public int AnGameMain_MovieAD;
    public int AnGameMain_BackGo;
    public int AnGameMain_BackRetrun;
    public int AnGameMain_BackRetrunAd;
    public int AnGameMain_UnityAds_OnFinished;
    public int AnGameMain_UnityAds_OnFailed;
    public int AnGameMain_UnityAds_OnSkipped;

    //オプション
    public int AnOptions_SaveAd;
    public int AnOptions_SaveAdAdMob;
    public int AnOptions_UnityAds;
    public int AnOptions_UnityAds_InitAd;
    public int AnOptions_UnityAds_OnFinished;
    public int AnOptions_UnityAds_OnFailed;
    public int AnOptions_UnityAds_OnSkipped;
    public int AnOptions_Advertisement1;

    //エンディング
    public int AnEnding_ApplyCheck;
    public int AnEnding_OtherApp;
    public int AnEnding_Share;
    public int AnEnding_ToTitle;
    public int AnEnding_UnityAds;
    public int AnEnding_UnityAds_OnFinished;
    public int AnEnding_UnityAds_OnFailed;
    public int AnEnding_UnityAds_OnSkipped;
    public int AnEnding_BackGo;
    public int AnEnding_BackRetrun;

    //無操作広告
    public int AnAdmob_NotInput;

    //レビュー
    public int Review_Display;
    public int Review_Yes;
    public int Review_No;

    void Awake()
    {
        if (Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);

        foreach (FieldInfo counter in Counters())
        {
            counter.SetValue(this, PlayerPrefs.GetInt(counter.Name));
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Save();
        }
    }

    void OnApplicationQuit()
    {
        Save();
    }

    private void Save()
    {
        foreach (FieldInfo counter in Counters())
        {
            PlayerPrefs.SetInt(counter.Name, (int)counter.GetValue(this));
        }
    }

    private FieldInfo[] Counters()
    {
        return typeof(AnalyticsManager).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
    }
}
