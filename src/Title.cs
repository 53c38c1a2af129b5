/*
 * Drives the title scene. Awake caches the UI and caution objects, hides the caution text unless
 * the system language is Japanese, and recreates the ad manager if it is missing. Start reads the
 * ad wait threshold, sends launch analytics, hides the four selection highlights and starts the
 * NowLoading coroutine. After ten seconds that coroutine may show a one-off interstitial, then
 * hides the loading screen and sets NowLoading_EndFlag, which gates the OtherApp and CaldatixLogo
 * tap handlers. Update clears timed highlights and refits the camera viewport every frame, while
 * OnApplicationPause counts trips to the background and may show an interstitial on resume.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class Title : MonoBehaviour
{
    public Camera cam;

    /// <summary>
    /// Reference resolution the layout is built for: 640x960 pixels at 100 pixels per world unit,
    /// used by Update for the orthographic size and the letterbox.
    /// </summary>
    float cam_width = 640f;
    float cam_height = 960f;
    float pixelPerUnit = 100f;

    /// <summary>
    /// Becomes true after the first OnApplicationPause call of either kind, so that first call
    /// never reaches the resume-ad roll.
    /// </summary>
    private bool Interstitial_firstNotFlag;

    /// <summary>
    /// Seconds since app launch after which OtherApp plays a video ad instead of an interstitial;
    /// copied once from StartOptions in Start.
    /// </summary>
    private float AdWaitTime;

    /// <summary>
    /// Seconds the loading screen stays up before NowLoading hides it.
    /// </summary>
    private float NowLoading_Time = 10f;

    /// <summary>
    /// While true, Update hides select_Other once two seconds have passed since
    /// OtherSelect_OffTime.
    /// </summary>
    public bool OtherSelect_OffFlag;
    public float OtherSelect_OffTime;

    /// <summary>
    /// Same two-second hide timer as above, for select_Share.
    /// </summary>
    public bool ShareSelect_OffFlag;
    public float ShareSelect_OffTime;

    /// <summary>
    /// Set only at the end of NowLoading; OtherApp and CaldatixLogo ignore taps until then.
    /// </summary>
    public bool NowLoading_EndFlag;

    private GameObject UIObj;

    GameObject Obj_PlayingCaution;


    /// <summary>
    /// Marks the launch interstitial as spent: set by NowLoading when its roll hits, or by Start
    /// once 30 seconds have passed since app launch.
    /// </summary>
    public bool FirstAd_Flag;




    /// <summary>
    /// Waits NowLoading_Time, rolls for the launch interstitial unless FirstAd_Flag is set, then
    /// hides the loading screen and the caution object and opens input.
    /// </summary>
    private IEnumerator NowLoading()
    {
        yield return new WaitForSeconds(NowLoading_Time);

        if (!FirstAd_Flag)
        {
            //シーンを跨るとリセットする仕様なので10秒後に読込中の時に開始
            //ランダム抽選を行って広告実行するか判断
            //ランダムで100分の１に制限
            int rand = UnityEngine.Random.Range(0, 100);
            Debug.Log("Rand:" + rand);
            if (rand == 1)
            {
                //広告実行

                if (Application.platform == RuntimePlatform.Android)
                {
                    // Android and iOS both show the interstitial through the AdMobManager clone
                    // and send the counter's running total, not a delta.
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;
                    Analytics.CustomEvent(
                    "Title",
                    new Dictionary<string, object>
                    {
                        { "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd }
                    });

                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;
                    Analytics.CustomEvent(
                    "Title",
                    new Dictionary<string, object>
                    {
                        { "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd }
                    });
                }
                else
                {
                    // Other platforms only log; no ad is shown.
                    Debug.Log("初回2 インタースティシャル広告実行タイミング");
                }

                // Set only when the roll hits, even where no ad was shown; a miss leaves it false
                // for this instance.
                FirstAd_Flag = true;
            }
        }

        // GameObject.Find returns only active objects, so NowLoading must still be active here;
        // the caution object uses the reference cached in Awake.
        GameObject.Find("NowLoading").SetActive(false);
        Obj_PlayingCaution.SetActive(false);
        NowLoading_EndFlag = true;
    }


    /// <summary>
    /// Runs before Start, so the cached objects and the ad manager exist by the time Start and
    /// NowLoading use them.
    /// </summary>
    private void Awake()
    {
        // Both lookups need these objects active at scene load; a missing one gives null and later
        // calls on it throw.
        UIObj = GameObject.Find("UI");
        Obj_PlayingCaution = GameObject.Find("PlayingCaution");

        //OSの言語確認
        string language = Application.systemLanguage.ToString();
        //日本語
        if (language == "Japanese")
        {
            //日本語の時は用途に注意の文字を非表示にしない
        }
        else
        {
            //日本語以外は用途に注意の文字を非表示にする
            Obj_PlayingCaution.GetComponent<Renderer>().enabled = false;
        }



        //アプリ初回起動時の処理
        if (SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init == 0)
        {
        }

        //AdMobManagerがいなかったら再生成
        if (GameObject.Find("AdMobManager(Clone)") == null)
        {
            // Unity names an instantiated copy with a "(Clone)" suffix, which is the name every
            // Find for the ad manager in this class uses.
            Vector3 pos = new Vector3(0, 0, 0);
            GameObject AdMob = (GameObject)Resources.Load("Prefabs/AdMobManager");
            Instantiate(AdMob, pos, Quaternion.identity);
        }
    }

    // Use this for initialization
    void Start()
    {
        // Read once; later changes to AdWaitTime_Base are not picked up, though OtherApp logs both
        // values.
        AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;

        Debug.Log("実行時間：" + Time.realtimeSinceStartup);

        //二回目起動以降
        if (SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init >= 1)
        {
            // AnTitle_Init is incremented further down, so 1 or more here means an earlier Start
            // has already counted; the review prompt is then allowed.
            UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;
        }

        //初回起動から30秒経過している場合はFirstAd_Flagフラグを立てる
        if (Time.realtimeSinceStartup >= 30)
        {
            // realtimeSinceStartup counts from app launch, not scene load, so coming back to the
            // title at, say, 45 seconds skips the launch-ad roll.
            FirstAd_Flag = true;
        }

        // Both hide timers start cleared so Update does nothing until a handler arms one.
        OtherSelect_OffFlag = false;
        OtherSelect_OffTime = 0f;

        ShareSelect_OffFlag = false;
        ShareSelect_OffTime = 0f;

        // Incremented before sending, so the first launch reports 1.
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init++;
        Analytics.CustomEvent(
        "Title",
        new Dictionary<string, object>
        {
            { "AnTitle_Init", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init }
        });

        //選択項目表示非表示
        GameObject.Find("select_NewGame").GetComponent<Renderer>().enabled = false;
        // All four highlight sprites start hidden; OtherApp shows select_Other and Update hides it
        // again.
        GameObject.Find("select_LoadGame").GetComponent<Renderer>().enabled = false;
        GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
        GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;


        //起動すると使用端末を記録する
        Analytics.CustomEvent(
            "Portable",
            new Dictionary<string, object>
            {
                { SystemInfo.deviceName, 1 }
            });


        // Started by name, so the string must match the NowLoading method exactly.
        StartCoroutine("NowLoading");


    }

    /// <summary>
    /// Unity calls this with true on going to the background and false on coming back.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            // Counts each move to the background and sends the running total.
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo++;
            Analytics.CustomEvent(
                "Title",
                new Dictionary<string, object>
                {
                    { "AnTitle_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo }
                });

            //復帰した時にアドモブ広告が出力される
            Debug.Log("バックグランドに移行したよ");
        }
        else
        {
            //初回の復帰ではタイトルの広告表示を実行しない
            //ランダムで2分の1にする

            if (Interstitial_firstNotFlag)
            {
                // Range(0, 2) yields 0 or 1, so a resume ad is tried on half of the resumes after
                // the first call.
                int rand = UnityEngine.Random.Range(0, 2);
                Debug.Log("Rand:" + rand);
                if (rand == 1)
                {
                    //復帰した時点でAdmob広告実行
                    Debug.Log("バックグランドから復帰したよ");
                    // Both branches show the same interstitial and count AnTitle_BackRetrun; only
                    // the past-threshold branch also counts AnTitle_BackRetrunAd.
                    if (Time.realtimeSinceStartup >= AdWaitTime)
                    {
                        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd++;
                        Analytics.CustomEvent(
                            "Title",
                            new Dictionary<string, object>
                            {
                            { "AnTitle_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd }
                            });

                        if (Application.platform == RuntimePlatform.Android)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent(
                                "Title",
                                new Dictionary<string, object>
                                {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun }
                                });
                        }
                        else if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent(
                                "Title",
                                new Dictionary<string, object>
                                {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun }
                                });
                        }
                        else
                        {
                            Debug.Log("インタースティシャル広告実行タイミング");
                        }
                    }
                    else
                    {
                        // Below the threshold the interstitial still shows, without the
                        // AnTitle_BackRetrunAd count.
                        if (Application.platform == RuntimePlatform.Android)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent(
                                "Title",
                                new Dictionary<string, object>
                                {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun }
                                });
                        }
                        else if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent(
                                "Title",
                                new Dictionary<string, object>
                                {
                                { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun }
                                });
                        }
                        else
                        {
                            Debug.Log("インタースティシャル広告実行タイミング");
                        }
                    }
                }
            }

            //選択項目表示非表示
            GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;

        }

        // Runs after the check above, so the very first call, whatever pauseStatus is, skips the
        // roll and only arms later ones.
        if (!Interstitial_firstNotFlag)
        {
            Interstitial_firstNotFlag = true;
        }


    }


    /// <summary>
    /// Tap handler for the other-apps option: does nothing until loading ends, then plays a video
    /// ad once AdWaitTime has passed since launch, or an interstitial before that.
    /// </summary>
    public void OtherApp()
    {
        if (NowLoading_EndFlag)
        {
            Debug.Log("OtherApp");

            //広告実行までの秒数を確認
            Debug.Log("AdWaitTime_Base:" + UIObj.GetComponent<StartOptions>().AdWaitTime_Base);
            Debug.Log("AdWaitTime:" + AdWaitTime);
            Debug.Log("実行時間：" + Time.realtimeSinceStartup);

            // Arms the timer on TitleManager's Title component, whose Update hides select_Other
            // two seconds after this time.
            GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffFlag = true;
            GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffTime = Time.realtimeSinceStartup;

            //特定の時間が経っていたら広告を呼び出す
            if (Time.realtimeSinceStartup >= AdWaitTime)
            {
                // With AdWaitTime 60, a tap at 75 seconds since launch takes this branch and a tap
                // at 40 seconds takes the interstitial branch below.
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads++;
                Analytics.CustomEvent(
                    "Title",
                    new Dictionary<string, object>
                    {
                                { "AnTitle_OtherApp_Ads", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads }
                    });

                // Uses the title sound manager when its object is in the scene, otherwise
                // SoundManager; effect 0 is played in both cases.
                if (GameObject.Find("SoundTitleManager") != null)
                {
                    SoundTitleManager.Instance.PlaySE(0);
                }
                else
                {
                    SoundManager.Instance.PlaySE(0);
                }

                //選択項目表示非表示
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;

                // PlayAdMovie does nothing when no video is ready, yet the AnTitle_UnityAds
                // counter below still increments.
                PlayAdMovie();

                Debug.Log("UnityAds実行タイミング");
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds++;
                Analytics.CustomEvent(
                    "Title",
                    new Dictionary<string, object>
                    {
                                { "AnTitle_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds }
                    });


            }
            else
            {
                // Counted once for each tap, whether or not an interstitial shows.
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page++;
                Analytics.CustomEvent(
                    "Title",
                    new Dictionary<string, object>
                    {
                    { "AnTitle_OtherApp_Page", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page }
                    });


                //選択項目表示非表示
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;

                if (Application.platform == RuntimePlatform.Android)
                {
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                }
                else
                {
                    // Other platforms only log; the highlight still shows and clears after two
                    // seconds.
                    Debug.Log("インタースティシャル広告実行タイミング");
                }
            }
        }

    }



    // Update is called once per frame
    void Update()
    {
        //選択項目表示非表示
        if (OtherSelect_OffFlag)
        {
            // realtimeSinceStartup keeps running when Time.timeScale is 0, so the two-second hide
            // still fires while the game is paused.
            if (Time.realtimeSinceStartup >= OtherSelect_OffTime + 2f)
            {
                OtherSelect_OffFlag = false;
                OtherSelect_OffTime = 0f;
                //選択項目表示非表示
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
            }
        }

        if (ShareSelect_OffFlag)
        {
            if (Time.realtimeSinceStartup >= ShareSelect_OffTime + 2f)
            {
                ShareSelect_OffFlag = false;
                ShareSelect_OffTime = 0f;
                //選択項目表示非表示
                GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;
            }
        }



        // Both ratios are height over width; the reference gives 960 / 640 = 1.5.
        float screen_aspect = (float)Screen.height / (float)Screen.width;
        float background_aspect = cam_height / cam_width;

        // 基準解像度
        cam.orthographicSize = (cam_height / 2) / pixelPerUnit;

        // 端末の解像度が、基準解像度よりも「横長」かどうか
        if (background_aspect > screen_aspect)
        {
            // Heightに合わせる
            float fitRatio = cam_height / Screen.height;
            // Screen wider than the reference, e.g. 1536x2048: fitRatio = 960 / 2048 = 0.469,
            // viewW = 640 / 720 = 0.889, so bars of about 0.056 left and right.
            float viewW = cam_width / (Screen.width * fitRatio);
            cam.rect = new Rect((1 - viewW) / 2, 0, viewW, 1);
        }
        else
        {
            // Widthに合わせる
            float fitRatio = cam_width / Screen.width;
            // Screen taller than the reference, e.g. 1080x1920: fitRatio = 640 / 1080 = 0.593,
            // viewH = 0.844, so bars of about 0.078 top and bottom.
            float viewH = cam_height / (Screen.height * fitRatio);
            cam.rect = new Rect(0, (1 - viewH) / 2, 1, viewH);
        }


    }


    //ロゴクリックした時の処理
    public void CaldatixLogo()
    {
        // Ignores taps until loading ends, counts the tap, then opens a URL from StartOptions: one
        // for Android, and on iOS a Japanese or other one chosen by system language.
        if (NowLoading_EndFlag)
        {
            Debug.Log("CaldatixLogo");

            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo++;
            Analytics.CustomEvent(
                "Title",
                new Dictionary<string, object>
                {
                    { "AnTitle_CaldatixLogo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo }
                });

            if (Application.platform == RuntimePlatform.Android)
            {
                // The null check covers only the URL open; the tap has already been counted.
                if (UIObj != null)
                {
                    Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_AURL);
                }
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (UIObj != null)
                {
                    //OSの言語確認
                    string language = Application.systemLanguage.ToString();
                    //日本語
                    if (language == "Japanese")
                    {
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_JP);
                    }
                    else
                    {
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_US);
                    }
                }
            }
            else if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                //未定義
            }
        }
    }


    //UnityAdsの再生処理
    public void PlayAdMovie()
    {
        // The video plays only when MovieAdManager reports it can.
        if (MovieAdManager.Instance.CanPlay())
        {
            MovieAdManager.Instance.Play(OnFinished, OnFailed, OnSkipped);
        }
    }


    /// <summary>
    /// Completion callback; counts finished videos and sends the running total.
    /// </summary>
    void OnFinished()
    {
        Debug.Log("UnityAds完了");

        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFinished++;
        Analytics.CustomEvent(
                "Title",
                new Dictionary<string, object>
                {
                                { "AnTitle_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFinished }
                });
    }
    /// <summary>
    /// Failure callback; counts failed videos and sends the running total.
    /// </summary>
    void OnFailed()
    {
        Debug.Log("UnityAds失敗");

        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFailed++;
        Analytics.CustomEvent(
                "Title",
                new Dictionary<string, object>
                {
                                { "AnTitle_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFailed }
                });
    }
    /// <summary>
    /// Skip callback; counts skipped videos and sends the running total.
    /// </summary>
    void OnSkipped()
    {
        Debug.Log("UnityAdsキャンセル");

        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnSkipped++;
        Analytics.CustomEvent(
                "Title",
                new Dictionary<string, object>
                {
                                { "AnTitle_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnSkipped }
                });
    }


    void OnGUI()
    {
    }
}
