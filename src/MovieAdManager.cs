/*
 * Plays a video ad through the Unity Ads service for Title, Pause, GameMain and Ending. CanPlay
 * tells whether a video is ready; Play shows it and calls back onFinished, onFailed or onSkipped
 * with how it ended. The title scene's copy is kept across scenes, and a later copy (on a return
 * to the title) removes itself.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class MovieAdManager : SingletonMonoBehaviour<MovieAdManager>
{
    void Awake()
    {
        if (Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    public bool CanPlay()
    {
        return Advertisement.IsReady();
    }

    public void Play(Action onFinished, Action onFailed, Action onSkipped)
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = result =>
        {
            switch (result)
            {
                case ShowResult.Finished:
                    onFinished();
                    break;
                case ShowResult.Skipped:
                    onSkipped();
                    break;
                case ShowResult.Failed:
                    onFailed();
                    break;
            }
        };
        Advertisement.Show(options);
    }
}
