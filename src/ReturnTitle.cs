/*
 * Returns from play to the title scene. On Android and iOS it first shows an interstitial and
 * records AnTitle_BackAd. It then hides the pause panel and tint, unpauses so timeScale is 1
 * again, destroys this object and the "UI" object, loads "Title" and stops the background music.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class ReturnTitle : MonoBehaviour {

	public void TitleBack(){

			if(Application.platform == RuntimePlatform.Android){
			//オブジェクト検索
			GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd++;
			Analytics.CustomEvent("Title", new Dictionary<string, object>()
			{
				{"AnTitle_BackAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd}
			});
			}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			//オブジェクト検索
			GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();



			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd++;
			Analytics.CustomEvent("Title", new Dictionary<string, object>()
			{
				{"AnTitle_BackAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd}
			});

			
			}else{
			Debug.Log("TitleBack インタースティシャル広告実行タイミング");
			}

				//オプションパネル閉じる
		        if(GameObject.Find("PausePanel") != null){
                GameObject.Find("PausePanel").SetActive(false);
                }
                if(GameObject.Find("OptionsTint") != null){
                GameObject.Find("OptionsTint").SetActive(false);
				}
				//ポーズ解除
				GameObject.Find("UI").GetComponent<Pause>().UnPause();
				Debug.Log("Now scene is "+Application.loadedLevelName);
				// Destroy takes effect at the end of the frame, so the lines below still run and
				// LoadLevel is requested before these objects go.
				Destroy(this.gameObject);
				Destroy(GameObject.Find("UI"));
				Application.LoadLevel("Title");
				SoundManager.Instance.StopBGM();

	
	
	}
}
