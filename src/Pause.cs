/*
 * Drives the pause panel and the options-menu actions during play. Update pauses when StartOptions
 * on the "UI" object raises UIPauseFlag, and toggles pause with the Cancel button outside the main
 * menu. DoPause and UnPause flip Time.timeScale, InputWait_UI_Flag and the panel together.
 * OptionsSave saves through GameMain, then either shows an interstitial or raises ReviewAskFlag,
 * which ReviewAsk's Update consumes. OptionsMoreApps plays a video ad once real time passes
 * AdWaitTime and shows an interstitial before then. Each action increments a counter on the
 * AnalyticsManager singleton and sends it as an "Options" custom event.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Collections.Generic;
using System;
using UnityEngine.SocialPlatforms;


public class Pause : MonoBehaviour
{
		private ShowPanels showPanels;			//The ShowPanels script used to show and hide UI panels
		/// <summary>
		/// True while the pause panel is up; Update reads it so that the next Cancel press closes
		/// what the last one opened.
		/// </summary>
		private bool isPaused;
		private StartOptions startScript;

		/// <summary>
		/// Real-time threshold in seconds, copied once in Start from StartOptions.AdWaitTime_Base;
		/// OptionsMoreApps compares Time.realtimeSinceStartup against it.
		/// </summary>
		float AdWaitTime;
		//オブジェクト検索
		GameObject UIObj;
	    
		//Awake is always called before any Start functions
		void Awake ()
		{
				//Get a component reference to ShowPanels attached to this object, store in showPanels variable
				showPanels = GetComponent<ShowPanels> ();
				startScript = GetComponent<StartOptions>();
		// Cached once because Start, Update, DoPause and UnPause all reach StartOptions through
		// it; Start throws a NullReferenceException if no active object named "UI" exists.
		UIObj = GameObject.Find("UI");
		}

		void Start(){

		// Start runs after every Awake in the scene, so UIObj is already set here.
		AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;
		}

		//Update is called every frame.
		public void Update ()
		{
			// The flag is a one-shot request from other code, and clearing it right after pausing
			// makes the pause run once rather than every frame.
			if(UIObj.GetComponent<StartOptions>().UIPauseFlag){
				DoPause();
				UIObj.GetComponent<StartOptions>().UIPauseFlag = false;
			}
		
				// Cancel is ignored while inMainMenu is true; otherwise isPaused decides whether
				// the press opens or closes the panel, so each press toggles.
				if (Input.GetButtonDown ("Cancel") && !isPaused && !startScript.inMainMenu) {
						DoPause ();
				} else if (Input.GetButtonDown ("Cancel") && isPaused && !startScript.inMainMenu) {
						UnPause ();
				}
		}

		public  void DoPause(){
		// A timeScale of 0 stops time-scaled updates and physics until UnPause restores 1.
		UIObj.GetComponent<StartOptions>().InputWait_UI_Flag = true;
				isPaused = true;
				Time.timeScale = 0.0f;

				showPanels.ShowPausePanel ();
		}

		public void UnPause(){
		// Mirrors DoPause; ReturnTitle and the review branch of OptionsSave also call this to
		// resume play.
		UIObj.GetComponent<StartOptions>().InputWait_UI_Flag = false;
				isPaused = false;
				Time.timeScale = 1.0f;

				showPanels.HidePausePanel ();
		}

		/// <summary>
		/// Saves only when an object named "GameMain" is found, then picks either an interstitial
		/// ad or the review prompt.
		/// </summary>
		public void OptionsSave(){
		
			//オブジェクト検索
			GameObject UIObj = GameObject.Find("UI");

			//タイトルじゃないとき
			if(GameObject.Find("GameMain") != null){
			
				//SEタイトル
				if(GameObject.Find("SoundManager") != null){
					SoundManager.Instance.PlaySE(4);
				}

				//セーブ
				GameObject.Find("GameMain").GetComponent<GameMain>().DateSave();
			}
		
		
			// The counter is incremented before sending, so the event carries the running total,
			// for example 4 after the fourth save.
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAd++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_SaveAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAd}
			});

		
			// Range with int arguments excludes the maximum, so rand is 0 or 1 with equal odds.
			int rand = UnityEngine.Random.Range(0,2);
			Debug.Log("Rand:"+rand);
			
			
			// Once the review prompt has been shown, Review_Display is 1 or more and rand is
			// forced to 1, so every later save takes the ad branch.
			if(SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display >= 1){
			
			rand = 1;
			
			}
			
			// In the ad branch the game stays paused; only the review branch calls UnPause.
			if(rand == 1){

			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAdAdMob++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_SaveAdAdMob", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAdAdMob}
			});


			// Both mobile platforms look up the spawned "AdMobManager(Clone)" object, and other
			// platforms only log.
			if(Application.platform == RuntimePlatform.Android){
			//オブジェクト検索
			GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
			}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			//オブジェクト検索
			GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
			}else{
			Debug.Log("インタースティシャル広告実行タイミング");
			}
			
			}else if(rand == 0){
			
			// Raising ReviewAskFlag lets ReviewAsk.Update show the prompt on a following frame;
			// UnPause then hides the pause panel and restores time.
			UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;
			UnPause ();
			
			}
		}
		
		/// <summary>
		/// Starts a video only when MovieAdManager.CanPlay is true; OnFinished, OnFailed and
		/// OnSkipped record the outcome in analytics.
		/// </summary>
		public void PlayAdMovie()
		{
			if (SingletonMonoBehaviour<MovieAdManager>.Instance.CanPlay())
			{
				SingletonMonoBehaviour<MovieAdManager>.Instance.Play(
					OnFinished,
					OnFailed,
					OnSkipped
				);
			}
		}
		
		/// <summary>
		/// Each callback increments its own counter and sends it under the "Options" event name.
		/// </summary>
		private void OnFinished()
		{
			Debug.Log("UnityAds完了");
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFinished++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFinished}
			});
		}

		private void OnFailed()
		{
			Debug.Log("UnityAds失敗");
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFailed++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFailed}
			});
		}

		private void OnSkipped()
		{
			Debug.Log("UnityAdsキャンセル");
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnSkipped++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnSkipped}
			});
		}
		
		/// <summary>
		/// Chooses the ad by elapsed real time, and realtimeSinceStartup ignores timeScale, so it
		/// keeps counting while paused. For example, with AdWaitTime at 60, a press at 75 seconds
		/// tries a video and a press at 30 shows an interstitial on Android or iOS.
		/// </summary>
		public void OptionsMoreApps () {


		
		SoundManager.Instance.PlaySE(0);
		
		
		if (Time.realtimeSinceStartup >= AdWaitTime){

			// InitAd is counted before PlayAdMovie and AnOptions_UnityAds after it, so both rise
			// whether or not CanPlay lets a video start.
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_UnityAds_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd}
			});

			PlayAdMovie();
            Debug.Log("UnityAds実行タイミング");

			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds}
			});

		}else if(Application.platform == RuntimePlatform.Android){
			//オブジェクト検索
			GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
			//インツースティシャル広告実行時
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_UnityAds_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd}
			});
		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			//オブジェクト検索
			GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
			//インツースティシャル広告実行時
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_UnityAds_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd}
			});
		}else{
			Debug.Log("インタースティシャル広告実行タイミング");
		}
        }
	
		/// <summary>
		/// Logs the tap, then opens a store link stored on StartOptions. Android always uses one
		/// link, iOS picks the JP or US link from the device language, and other platforms open
		/// nothing.
		/// </summary>
		public void OptionsAdvertisement1 () {

			//オブジェクト検索
			GameObject UIObj = GameObject.Find("UI");
			
			Debug.Log("Advertisement1");
			
			SoundManager.Instance.PlaySE(0);
			
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Advertisement1++;
			Analytics.CustomEvent("Options", new Dictionary<string, object>()
			{
				{"AnOptions_Advertisement1", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Advertisement1}
			});

			if(Application.platform == RuntimePlatform.Android){
			if(UIObj != null){
			//オブジェクト検索
				Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_AURL);
				}
			}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			if(UIObj != null){
				// Compares the SystemLanguage enum name, so only Japanese selects the JP link.
				if(Application.systemLanguage.ToString() == "Japanese"){
					Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_iURL_JP);
				}else{
					Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_iURL_US);
				}
			}
			}
		
		}

}
