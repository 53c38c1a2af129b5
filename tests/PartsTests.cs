/*
 * Checks single parts of the game in their own Session runs: the title and in-game sound managers
 * with their fades, volume hand-over and sound-effect limit, the camera flash, Circle movement,
 * sprite swaps, the EventSystem made for a scene that lacks one, objects kept across scenes, and
 * the ad paths of GameMain and AdMobManager. Each test drives the game with host commands or
 * direct calls, then checks printed output, scene objects or AnalyticsManager counters.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Session;

public class PartsTests
{
    [Fact]
    public void TitleMusicFadesToSilenceThenSoundManagerCarriesItsVolumeReusesSourcesAndFades()
    {
        using var s = new Session();
        // Waiting 10.5 seconds lets the title finish loading, and a music level of 0.5 gives the
        // fade a nonzero start, so a drop below 0.5 can be seen.
        s.Do("wait 10.5", "click UI SetAudioLevels.SetMusicLevel 0.5");
        AudioSource title = SoundTitleManager.Instance.GetComponent<AudioSource>();
        SoundTitleManager.Instance.PlayBGM_Fade(1);
        s.Do("wait 1");
        Assert.True(title.volume < 0.5f);
        s.Do("wait 1.5");
        // After 2.5 seconds the fade has reached volume 0. Clearing the output and waiting again
        // shows that the volume lines stop once the source has been stopped.
        Assert.Contains("BGMsource.volume:0" + System.Environment.NewLine, s.Output);
        s.Mark().Do("wait 0.1");
        Assert.DoesNotContain("BGMsource.volume", s.Output);
        Assert.False(title.isPlaying);

        s.Do("click UI StartOptions.StartButtonClicked", "wait 1", "tap Opening_us", "wait 1.5");
        SoundManager sound = SoundManager.Instance;
        // After New Game the play scene's SoundManager holds the 0.5 music level, and the title
        // manager is gone.
        Assert.Equal(0.5f, sound.volume.BGM);
        Assert.Null(GameObject.Find("SoundTitleManager"));

        s.Mark();
        // bgm1 is already playing after the opening, so asking for it again prints no play line.
        // Seventeen sound-effect requests print only sixteen plays.
        sound.PlayBGM(1);
        for (int i = 0; i < 17; i++) sound.PlaySE(5);
        Assert.DoesNotContain("play bgm1", s.Output);
        Assert.Equal(16, System.Text.RegularExpressions.Regex.Matches(s.Output, "play se5").Count);

        sound.volume.Mute = true;
        // The mute flag reaches the AudioSource only on a later frame, which is why the test
        // waits.
        s.Do("wait 0.1");
        Assert.True(sound.GetComponent<AudioSource>().mute);

        // The fade dips below 0.5 within one second, and after two it has switched to bgm2 and is
        // back at the 0.5 level.
        sound.PlayBGM_Fade(2);
        s.Do("wait 1");
        Assert.True(sound.GetComponent<AudioSource>().volume < 0.5f);
        s.Do("wait 1");
        Assert.Contains("play bgm2", s.Output);
        Assert.Equal(0.5f, sound.GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void FlashCoversTheScreenThenFadesAndRemovesItself()
    {
        using var s = new Session();
        s.Do("wait 0.1");
        new GameObject("Camera").AddComponent<ClashCamera>().Flash();
        Assert.NotNull(GameObject.Find("Flash"));
        // The flash is still there at 0.3 seconds and has removed itself by 0.6.
        s.Do("wait 0.3");
        Assert.NotNull(GameObject.Find("Flash"));
        s.Do("wait 0.3");
        Assert.Null(GameObject.Find("Flash"));
    }

    [Fact]
    public void CircleMovesAtItsSpeedPerSecondAndJumpsToAPosition()
    {
        using var s = new Session();
        Circle circle = new GameObject("Circle").AddComponent<Circle>();
        circle.Speed = new Vector3(2f, -1f, 5f);
        // Half a second at speed (2, -1, 5) moves x by 1 and y by -0.5, while z stays at 0.
        s.Do("wait 0.5");
        Assert.Equal(1f, circle.transform.position.x, 3);
        Assert.Equal(-0.5f, circle.transform.position.y, 3);
        Assert.Equal(0f, circle.transform.position.z);
        circle.SetPosition(new Vector3(3f, 4f, 5f));
        Assert.Equal(new Vector3(3f, 4f, 5f), circle.transform.position);
    }

    [Fact]
    public void NumberAndItemImagesSwapToTheirSprite()
    {
        using var s = new Session();
        // Two taps on the first digit show digit2.
        s.ToPlay().Do("tap move_view_25", "tap 25_Number_1", "tap 25_Number_1");
        Assert.Equal("digit2", Component<SpriteRenderer>("25_Number_1").sprite.name);
        Assert.Equal("item1", Component<SpriteRenderer>("itemget4").sprite.name);
    }

    [Fact]
    public void AnEventSystemIsMadeWhenTheLoadedSceneHasNone()
    {
        using var s = new Session();
        s.ToPlay();
        EventSystem events = Object.FindObjectOfType<EventSystem>();
        Assert.NotNull(events);
        Assert.True(events.GetComponent<StandaloneInputModule>().forceModuleActive);
        Assert.NotNull(events.GetComponent<TouchInputModule>());
    }

    [Fact]
    public void UiAndCountersLiveOnAcrossScenesAndAMissingSingletonIsLogged()
    {
        using var s = new Session();
        s.Do("wait 1");
        GameObject ui = GameObject.Find("UI");
        AnalyticsManager counters = Counters;
        s.ToPlay();
        // The same UI object and AnalyticsManager survive the load of the play scene. ShareManager
        // has no instance, and its absence is logged.
        Assert.Same(ui, GameObject.Find("UI"));
        Assert.Same(counters, SingletonMonoBehaviour<AnalyticsManager>.Instance);
        Assert.Null(SingletonMonoBehaviour<ShareManager>.Instance);
        Assert.Contains("[Error] ShareManageris nothing", s.Output);
    }

    [Fact]
    public void GameMainVideoCountsASkippedVideoAsSkipped()
    {
        using var s = new Session();
        s.ToPlay();
        UnityEngine.Advertisements.Advertisement.NextResult = UnityEngine.Advertisements.ShowResult.Skipped;
        Component<GameMain>("GameMain").PlayAdMovie();
        Assert.Equal(1, Counters.AnGameMain_UnityAds_OnSkipped);
        Assert.Equal(0, Counters.AnGameMain_UnityAds_OnFailed);
    }

    [Fact]
    public void AFailedInterstitialLoadIsLoggedAndNothingShows()
    {
        using var s = new Session();
        s.Do("wait 0.1");
        AdMobManager ads = Component<AdMobManager>("AdMobManager(Clone)");
        // With an empty unit id, the two calls give only one shown interstitial and log the
        // invalid-id message.
        ads.interstitialUnitId = "";
        ads.displayInterstitial();
        ads.displayInterstitial();
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(s.Output, "interstitial shown"));
        Assert.Contains("Invalid ad unit id", s.Output);
    }
}
