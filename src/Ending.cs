/*
 * Runs the ending screen. Awake makes sure an AdMobManager instance exists, and Start reads the
 * ending flags on the StartOptions of the "UI" object to pick which ending image and language
 * version stay visible. Update letterboxes the camera to a 640x960 layout every frame. Touch
 * events from TouchManager are subscribed in OnEnable and removed in OnDisable; on touch end, the
 * tapped collider is resolved and dispatched to the apply-check, other-app, share and title
 * buttons. Each user action increments a counter on the AnalyticsManager singleton and sends the
 * new total as an "Ending" custom event, and resuming from the background can show an interstitial
 * ad.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class Ending : MonoBehaviour {

	//操作SE種別
	private const int SE_CLICK = 0;
	/// <summary>
	/// Only SE_CLICK is played in this class; the values index the sounds passed to
	/// SoundManager.PlaySE.
	/// </summary>
	private const int SE_VIEWCHANGE = 1;
	private const int SE_ITEMSELECT = 2;
	private const int SE_ITEMGET = 3;

	//解像度ラジオ調整
	public Camera cam;
	/// <summary>
	/// The reference layout is 640x960 at 100 pixels per unit, so Update sets an orthographic size
	/// of 960 / 2 / 100 = 4.8.
	/// </summary>
	private float cam_width = 640;
	private float cam_height = 960;
	private float pixelPerUnit = 100; 

	//ゲームオブジェクト
	GameObject DescriptionObj;

	//プロパティ//
	private bool DescriptionFlag = false;		//遊び方表示フラグ
	private Vector3 aTapPoint;					//タッチ位置
	private bool FlickFlag = false;				//フリックフラグ
	private bool InputWait_Flag = false;        //操作禁止フラグ
	GameObject ClickEffect;						//クリックエフェクト
	GameObject UIObj;                           //UIオブジェクト
	private bool Options_Flag = false;			//制御フラグ
	/// <summary>
	/// Copied from StartOptions.AdWaitTime_Base and compared with Time.realtimeSinceStartup, so it
	/// acts as an absolute time since app start, not as a delay counted from this scene.
	/// </summary>
	private float AdWaitTime;					//広告実行Wait時間

	void Awake(){
		//AdMobの初期化
		if(GameObject.Find("AdMobManager(Clone)") == null){
			// Runs only when no object has the "(Clone)" name that Instantiate gives the prefab,
			// which avoids a second manager; the ad calls below look it up by that same name.
			Vector3 pos = new Vector3(0f, 0f, 0f);
			GameObject prefab = (GameObject)Resources.Load("Prefabs/AdMobManager");
			Instantiate(prefab, pos, Quaternion.identity);		
		}
	}

	void Start () {
        //UIオブジェクト
        UIObj = GameObject.Find("UI");

		//◆◆◆◆◆　エンディング条件判定　◆◆◆◆◆//
		if (UIObj != null) {
			//広告実行Wait時間
			AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;

			//死亡エンディング
			if (UIObj.GetComponent<StartOptions>().EndingFlag1 == true) {
				//フラグ初期化
				UIObj.GetComponent<StartOptions>().EndingFlag1 = false;
				// Each ending has a Japanese and an English image; the one not matching the system
				// language is deactivated, e.g. on a Japanese system ending_us is switched off and
				// ending_jp stays.
				string SL = Application.systemLanguage.ToString();
				if(SL == "Japanese") {
                    GameObject.Find("ending_us").SetActive(false);
                } else {
                    GameObject.Find("ending_jp").SetActive(false);
                }
                // The other ending's images only have their renderers disabled, so they stay
                // active in the scene but draw nothing.
                GameObject.Find("ending2_jp").GetComponent<Renderer>().enabled = false;
				GameObject.Find("ending2_us").GetComponent<Renderer>().enabled = false;
            }
            //脱出エンディング
            if (UIObj.GetComponent<StartOptions>().EndingFlag2 == true) {
				//フラグ初期化
				UIObj.GetComponent<StartOptions>().EndingFlag2 = false;
				// Mirrors the block above for the escape ending, keeping ending2 in the system
				// language and hiding both ending images.
				string SL = Application.systemLanguage.ToString();
				if(SL == "Japanese") {
					GameObject.Find("ending2_us").SetActive(false);
				}else {
					GameObject.Find("ending2_jp").SetActive(false);
				}
				GameObject.Find("ending_jp").GetComponent<Renderer>().enabled = false;
				GameObject.Find("ending_us").GetComponent<Renderer>().enabled = false;
            }
        }

	}

	//ポーズ制御
	void OnApplicationPause (bool pauseStatus) {
		// Every analytics call in this class follows this pattern: increment the singleton's
		// counter, then send its running total.
		if(pauseStatus == true) {
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackGo +=1;
			Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackGo} });
			Debug.Log("バックグランドに移行したよ");
		}else{
            Debug.Log("バックグランドから復帰したよ");

            //乱数によって広告表示を制御
            int Rand = Random.Range(0, 2);
	        // Random.Range with int bounds excludes the upper bound, so Rand is 0 or 1 and an
	        // interstitial is tried on about half of the resumes.
	        Debug.Log("Rand:" + Rand);
            if(Rand == 1) {

            //AdMob
            if (Application.platform == RuntimePlatform.Android) {
	                // Only Android and iPhone players show the interstitial and count the return;
	                // other platforms, such as the editor, only log.
	                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun += 1;
	                Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun} });
	            }else if (Application.platform == RuntimePlatform.IPhonePlayer) {
	                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun += 1;
	                Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun} });
	            }else {
	                Debug.Log("インタースティシャル広告実行タイミング");
	            }
            }
		}
	}

	//カメラアスペクト比緩和
	void Update () {
		//デバイスのアスペクト比
		float deviceAspect = (float)Screen.height / (float)Screen.width;
		//ゲームカメラのアスペクト比
		float gameAspect = cam_height / cam_width;
		//カメラのSizeは維持
        cam.orthographicSize = cam_height / 2 / pixelPerUnit;
		//横に黒帯を入れる
		if (gameAspect > deviceAspect) {
			//Rect変更
			float rate = cam_height / Screen.height;
			// Example: a 1536x2048 screen has aspect 1.33, below 1.5, so rate is 960/2048 = 0.469
			// and width is 640/720 = 0.889, which centres the viewport from x 0.056 with bars at
			// both sides.
			float width = cam_width / (Screen.width * rate);
			// Recomputing every frame keeps the rect correct after a resolution or orientation
			// change.
			cam.rect = new Rect((1 - width) / 2, 0f, width, 1f);
        }
		//縦に黒帯を入れる
		else {
			//Rect変更
			float rate = cam_width / Screen.width;
			// Example: a 1080x2340 screen has aspect 2.17, so rate is 640/1080 = 0.593 and height
			// is 960/1386.7 = 0.692, giving bars above and below from y 0.154; equal aspects give
			// height 1, a full viewport.
			float height = cam_height / (Screen.height * rate);
			cam.rect = new Rect(0f, (1 - height) / 2, 1f, height);
		}
	}

	//スワイプ監視開始
	void OnEnable() {
		// The same five handlers are removed in OnDisable, which checks for a null instance in
		// case the manager is gone first.
		TouchManager.Instance.Drag += OnSwipe;
		TouchManager.Instance.TouchStart += OnTouchStart;
		TouchManager.Instance.TouchEnd += OnTouchEnd;
        TouchManager.Instance.FlickStart += this.OnFlickStart;
        TouchManager.Instance.FlickComplete += this.OnFlickComplete;
	}
	
	//スワイプ監視解除
	void OnDisable() { 
		if(TouchManager.Instance != null) {
			TouchManager.Instance.Drag -= OnSwipe;
			TouchManager.Instance.TouchStart -= OnTouchStart;
			TouchManager.Instance.TouchEnd -= OnTouchEnd;
            TouchManager.Instance.FlickStart -= this.OnFlickStart;
            TouchManager.Instance.FlickComplete -= this.OnFlickComplete;
		}
	}
	
	// 指で押した最初の１フレームだけ呼ばれる
	private void OnTouchStart(object sender,CustomInputEventArgs e)
	{
		string message = string.Format("OnTouchStart X={0} Y={1}", e.Input.ScreenPosition.x, e.Input.ScreenPosition.y);
		Debug.Log(message);

		// Each new touch clears FlickFlag; OnFlickStart sets it again if the gesture turns into a
		// flick.
		FlickFlag = false;
	}

	// 指が離された最初の１フレームで呼ばれる
	private void OnTouchEnd(object sender,CustomInputEventArgs e)
	{
		string message = string.Format("OnTouchEnd X={0} Y={1}", e.Input.ScreenPosition.x, e.Input.ScreenPosition.y);
		Debug.Log(message);

		//クリック監視
		if (Options_Flag == false) { 
			// Taps act only when neither this screen's InputWait_Flag nor the shared
			// StartOptions.InputWait_UI_Flag is blocking input.
			if (InputWait_Flag == false && UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false) { 

				//押した位置が当たり判定内か判断
				bool res_b = false; //レスポンス制御
				// Hit-testing uses Input.mousePosition converted through the main camera into
				// world space, then collects every 2D collider at that point.
				aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);
				for(int i = 0; colliderArr.Length > i; i++){
					Debug.Log("colliderArr" + colliderArr.Length + ":" + colliderArr[i].name);
				}
				if(colliderArr.Length >= 1){
					
					//オブジェクト判定
					GameObject obj;
	                // Since && binds tighter than ||, each alternative needs two or more hits.
	                // When the first hit is BottomScreen, move_0 or move_1, the second collider is
	                // used, so a button lying over those areas wins; a single hit always uses the
	                // first.
	                if(colliderArr.Length >= 2 && colliderArr[0].name == "BottomScreen" || colliderArr.Length >= 2 && colliderArr[0].name == "move_0" || colliderArr.Length >= 2 && colliderArr[0].name == "move_1"){
	                    obj = colliderArr[1].transform.gameObject;
						Debug.Log("実行："  + obj.name);
					}else{
						obj = colliderArr[0].transform.gameObject;
	                    Debug.Log("実行："  + obj.name);
					}
	
					//遊び方
					if(DescriptionFlag == true) {
						// While the description panel is shown, only DescriptionEnd responds, and
						// the return skips every button below as well as the Options_Flag reset at
						// the end.
						if(obj.name == "DescriptionEnd") {
							res_b = true;
							DescriptionFlag = false;
							DescriptionObj.SetActive(false);
							//効果音
							SoundManager.Instance.PlaySE(SE_CLICK); 
						}
						//遊び方表示中は移動制限
						return;
					}
	
					//◆◆◆　クリック監視　◆◆◆//
					switch (obj.name) {
						//応募確認
						case "ApplyCheck":
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ApplyCheck +=1;
							Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_ApplyCheck", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ApplyCheck} });	
							// Opens a URL held on StartOptions: one for Android, a Japanese or a
							// non-Japanese one on iPhone, and nothing on Windows or any other
							// platform.
							if (Application.platform == RuntimePlatform.Android) {
								Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_AURL);
							}else if (Application.platform == RuntimePlatform.IPhonePlayer) {
								string SL = Application.systemLanguage.ToString();
								if(SL == "Japanese") {
									Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_iURL_JP);
								}else {
									Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_iURL_US);
								}
							}else if (Application.platform == RuntimePlatform.WindowsPlayer) {
								
							}
							res_b = true;
							//効果音
							SoundManager.Instance.PlaySE(SE_CLICK); 
						break;
						//その他あそぶ
						case "OtherApp":
                            //広告Wait時間判定
                            if (Time.realtimeSinceStartup >= AdWaitTime) {
                                // Once AdWaitTime has passed, a video ad is tried through
                                // PlayAdMovie; AnEnding_UnityAds is incremented even when CanPlay
                                // returns false and no video plays.
                                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp += 1;
                                Analytics.CustomEvent("Ending", new Dictionary<string, object> { { "AnEnding_OtherApp", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp } });

                                //UnityAds実行
                                PlayAdMovie();
                                Debug.Log("UnityAds実行タイミング");

                                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds += 1;
                                Analytics.CustomEvent("Ending", new Dictionary<string, object> { { "AnEnding_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds } });

                                res_b = true;
                                //効果音
                                SoundManager.Instance.PlaySE(SE_CLICK);
                            } else {
                                //Wait時間未到達でも実行
    	                        //AdMob
    	                        if (Application.platform == RuntimePlatform.Android) {
    	                            // Before AdWaitTime, mobile platforms show an AdMob
    	                            // interstitial instead, and the click sound plays on every
    	                            // platform.
    	                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp += 1;
    	                            Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_OtherApp", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp} });
    	                        }else if (Application.platform == RuntimePlatform.IPhonePlayer) {
    	                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp += 1;
    	                            Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_OtherApp", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp} });
    	                        }else {
    	                            Debug.Log("インタースティシャル広告実行タイミング");
    	                        }
                                res_b = true;
                                //効果音
                                SoundManager.Instance.PlaySE(SE_CLICK);
                            }
						break;
						//シェアする
						case "Share":
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Share +=1;
							Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_Share", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Share} });
							// Depends on an active object named ShareManager in the scene, since
							// GameObject.Find skips inactive objects.
							GameObject.Find("ShareManager").GetComponent<ShareManager>().Share();
							res_b = true;
							//効果音
							SoundManager.Instance.PlaySE(SE_CLICK);
							break;
						//タイトルへ
                        case "ToTitle":
							// ToTitle is the only button in this switch that plays no click sound.
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ToTitle +=1;
							Analytics.CustomEvent("Ending", new Dictionary<string, object> { {"AnEnding_ToTitle", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ToTitle} });
	                        GameObject.Find("ToTitle").GetComponent<ReturnTitle>().TitleBack();
							res_b = true;
							break;
						default:
							break;
					}
				}
			}
		}

		// Reached after every touch end that did not return early, even when no collider was hit.
		if(UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false) {
			Options_Flag = false;
		}
		Debug.Log("Options_Flag:" + Options_Flag);
	}

	private void OnSwipe(object sender, CustomInputEventArgs e) {
		string str = "OnSwipe Pos[{0},{1}] Move[{2},{3}]";
		string message = string.Format(str, e.Input.ScreenPosition.x.ToString("0"), e.Input.ScreenPosition.y.ToString("0"), e.Input.DeltaPosition.x.ToString("0"), e.Input.DeltaPosition.y.ToString("0"));
	}

    void OnFlickStart(object sender, FlickEventArgs e) {
        string message = string.Format("OnFlickStart [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]",e.Direction.ToString(),e.Speed.ToString("0.000"),e.Acceleration.ToString("0.000"),e.ElapsedTime.ToString("0.000"));
        Debug.Log(message);

        FlickFlag = true;
    }
	
	// フリックの終了時に呼び出し
	void OnFlickComplete(object sender, FlickEventArgs e) {
		// A flick anywhere also closes the description panel, playing the click sound and
		// returning before FlickFlag is cleared.
		string message = string.Format("OnFlickComplete [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]",e.Direction.ToString(),e.Speed.ToString("0.000"),e.Acceleration.ToString("0.000"),e.ElapsedTime.ToString("0.000"));
		Debug.Log(message);

        //遊び方
        if (DescriptionFlag == true) {
            DescriptionFlag = false;
            DescriptionObj.SetActive(false);
            //効果音
            SoundManager.Instance.PlaySE(SE_CLICK); 
            //遊び方表示中は移動制限
            return;
        }

		FlickFlag = false;
	}


    //UnityAds実行
    public void PlayAdMovie() {
        // Plays only when MovieAdManager reports an ad ready; each of the three callbacks
        // increments its own counter, so finishes, failures and skips are counted separately.
        if (MovieAdManager.Instance.CanPlay()) {
            MovieAdManager.Instance.Play( OnFinished, OnFailed, OnSkipped);
	    }
    }
    //UnityAds完了
	private void OnFinished() {
		Debug.Log("UnityAds完了");
		//※UntiyAds成功処理
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFinished += 1;
        Analytics.CustomEvent("Ending", new Dictionary<string, object> { { "AnEnding_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFinished } });
	}
    //UnityAds完了失敗
	private void OnFailed() {
		Debug.Log("UnityAds失敗");
		//※UntiyAds失敗処理
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFailed += 1;
        Analytics.CustomEvent("Ending", new Dictionary<string, object> { { "AnEnding_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFailed } });
	}
    //UnityAdsスキップ時処理
    private void OnSkipped() {
		Debug.Log("UnityAdsキャンセル");
		//※UntiyAdsスキップ処理
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnSkipped += 1;
        Analytics.CustomEvent("Ending", new Dictionary<string, object> { { "AnEnding_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnSkipped } });
    }
}
