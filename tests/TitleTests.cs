/*
 * Drives the title scene through Session: ten seconds of loading with the launch ad roll, the New
 * Game, Load Game, other-app and logo buttons, the volume sliders, the review prompt across
 * launches, letterboxing, a start in the same scene, quit, and back. Tests pin Random with Roll
 * just before the action whose roll matters. They set PlayerPrefs, counters or StartOptions fields
 * after the Session is built but before the first wait, so the title reads those values on its
 * first frames.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using static Session;

public class TitleTests
{
    [Fact]
    public void LaunchPlaysTitleMusicRestoresVolumesAndEndsLoadingAfterTenSeconds()
    {
        using var s = new Session();
        // Values written before the first wait are still read when the title starts.
        PlayerPrefs.SetInt("VolumeSave_Flag", 1);
        PlayerPrefs.SetFloat("volume_BGM", 0.25f);
        PlayerPrefs.SetFloat("volume_SE", 0.5f);
        s.Do("wait 1");
        Assert.Contains("[Audio] play title_bgm0", s.Output);
        Assert.Equal(0.25f, SoundTitleManager.Instance.volume.BGM);
        Assert.Equal(0.25f, Component<Slider>("MusicVolSlider").value);
        Assert.Equal(0.5f, Component<Slider>("SfxVolSlider").value);
        Assert.Equal(1, Counters.AnTitle_Init);
        Assert.Contains("[Analytics] Portable", s.Output);
        Assert.False(Shown("select_NewGame") || Shown("select_LoadGame") || Shown("select_Other") || Shown("select_Share"));
        Assert.False(Shown("PlayingCaution"));
        Assert.NotNull(GameObject.Find("AdMobManager(Clone)"));
        Assert.True(Active("NowLoading"));

        // Loading ends at ten seconds, so the roll is pinned just before that moment. A 1 out of
        // 100 shows the launch ad and hides the caution.
        s.Do("wait 8.9").Roll(100, 1).Do("wait 0.2");
        Assert.False(Active("NowLoading"));
        Assert.False(Active("PlayingCaution"));
        Assert.True(Component<Title>("TitleManager").NowLoading_EndFlag);
        Assert.Contains("[GoogleMobileAds] interstitial shown", s.Output);
        Assert.Equal(1, Counters.AnTitle_InitAd);
    }

    [Fact]
    public void CautionStaysInJapaneseAndALaunchRollMissShowsNoAd()
    {
        using var s = new Session(SystemLanguage.Japanese);
        // A roll of 2 misses the launch ad, leaves FirstAd_Flag unset, and in Japanese the caution
        // stays shown.
        s.Do("wait 9.9").Roll(100, 2).Do("wait 0.2");
        Assert.True(Shown("PlayingCaution"));
        Assert.DoesNotContain("interstitial shown", s.Output);
        Assert.False(Component<Title>("TitleManager").FirstAd_Flag);
    }

    [Fact]
    public void NewGameWaitsForLoadingThenFadesAndLoadsThePlaySceneOnce()
    {
        using var s = new Session();
        // A New Game click during loading is not counted.
        s.Do("wait 1", "click UI StartOptions.StartButtonClicked");
        Assert.Equal(0, Counters.AnTitle_NewGame);

        // Once loading has ended, two quick clicks count once, start the fade and play title_se3.
        // The play scene loads only after a further second.
        s.Do("wait 9.5").Roll(100, 5).Do("click UI StartOptions.StartButtonClicked", "click UI StartOptions.StartButtonClicked");
        Assert.Equal(1, Counters.AnTitle_NewGame);
        Assert.True(Shown("select_NewGame"));
        Assert.Equal("fade", Options.animColorFade.lastTrigger);
        Assert.Contains("[Audio] play title_se3", s.Output);
        Assert.Equal(0, Player.LoadedLevel);

        s.Do("wait 1");
        Assert.Equal(1, Player.LoadedLevel);
        Assert.False(Active("MenuPanel"));
        // The one match shows that the play scene started once.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(s.Output, "言語:"));
        Assert.DoesNotContain("interstitial shown", s.Output);
    }

    [Fact]
    public void NewGameAdComesOnTheRollOfOneBeforeTheFirstAdOnly()
    {
        using var s = new Session();
        // The launch roll of 7 misses, so New Game's roll of 1 still comes before the first ad and
        // shows it.
        s.Do("wait 9.9").Roll(100, 7).Do("wait 0.2").Roll(100, 1).Do("click UI StartOptions.StartButtonClicked");
        Assert.Equal(1, Counters.AnTitle_NewGameAd);
        Assert.Contains("interstitial shown", s.Output);
    }

    [Fact]
    public void LoadGameBringsBackSavedProgressAfterARestart()
    {
        using var s = new Session();
        s.ToPlay().Do("tap move_view_20", "tap 20_zoom14_2_PaperNot", "wait 1", "click UI Pause.OptionsSave");
        // Relaunch keeps the same PlayerPrefs file. Roll(2, 1) shows the load ad, and the saved
        // poster 3, its item and its get order come back.
        s.Relaunch().Do("wait 10.5").Roll(2, 1).Do("click UI StartOptions.LoadGame", "wait 1");
        Assert.Equal(1, Counters.AnTitle_LoadGameAd);
        Assert.Equal(1, Player.LoadedLevel);
        Assert.True(Game<bool>("Prog_Gimmic_Poster3_Flag"));
        Assert.Equal(1, Game<int[]>("ItemGet_Flag")[0]);
        Assert.Equal(1, Game<int>("Prog_Gimmic_PosterGetOrder_Flag"));
        Assert.True(Shown("20_zoom14_2_PaperNot"));
    }

    [Fact]
    public void OtherAppShowsAVideoAfterTheWaitAndCountsEachEnding()
    {
        using var s = new Session();
        // After the ad wait, Other App plays a video and highlights its button for about two
        // seconds.
        s.Do("wait 10.5", "click TitleManager Title.OtherApp");
        Assert.Equal(1, Counters.AnTitle_OtherApp_Ads);
        Assert.Equal(1, Counters.AnTitle_UnityAds);
        Assert.Equal(1, Counters.AnTitle_UnityAds_OnFinished);
        Assert.True(Shown("select_Other"));
        s.Do("wait 2.1");
        Assert.False(Shown("select_Other"));

        // A skipped result and then a failed one are each counted on their own.
        UnityEngine.Advertisements.Advertisement.NextResult = UnityEngine.Advertisements.ShowResult.Skipped;
        s.Do("click TitleManager Title.OtherApp");
        UnityEngine.Advertisements.Advertisement.NextResult = UnityEngine.Advertisements.ShowResult.Failed;
        s.Do("click TitleManager Title.OtherApp");
        Assert.Equal(1, Counters.AnTitle_UnityAds_OnSkipped);
        Assert.Equal(1, Counters.AnTitle_UnityAds_OnFailed);
    }

    [Fact]
    public void OtherAppBeforeTheWaitShowsAnInterstitialAndCountsThePageOnce()
    {
        using var s = new Session();
        // A 60-second ad wait, set before loading, makes Other App show an interstitial and count
        // the page instead of a video.
        Options.AdWaitTime_Base = 60f;
        s.Do("wait 10.5", "click TitleManager Title.OtherApp");
        Assert.Contains("interstitial shown", s.Output);
        Assert.Equal(1, Counters.AnTitle_OtherApp_Page);
        Assert.Equal(0, Counters.AnTitle_UnityAds);
    }

    [Fact]
    public void LogoOpensTheDeveloperPageOnceLoaded()
    {
        using var s = new Session();
        // The logo does nothing during loading and opens the developer page once loading has
        // ended.
        s.Do("wait 1", "click TitleManager Title.CaldatixLogo");
        Assert.Equal(0, Counters.AnTitle_CaldatixLogo);
        s.Do("wait 9.5", "click TitleManager Title.CaldatixLogo");
        Assert.Equal(1, Counters.AnTitle_CaldatixLogo);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Caldatix", s.Output);
    }

    [Fact]
    public void LogoOnIPhoneOpensTheLinkOfTheLanguage()
    {
        // On iPhone in Japanese, the logo opens the Japanese store page.
        using var s = new Session(SystemLanguage.Japanese, RuntimePlatform.IPhonePlayer);
        s.Do("wait 10.5", "click TitleManager Title.CaldatixLogo");
        Assert.Contains("OpenURL https://itunes.apple.com/jp/developer/", s.Output);
    }

    [Fact]
    public void SlidersSetTheMixerAndTheTitleVolumesAndPlayATestSound()
    {
        using var s = new Session();
        // Each slider sets its mixer parameter and the title manager's matching volume, and plays
        // a test sound.
        s.Do("wait 1", "click UI SetAudioLevels.SetMusicLevel 0.3", "click UI SetAudioLevels.SetSfxLevel 0.4");
        AudioMixer mixer = Component<SetAudioLevels>("UI").mainMixer;
        Assert.True(mixer.GetFloat("musicVol", out float music) && music == 0.3f);
        Assert.True(mixer.GetFloat("sfxVol", out float sfx) && sfx == 0.4f);
        Assert.Equal(0.3f, SoundTitleManager.Instance.volume.BGM);
        Assert.Equal(0.4f, SoundTitleManager.Instance.volume.SE);
        Assert.Contains("[Audio] play title_se0", s.Output);
    }

    [Fact]
    public void ResumeOnTheTitleRollsForAnAdFromTheSecondCallOn()
    {
        using var s = new Session();
        // A resume with no earlier background shows no ad, even on a roll of 1. After a
        // background, the same roll shows one.
        s.Do("wait 10.5").Roll(2, 1).Do("resume");
        Assert.DoesNotContain("interstitial shown", s.Output);
        s.Do("background").Roll(2, 1).Do("resume");
        Assert.Equal(1, Counters.AnTitle_BackGo);
        Assert.Equal(1, Counters.AnTitle_BackRetrun);
        Assert.Equal(1, Counters.AnTitle_BackRetrunAd);
        Assert.Contains("interstitial shown", s.Output);
    }

    [Fact]
    public void ReviewPromptShowsOnTheSecondLaunchAndAnswersAreCounted()
    {
        using var s = new Session();
        s.Do("wait 1");
        Assert.False(Active("ReviewAsk"));
        // The prompt is hidden on the first launch and shown on the second. Yes counts, hides the
        // prompt and opens the store page. A third launch shows it again, and No is counted.
        s.Relaunch().Do("wait 0.1");
        Assert.True(Active("ReviewAsk"));
        Assert.Equal(1, Counters.Review_Display);
        Assert.Equal("RATE IT NOW", Component<Text>("ReviewAskButtonYesText").text);
        s.Do("click UI ReviewAsk.ReviewAskButtonYes");
        Assert.False(Active("ReviewAsk"));
        Assert.Equal(1, Counters.Review_Yes);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.caldatix", s.Output);

        s.Relaunch().Do("wait 0.1", "click UI ReviewAsk.ReviewAskButtonNo");
        Assert.False(Active("ReviewAsk"));
        Assert.Equal(1, Counters.Review_No);
        Assert.Equal(2, Counters.Review_Display);
    }

    [Fact]
    public void ReviewPromptStaysHiddenOnceShownTwice()
    {
        using var s = new Session(SystemLanguage.Japanese);
        // Counters set as if the prompt had already been shown twice keep it hidden, and in
        // Japanese the Yes button gets its Japanese label.
        Counters.AnTitle_Init = 1;
        Counters.Review_Display = 2;
        s.Do("wait 0.1");
        Assert.False(Active("ReviewAsk"));
        Assert.False(Options.ReviewAskFlag);
        Assert.Equal("評価する", Component<Text>("ReviewAskButtonYesText").text);
    }

    [Fact]
    public void ViewIsLetterboxedIntoTallAndWideScreens()
    {
        using var s = new Session();
        // At 1080×1920, bars of 0.078 at the top and bottom leave 0.844 of the height, and 1080 /
        // (1920 × 0.844) ≈ 2/3. At 1536×2048, side bars of 0.056 leave 0.888 of the width, and
        // 0.75 × 0.888 ≈ 2/3. Both screens therefore hold a 2:3 view.
        Screen.width = 1080;
        Screen.height = 1920;
        s.Do("wait 0.1");
        Camera cam = Camera.main;
        Assert.Equal(4.8f, cam.orthographicSize);
        Assert.Equal(0.078, cam.rect.y, 3);
        Assert.Equal(1f, cam.rect.width);

        Screen.width = 1536;
        Screen.height = 2048;
        s.Do("wait 0.1");
        Assert.Equal(0.056, cam.rect.x, 3);
        Assert.Equal(1f, cam.rect.height);
    }

    [Fact]
    public void StartInTheSameSceneFadesTheMenuOutAndChangesTheMusic()
    {
        using var s = new Session();
        // With scene changes off and a music change on, Start fades the menu out over about a
        // second and plays title_bgm1, while scene 0 stays loaded.
        Options.changeScenes = false;
        Options.changeMusicOnStart = true;
        Options.musicToChangeTo = 1;
        s.Do("wait 10.5", "click UI StartOptions.StartButtonClicked");
        Assert.Equal("fade", Options.animMenuAlpha.lastTrigger);
        Assert.True(Active("MenuPanel"));
        s.Do("wait 1.1");
        Assert.False(Active("MenuPanel"));
        Assert.False(Options.inMainMenu);
        Assert.Contains("[Audio] play title_bgm1", s.Output);
        Assert.Equal(0, Player.LoadedLevel);
    }

    [Fact]
    public void QuitButtonQuitsTheApplication()
    {
        using var s = new Session();
        // The quit button asks the application to quit and logs it.
        s.Do("wait 1", "click UI QuitApplication.Quit");
        Assert.True(Player.QuitRequested);
        Assert.Contains("[Application] Quit", s.Output);
    }

    [Fact]
    public void BackButtonDoesNotPauseTheTitleMenu()
    {
        using var s = new Session();
        // On the title, back neither shows the pause panel nor stops time.
        s.Do("wait 1", "back");
        Assert.False(Active("PausePanel"));
        Assert.Equal(1f, Time.timeScale);
    }
}
