/*
 * Drives the title menu. Awake caches the ShowPanels component, and Start restores the saved BGM
 * and SE volumes and restarts the title music. New game and load game share one path, and each
 * acts only once the TitleManager's Title reports that loading has finished. An accepted click
 * plays sounds, may show an interstitial ad, bumps an analytics counter, starts the colour fade
 * and schedules LoadDelayed, while OnDisStopFlag turns later clicks away from that path. When
 * changeScenes is off, the menu instead fades out in place through StartGameInScene and
 * HideDelayed.
 */
using UnityEngine;

using UnityEngine.Analytics;
using System.Collections.Generic;
using System;

public class StartOptions : MonoBehaviour {

	/// <summary>
	/// False after Start and true after the first accepted start or load click, so a second tap
	/// during the fade cannot schedule another scene load.
	/// </summary>
	public bool		OnDisStopFlag;
	
	public bool		UIPauseFlag = false;
	public bool		UIPauseNotFlag = false;
	public bool		ReviewAskFlag = false;
	/// <summary>
	/// Becomes true only in LoadGame, before the delayed scene load.
	/// </summary>
	public bool		LoadGameFlag = false;
	public bool		EndingFlag1 = false;
	public bool		EndingFlag2 = false;
	public bool		InputWait_UI_Flag;
	
	public bool changeScenes;
	public int sceneToStart = 1;					// the scene to start when start is clicked
	public int sceneToEnding = 2; 

	public bool changeMusicOnStart;
	public int musicToChangeTo;			// index of music clip to change to, if used

	[HideInInspector]
	public Animator animColorFade;
	[HideInInspector]
	public Animator animMenuAlpha;

	[HideInInspector]
	public AnimationClip fadeColorAnimationClip;
	[HideInInspector]
	public AnimationClip fadeAlphaAnimationClip;
	[HideInInspector]
	public bool inMainMenu = true;

	private ShowPanels showPanels;					// reference to ShowPanels script on the UI Canvas


	
	//広告表示間隔
	public float	AdWaitTime_Base = 10.0f;
	
	//Abluesをクリック
	public string	Title_CaldatixLogo_AURL = "https://play.google.com/store/apps/developer?id=Caldatix";
	public string	Title_CaldatixLogo_iURL_JP = "https://itunes.apple.com/jp/developer/sample-studio/id0000000000";
	public string	Title_CaldatixLogo_iURL_US = "https://itunes.apple.com/us/developer/sample-studio/id0000000000";
	
	//広告をクリック
	public string	Options_Advertisement1_AURL = "https://play.google.com/store/apps/details?id=-";				//PuzzlePuzzleBlack広告               // Androidで配布している広告ページのURL
	public string	Options_Advertisement1_iURL_US = "https://itunes.apple.com/us/app/id-";		//iOSで配布している広告ページのURL
	public string	Options_Advertisement1_iURL_JP = "https://itunes.apple.com/jp/app/id-";		//iOSで配布している広告ページのURL
	
	//レビューボタンでのリンク先URL
	public string	Ending_ApplyCheck_AURL = "https://play.google.com/store/apps/developer?id=Caldatix";
	public string	Ending_ApplyCheck_iURL_JP = "https://itunes.apple.com/jp/developer/sample-studio/id0000000000";
	public string	Ending_ApplyCheck_iURL_US = "https://itunes.apple.com/us/developer/sample-studio/id0000000000";
	
	//レビューボタンでのリンク先URL
	public string	Review_AURL = "https://play.google.com/store/apps/details?id=com.caldatix.◆&amp;hl=ja";				// Androidで配布しているレビューページのURL
	public string	Review_iURL = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=◆&pageNumber=0&sortOrdering=1&type=Purple+Software&mt=8";		//iOSで配布しているレビューページのURL



//シェア用URL
	public string	Share_ShareManager_iOSURL_JP = "itms-apps://itunes.apple.com/app/-";	//シェア先 URL
	public string	Share_ShareManager_iOSURL_US = "itms-apps://itunes.apple.com/app/-";	//シェア先 URL
	
	
	//Subject is not supported on FaceBook, Twitter etc.
	//【】(Tag) is not supported on Facebook
	//#(Hashtag) is not supported on Google+
	
	//ゲーム画面シェアコメント
	public string	Share_ShareMessage_GamePlay_JP = " #-";
	public string	Share_ShareMessage_GamePlay_US = " #-";
	
	//エンディングシェアコメント
	public string	Share_ShareMessage_Ending_JP = "-からの脱出に成功！ #-からの脱出";
	public string	Share_ShareMessage_Ending_US = "- Successful escape! #-";
	




//------------ Awake Function ------------//
	
