using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class ShareManager : MonoBehaviour
{
    public void Share()
    {
        // プラットフォームでビルドを切り替え
#if UNITY_ANDROID
        ShareForAndroid();
#endif
    }

    private void ShareForAndroid()
    {
        // アンドロイド用の共有処理
        string shareMessage;
        string systemLanguage = Application.systemLanguage.ToString();
        Debug.Log("言語:"+ systemLanguage);
        GameObject UI = GameObject.Find("UI");
        if (UI.GetComponent<StartOptions>().EndingFlag1)
        {
            //エンディング1の共有
            //▼Analytics============================
            string eventName;
            if (systemLanguage == "Japanese") { eventName = "Share_End1_Language"; }
            else { eventName = "Share_End1_Language"; }
            Dictionary<string, object> Language = new Dictionary<string, object> { { systemLanguage, 1 } };
            Analytics.CustomEvent(eventName, Language);


            if (systemLanguage == "Japanese") { shareMessage = UI.GetComponent<StartOptions>().Share_ShareMessage_Ending_JP; }
            else { shareMessage = UI.GetComponent<StartOptions>().Share_ShareMessage_Ending_US; }
        }
        else
        {
            //通常プレイ中の共有
            //▼Analytics============================
            string eventName;
            if (systemLanguage == "Japanese") { eventName = "Share"; }
            else { eventName = "Share"; }
            Dictionary<string, object> GamePlay = new Dictionary<string, object> { { "GamePlay", 1 } };
            Analytics.CustomEvent(eventName, GamePlay);

            if (systemLanguage == "Japanese") { shareMessage = UI.GetComponent<StartOptions>().Share_ShareMessage_GamePlay_JP; }
            else { shareMessage = UI.GetComponent<StartOptions>().Share_ShareMessage_GamePlay_US; }
        }

        // Intentクラスのインスタンスを作成
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject unityActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject intent = new AndroidJavaObject(
            "android.content.Intent",
            new object[0]
        );

        intent.Call<AndroidJavaObject>("setAction", "android.intent.action.SEND").Dispose();
        intent.Call<AndroidJavaObject>("setType", "text/plain").Dispose();
        intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", shareMessage).Dispose();
        unityActivity.Call("startActivity", intent);

        intent.Dispose();
        unityActivity.Dispose();
        unityPlayer.Dispose();
    }
}
