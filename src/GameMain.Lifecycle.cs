/*
 * Runs GameMain's per-frame work and its app lifecycle events. Each Update frame runs the idle-ad
 * timer, touch handling, a one-time switch to the ending, letterbox camera fitting and showing
 * collected item slots, in that order. Pausing and resuming the app count and send analytics
 * events, and a resume may also show an interstitial through the AdMobManager(Clone) object.
 * Rewarded video goes through MovieAdManager, whose three callbacks each bump one counter and send
 * it. On quit or destroy, AnalyticsSave sends the saved progress values, and QuitReport_Flag stops
 * a quit followed by a destroy from sending them twice.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Analytics;
using System.Collections.Generic;

public partial class GameMain : MonoBehaviour {

    /// <summary>
    /// Unity calls this with true when the app goes to the background and with false when it
    /// returns. Each branch bumps a counter on the AnalyticsManager singleton and sends the new
    /// running total, not the increment, under the GameMain event.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus) {     //アプリ落ちた時
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackGo++;

			Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
				{ "AnGameMain_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackGo }
			});
			Debug.Log ("バックグランドに移行したよ");

		} else {					//アプリ復帰時
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrun++;

			Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
				{ "AnGameMain_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrun }
			});

			Debug.Log ("バックグランドから復帰したよ");

			//追加型広告出力
			int rand = Random.Range (0,3);	//ランダム出力で広告出力率を50％以下に引き下げる
			Debug.Log("Rand:"+rand);

			if(rand==1){	//ランダムで1が出た時
				if (Time.realtimeSinceStartup >= AdWaitTime) {	//広告ロード待機時間を過ぎている時
					if (Application.platform == RuntimePlatform.Android) {//アンドロイドなら
						// GameObject.Find looks the ad manager up by its clone name on every call,
						// so an object with exactly that name must be in the scene whenever an ad
						// is shown.
						GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();//広告表示！

						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;

						Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
							{ "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd }
						});
					}else if (Application.platform == RuntimePlatform.IPhonePlayer) {//IPhoneなら
						GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();//広告表示

						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;

						Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
							{ "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd }
						});
					} else {			//その他
						Debug.Log ("インタースティシャル広告実行タイミング");
					}

				} else {//広告ロード待機時間を過ぎていない時
					if (Application.platform == RuntimePlatform.Android) {//アンドロイドなら
						GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();//広告表示！

						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;

						Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
							{ "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd }
						});
					}else if (Application.platform == RuntimePlatform.IPhonePlayer) {//IPhoneなら
						GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();//広告表示

						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;

						Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
							{ "AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd }
						});
					} else {			//その他
						Debug.Log ("インタースティシャル広告実行タイミング");
					}

				}
			}



		}
	}

	/// <summary>
	/// Shows one interstitial once the player has been idle for NotInputAd_On seconds.
	/// NotInputAd_OnTime holds when the idle period began, and NotInputAd_TimeInputFlag tells
	/// whether that start has been recorded yet.
	/// </summary>
	void NotInputAd(){

		if (NotInputAd_Flag) {	//無操作広告が有効な時は実行

			//警告ウィンドウが出ている時、入力があった時はスルー
			if (UIObj.GetComponent<StartOptions> ().InputWait_UI_Flag) {
				// While the StartOptions input-wait window is up, the idle start keeps moving to
				// now, so time spent there never counts toward the ad.
				NotInputAd_OnTime = Time.realtimeSinceStartup;
				NotInputAd_TimeInputFlag = true;
				return;
			}
				
			// GameWait sets InputWait_Flag during its timed pause, and that pause resets the idle
			// start in the same way.
			if(InputWait_Flag){
				NotInputAd_OnTime = Time.realtimeSinceStartup; 
				NotInputAd_TimeInputFlag = true;
				return;
			}else if (!NotInputAd_TimeInputFlag) {
				NotInputAd_OnTime = Time.realtimeSinceStartup;
				NotInputAd_TimeInputFlag = true;
			}



			// For example, an idle start at 10 s with NotInputAd_On of 60 shows the ad on the
			// first frame at or after 70 s of real time.
			if (Time.realtimeSinceStartup >= NotInputAd_OnTime + NotInputAd_On) {	//もし無操作の時間が広告表示までの秒数を超えたら

				if (Application.platform == RuntimePlatform.Android) {	//Androidなら
					GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();//広告表示

					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput++;

					Analytics.CustomEvent ("Ad", new Dictionary<string, object> {
						{ "AnAdmob_NotInput", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput }
					});
					NotInputAd_TimeInputFlag=  false;
					// While NotInputAd_Flag is false this method returns at its first check, so no
					// further idle ad shows until that flag is true again.
					NotInputAd_Flag = false;	//広告表示したので処理終了に
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {			//IPhoneなら
					GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();//広告表示

					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput++;

					Analytics.CustomEvent ("Ad", new Dictionary<string, object> {
						{ "AnAdmob_NotInput", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput }
					});
					NotInputAd_TimeInputFlag=  false;
					NotInputAd_Flag = false;	//広告表示したので処理終了に
				} else {			//その他
					// Other platforms show no ad but still clear both flags, so the idle check
					// ends here as well.
					Debug.Log ("NotInputAdによる広告実行タイミング");
					NotInputAd_TimeInputFlag=  false;
					NotInputAd_Flag = false;	//広告表示したので処理終了に
				}

			}
		}
	}

	void Update () {
        NotInputAd();                                                   //操作無しの実行

        OnTouchEV();

		if(UIObj.GetComponent<StartOptions>().EndingFlag1 || UIObj.GetComponent<StartOptions>().EndingFlag2 ){
			// OnDisStopFlag lets this block run only once. After it is set, frames with an ending
			// flag go straight on to the camera fit.
			if (!UIObj.GetComponent<StartOptions> ().OnDisStopFlag) {										//エンディングフラグが立ったら
				UIObj.GetComponent<StartOptions> ().OnDisStopFlag = true;
				if (UIObj.GetComponent<StartOptions> ().EndingFlag1) {										//エンディングフラグ１が立っていたら
					SoundManager.Instance.PlayBGM_Fade (2);												//エンディングBGMを再生する
				}
				if (UIObj.GetComponent<StartOptions> ().EndingFlag2) {										//エンディングフラグ２が立っていたら
					SoundManager.Instance.PlayBGM_Fade (2);												//エンディングBGMを再生する
				}
				// LoadEnding is invoked by name after half the fade clip's length, so the scene
				// change comes midway through the fade that is triggered below.
				UIObj.GetComponent<StartOptions> ().Invoke ("LoadEnding", UIObj.GetComponent<StartOptions> ().fadeColorAnimationClip.length * 0.5f);

				Debug.Log ("エンディングへ");

				// Restarts the FadeImage animator on layer 0 at time 0, using the name hash from
				// its current transition info. This happens before the fade trigger is set.
				AnimatorTransitionInfo playingAnimatorTransitionInfo = GameObject.Find ("FadeImage").GetComponent<Animator> ().GetAnimatorTransitionInfo (0);
				GameObject.Find ("FadeImage").GetComponent<Animator> ().Play (playingAnimatorTransitionInfo.nameHash, 0, 0f);

				UIObj.GetComponent<StartOptions> ().animColorFade.SetTrigger ("fade");
			}
		}

		// Fits the cam_width by cam_height design into the screen with bars at the sides or at top
		// and bottom. Example: a 540 by 1080 design (aspect 2.0) on a 1080 by 1920 screen (about
		// 1.78) takes the first branch. There scale_height is 0.5625 and camera_width is 540 /
		// 607.5 ≈ 0.889, so the viewport starts at x ≈ 0.056 and sits centred.
		float screenAspect = (float)Screen.height / (float)Screen.width;
		float cameraAspect = cam_height / cam_width; 
		// Orthographic size is half the visible height in world units; for example, 1080 pixels at
		// 100 pixels per unit gives 5.4.
		cam.orthographicSize = cam_height /2 / pixelPerUnit;
		if(cameraAspect > screenAspect){
			float scale_height = cam_height / Screen.height;
			float camera_width = cam_width / (Screen.width * scale_height) ;
			cam.rect = new Rect( (1f - camera_width) / 2f, 0f,camera_width, 1f);
		} else {
			float scale_width = cam_width / Screen.width;
			float camera_height = cam_height / (Screen.height * scale_width);
			cam.rect = new Rect(0f, (1f - camera_height) / 2f, 1f, camera_height);
		}

		//アイテム取得フラグが１のオブジェクトは表示するように設定する
		for (int itemFor = 0; itemFor < ITEM_MAX; itemFor++) {
			// This only turns renderers on. A slot whose flag is not 1 keeps whatever state its
			// renderer already has.
			if (ItemGet_Flag [itemFor] == 1) {
				ItemGets [itemFor].GetComponent<Renderer> ().enabled = true;
			}
		}

	}

	//動画広告出力
	public void PlayAdMovie()
	{	//プレイ出来るかな？
		// When no ad can play, nothing happens and none of the three callbacks runs.
		if (SingletonMonoBehaviour<MovieAdManager>.Instance.CanPlay())
		{	//プレイ開始！ＧＯ！
			SingletonMonoBehaviour<MovieAdManager>.Instance.Play(OnFinished, OnFailed, OnSkipped);
		}
	}

	/// <summary>
	/// Each of the three callbacks increments its own AnalyticsManager counter and sends the new
	/// total under the GameMain event.
	/// </summary>
	void OnFinished(){
		Debug.Log ("UnityAds完了");

		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFinished++;

		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "AnGameMain_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFinished }
		});
	}

	void OnFailed(){
		Debug.Log ("UnityAds失敗");

		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFailed++;

		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "AnGameMain_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFailed }
		});
	}

	void OnSkipped()
	{
		Debug.Log ("UnityAdsキャンセル");

		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnSkipped++;

		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "AnGameMain_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnSkipped }
		});
	}

	void OnDestroy(){
		if (!QuitReport_Flag) {
			AnalyticsSave ();
		}
	}

	/// <summary>
	/// When the app quits, Unity calls this before the final OnDestroy. Setting QuitReport_Flag
	/// after the send keeps OnDestroy from sending a second copy.
	/// </summary>
	void OnApplicationQuit(){
		//レポート送信
		AnalyticsSave ();
		QuitReport_Flag = true;
	}

	/// <summary>
	/// Sends one CustomEvent per value, each with a single key named like the PlayerPrefs key that
	/// DateLoad reads. Bool flags go out as 0 or 1 through Convert.ToInt32, and int values go out
	/// as they are.
	/// </summary>
	private void AnalyticsSave(){
		//レポート送信
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Poster_Flag[0]", System.Convert.ToInt32(Prog_Item_Poster_Flag[0])}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Poster_Flag[1]", System.Convert.ToInt32(Prog_Item_Poster_Flag[1])}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Poster_Flag[2]", System.Convert.ToInt32(Prog_Item_Poster_Flag[2])}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Poster_Flag[3]", System.Convert.ToInt32(Prog_Item_Poster_Flag[3])}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Poster_Flag[4]", System.Convert.ToInt32(Prog_Item_Poster_Flag[4])}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Poster_Flag[5]", System.Convert.ToInt32(Prog_Item_Poster_Flag[5])}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Poster_Flag[6]", System.Convert.ToInt32(Prog_Item_Poster_Flag[6])}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Drumstick_Flag", System.Convert.ToInt32(Prog_Item_Drumstick_Flag)}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_Matches_Flag", System.Convert.ToInt32(Prog_Item_Matches_Flag)}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_PaperAirplane_Flag", System.Convert.ToInt32(Prog_Item_PaperAirplane_Flag)}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_PaperAirplaneOpen_Flag", System.Convert.ToInt32(Prog_Item_PaperAirplaneOpen_Flag)}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Item_MazePoster_Flag", System.Convert.ToInt32(Prog_Item_MazePoster_Flag)}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_BuddhistaltarOpen_Flag", System.Convert.ToInt32(Prog_Gimmic_BuddhistaltarOpen_Flag)}
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "NumberBoxBtn[0]", NumberBoxBtn[0] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "NumberBoxBtn[1]", NumberBoxBtn[1] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "NumberBoxBtn[2]", NumberBoxBtn[2] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "NumberBoxBtn[3]", NumberBoxBtn[3] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_Poster1_Flag", System.Convert.ToInt32(Prog_Gimmic_Poster1_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_Poster2_Flag", System.Convert.ToInt32(Prog_Gimmic_Poster2_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_Poster3_Flag", System.Convert.ToInt32(Prog_Gimmic_Poster3_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "SquareBoxBtn[0]", SquareBoxBtn[0] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "SquareBoxBtn[1]", SquareBoxBtn[1] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "SquareBoxBtn[2]", SquareBoxBtn[2] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "SquareBoxBtn[3]", SquareBoxBtn[3] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_Poster4_Flag", System.Convert.ToInt32(Prog_Gimmic_Poster4_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_Poster5_Flag", System.Convert.ToInt32(Prog_Gimmic_Poster5_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "IconBoxBtn[0]", IconBoxBtn[0] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "IconBoxBtn[1]", IconBoxBtn[1] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "IconBoxBtn[2]", IconBoxBtn[2] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "IconBoxBtn[3]", IconBoxBtn[3] }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_Poster6_Flag", System.Convert.ToInt32(Prog_Gimmic_Poster6_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_Poster7_Flag", System.Convert.ToInt32(Prog_Gimmic_Poster7_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_PosterGetOrder_Flag", Prog_Gimmic_PosterGetOrder_Flag }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_DoorOpen1_Flag", System.Convert.ToInt32(Prog_Gimmic_DoorOpen1_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_PosterInput2_Flag", System.Convert.ToInt32(Prog_Gimmic_PosterInput2_Flag) }
		});
		Analytics.CustomEvent ("GameMain", new Dictionary<string, object> {
			{ "Prog_Gimmic_DoorOpen2_Flag", System.Convert.ToInt32(Prog_Gimmic_DoorOpen2_Flag) }
		});
	}

	void OnEnable () {
		// Starts the coroutine by its string name, which must match the method name below.
		StartCoroutine("BGM_PlayAdjustment");
	}

	IEnumerator BGM_PlayAdjustment(){
		yield return new WaitForSeconds (1.5f);					//ゲーム画面の描画待ち

		SoundManager.Instance.PlayBGM (1);						//BGM再生 念のため2回目の再生命令
	}

	void OnDisable () {
	}
		
	void OnTouchStart(object sender, CustomInputEventArgs e) {
	}
}