	private void Awake()
	{
	
		// showPanels must sit on the same GameObject, because LoadDelayed, LoadEnding and
		// HideDelayed call it without a null check.
		showPanels = GetComponent<ShowPanels>();
	}

//------------ Start Function ------------//
	
	private void Start()
	{
		
		// Cleared here so the handlers accept exactly one click after the scene starts.
		OnDisStopFlag = false;
		
		
		//BGM音量引き継ぎ
		if(GameObject.Find ("SoundTitleManager") != null)
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved flag the volumes
			// are left untouched; any nonzero value counts as true.
			bool flag = Convert.ToBoolean(PlayerPrefs.GetInt ("VolumeSave_Flag"));
			if(flag)
			{
				SoundTitleManager.Instance.volume.BGM = PlayerPrefs.GetFloat ("volume_BGM");
				SoundTitleManager.Instance.volume.SE = PlayerPrefs.GetFloat ("volume_SE");
			}
			
			// Stopping before playing track 0 restarts the title music from the beginning even
			// when a BGM was already playing.
			SoundTitleManager.Instance.StopBGM();
			SoundTitleManager.Instance.PlayBGM(0);
		}
		
	}

//------------ StartButtonClicked Function ------------//
	
	public void StartButtonClicked()
	{

		//ロード中ではない場合
		if (GameObject.Find ("TitleManager") != null && GameObject.Find ("TitleManager").GetComponent<Title> ().NowLoading_EndFlag == true)
		{
		
			// A click after one has gone through does nothing; StartGameInScene runs only when
			// changeScenes is off.
			if (changeScenes == true && OnDisStopFlag == false)
			{
				if(GameObject.Find ("SoundTitleManager") != null)
				{
					// When the title sound manager exists it fades to BGM 1 and plays SE 3;
					// otherwise only SoundManager's SE 3 plays.
					SoundTitleManager.Instance.PlayBGM_Fade(1);
					SoundTitleManager.Instance.PlaySE(3);
				}
				else
				{
					SoundManager.Instance.PlaySE(3);
				}
				
				
				// Range(0,100) yields 0 to 99, so rand == 1 shows an ad on about 1 in 100 new-game
				// clicks, and only while the Title's FirstAd_Flag is false.
				int rand = UnityEngine.Random.Range(0,100);
				Debug.Log ("Rand:" + rand);
				if(rand == 1 && GameObject.Find ("TitleManager").GetComponent<Title>().FirstAd_Flag == false)
				{
				
					if(Application.platform == RuntimePlatform.Android)
					{
						// The ad manager is found by its instantiated clone name; Android and
						// iPhone make the same call, then increment the ad counter and send its
						// new value.
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd++;
						Analytics.CustomEvent("Title", new Dictionary<string, object>{{"AnTitle_NewGameAd", 	AnalyticsManager.Instance.AnTitle_NewGameAd}}); //初回ゲーム開始AD実行
					}
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
					{
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd++;
						Analytics.CustomEvent("Title", new Dictionary<string, object>{{"AnTitle_NewGameAd", 	AnalyticsManager.Instance.AnTitle_NewGameAd}}); //初回ゲーム開始AD実行
					}
					else
					{
						Debug.Log ("初回インタースティシャル広告実行タイミング");
					}
				}
				
				// Counted on every accepted new-game click, whether or not an ad showed.
				SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGame++;
				Analytics.CustomEvent("Title", new Dictionary<string, object>{{"AnTitle_NewGame", 		AnalyticsManager.Instance.AnTitle_NewGame}}); //初回ゲーム開始実行
				
				// Set before the Invoke so that repeated clicks during the fade skip this branch.
				OnDisStopFlag = true;
				
				// The scene loads at half the fade clip's length, so a 1.0 s clip gives a load at
				// 0.5 s.
				Invoke("LoadDelayed", fadeColorAnimationClip.length * 0.5f );	
				Debug.Log ("ゲームスタート");
				
				GameObject.Find ("select_NewGame").GetComponent<Renderer>().enabled = true;
				// Replays FadeImage's current layer-0 transition from normalized time 0, using
				// that transition's name hash.
				AnimatorTransitionInfo animIn = GameObject.Find("FadeImage").GetComponent<Animator>().GetAnimatorTransitionInfo(0);
				GameObject.Find("FadeImage").GetComponent<Animator>().Play (animIn.nameHash, 0, 0.0f);
				
				animColorFade.SetTrigger("fade");
			}
			else if (changeScenes == false)
			{
				StartGameInScene();
			}
		}
	}
	
	
