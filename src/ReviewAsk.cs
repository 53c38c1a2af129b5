/*
 * Shows the rate-this-app panel and routes the player's answer. Awake finds the panel, replaces
 * its texts with English unless the device language is Japanese, and then hides it. Update watches
 * StartOptions.ReviewAskFlag, which Pause.OptionsSave sets, and shows the panel while
 * Review_Display is 1 or less. The Yes button opens the store review link for the platform. Both
 * buttons count the answer and hide the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class ReviewAsk : MonoBehaviour {

	//レビューを要求するパネル
	GameObject Obj_ReviewAsk;
	//オブジェクト検索
	GameObject UIObj;

	void Awake(){
		
		//オブジェクト検索
		UIObj = GameObject.Find("UI");
		
		// The panel must be found while it is still active, because Find skips inactive objects;
		// it is hidden only at the end of Awake so this reference stays usable.
		Obj_ReviewAsk = GameObject.Find("ReviewAsk");
		
		if(Application.systemLanguage.ToString() =="Japanese"){
		
		
		}else{
		
		//オブジェクト検索
		GameObject Obj_ReviewAsk_Text = GameObject.Find("ReviewAskText");
		Obj_ReviewAsk_Text.GetComponent<Text>().text = "Rate this app\n\nIf you enjoy playing this app, would you mind taking a moment to rate it?\nIt won't take more than a minute.\nThanks for your support!";
		Obj_ReviewAsk_Text.GetComponent<Text>().fontSize = 30;
		
		//オブジェクト検索
		GameObject ReviewAskButtonYesText = GameObject.Find("ReviewAskButtonYesText");
		ReviewAskButtonYesText.GetComponent<Text>().text = "RATE IT NOW";
		//オブジェクト検索
		GameObject ReviewAskButtonNoText = GameObject.Find("ReviewAskButtonNoText");
		ReviewAskButtonNoText.GetComponent<Text>().text = "NO, THANKS";
		
		}
		
		Obj_ReviewAsk.SetActive(false);
	}
	void Update()
	{
	
		if(UIObj.GetComponent<StartOptions>().ReviewAskFlag){
		
			//1回目しか出ないから1以下でOK
			if(SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display <= 1){
				Obj_ReviewAsk.SetActive(true);
				SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display++;

				Analytics.CustomEvent("Options", new Dictionary<string, object>()
				{
				{"Review_Display", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display}
				});
				
				Debug.Log("Review_Display:"+SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display);

			}
			
		// Cleared even when the panel was not shown, so one raised flag yields at most one
		// showing.
		UIObj.GetComponent<StartOptions>().ReviewAskFlag = false;
		
		}
	
	}
	
	public void ReviewAskButtonYes () {

		SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes++;
		Analytics.CustomEvent("Options", new Dictionary<string, object>()
		{
			{"Review_Yes", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes}
		});
		
		//非表示
		Obj_ReviewAsk.SetActive(false);
		
		// Windows players do nothing, and any other platform only logs.
		if(Application.platform == RuntimePlatform.Android){
		
			Application.OpenURL(UIObj.GetComponent<StartOptions>().Review_AURL);

		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
		
			Application.OpenURL(UIObj.GetComponent<StartOptions>().Review_iURL);
		
		}else if(Application.platform == RuntimePlatform.WindowsPlayer){
		
		}else{
			Debug.Log("レビューページに飛ぶ");
		}
		

	}
	
	//ゲームを続けるボタン
	public void ReviewAskButtonNo () {
		
		SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_No++;
		Analytics.CustomEvent("Options", new Dictionary<string, object>()
		{
		    {"Review_No", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_No}
        });
		
		//非表示
		Obj_ReviewAsk.SetActive(false);

	}

}