//------------ LoadGame Function ------------//
	
	public void LoadGame()
	{
		
		//ロード中ではない場合
		if (GameObject.Find ("TitleManager") != null && GameObject.Find ("TitleManager").GetComponent<Title> ().NowLoading_EndFlag == true)
		{



		
			if (changeScenes == true && OnDisStopFlag == false)
			{
				
				if(GameObject.Find ("SoundTitleManager") != null)
				{
					SoundTitleManager.Instance.PlayBGM_Fade(1);
					SoundTitleManager.Instance.PlaySE(3);
				}
				else
				{
					SoundManager.Instance.PlaySE(3);
				}
				// Range(0,2) returns 0 or 1, so the load path shows an ad on about half its
				// clicks, with no FirstAd_Flag check.
				int rand = UnityEngine.Random.Range(0,2);
				Debug.Log ("Rand:" + rand);
				if(rand == 1)
				{
					if(Application.platform == RuntimePlatform.Android)
					{
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd++;
						Analytics.CustomEvent("Title", new Dictionary<string, object>{{"AnTitle_LoadGameAd", 	AnalyticsManager.Instance.AnTitle_LoadGameAd}}); //ロードゲームAD実行
					}
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
					{
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd++;
						Analytics.CustomEvent("Title", new Dictionary<string, object>{{"AnTitle_LoadGameAd", 	AnalyticsManager.Instance.AnTitle_LoadGameAd}}); //ロードゲームAD実行
					}
					else
					{
						Debug.Log ("インタースティシャル広告実行タイミング");
					}
				}
				LoadGameFlag = true;
				
				SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGame++;
				Analytics.CustomEvent("Title", new Dictionary<string, object>{{"AnTitle_LoadGame", 		AnalyticsManager.Instance.AnTitle_LoadGame}}); //ロードゲームクリック実行
				
				OnDisStopFlag = true;
				
				// Same half-clip delay as a new game, so both paths reach LoadDelayed at the same
				// point in the fade.
				Invoke("LoadDelayed", fadeColorAnimationClip.length * 0.5f );
				Debug.Log ("ロードゲーム");
				
				// Turns on the load marker's renderer, matching select_NewGame on the new-game
				// path.
				GameObject.Find ("select_LoadGame").GetComponent<Renderer>().enabled = true;
				AnimatorTransitionInfo animIn = GameObject.Find("FadeImage").GetComponent<Animator>().GetAnimatorTransitionInfo(0);
				GameObject.Find("FadeImage").GetComponent<Animator>().Play (animIn.nameHash, 0, 0.0f);
				
				animColorFade.SetTrigger("fade");
			}
			else if (changeScenes == false)
			{
				StartGameInScene();
			}
		}
	}

//------------ LoadDelayed Function ------------//
	
	public void LoadDelayed()
	{

		// inMainMenu is cleared and the panels are hidden before the switch; a new game and a
		// loaded game both go to sceneToStart.
		inMainMenu = false;
		showPanels.HideMenu();
		
		Application.LoadLevel(sceneToStart);					// and switch scenes
	}
	
	
//------------ LoadEnding Function ------------//
	
	public void LoadEnding()
	{
		
		// Follows the same sequence as LoadDelayed but targets sceneToEnding, and neither click
		// handler invokes it.
		inMainMenu = false;
		showPanels.HideMenu();
		
		Application.LoadLevel(sceneToEnding);					// and switch scenes
	}

//------------ StartGameInScene Function ------------//
	
	public void StartGameInScene()
	{
		
		// The menu alpha fade and HideDelayed share fadeAlphaAnimationClip.length, so the panels
		// hide just as the fade ends.
		inMainMenu = false;
		
		if(changeMusicOnStart)
		{
			// OPTION: Play a new music clip
			Invoke("PlayNewMusic", fadeAlphaAnimationClip.length);
		}
		
		animMenuAlpha.SetTrigger("fade");
		
		// delayed invoke HideMenu, no arguments, time to wait: length of fade animation
		Invoke("HideDelayed", fadeAlphaAnimationClip.length);
		
		Debug.Log ("Game started in same scene! Put your game starting stuff here.");
		
	}


//------------ PlayNewMusic Function ------------//
	
	public void PlayNewMusic()
	{
		if(GameObject.Find ("SoundTitleManager") != null)
		{
			SoundTitleManager.Instance.PlayBGM(musicToChangeTo);
		}
		else
		{
			SoundManager.Instance.PlayBGM(musicToChangeTo);
		}
	}

//------------ HideDelayed Function ------------//
	
	public void HideDelayed()
	{
		// Reached through Invoke from StartGameInScene, one alpha-fade length after the fade
		// trigger.
		showPanels.HideMenu();
	}


	
}
