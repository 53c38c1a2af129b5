/*
 * Drives the ending scene through Session. Each test gets into play, raises an ending flag on
 * Options directly, and waits a second of simulated time. It then taps the ending's buttons and
 * checks the loaded level, which pictures are active and shown, the tallies on Counters and the
 * printed output. Active, Shown, ToPlay, Do and Roll come from Session.
 */
using UnityEngine;
using Xunit;
using static Session;

public class EndingTests
{
    /// <summary>From the title into play, then the ending flag that a solved escape raises.</summary>
    static Session ToEnding(Session s, bool second)
    {
        // Raising the flag by hand stands in for solving the escape. The one-second wait after it
        // is what the Japanese test relies on to reach level 2.
        s.ToPlay();
        if (second) Options.EndingFlag2 = true;
        else Options.EndingFlag1 = true;
        return s.Do("wait 1");
    }

    [Fact]
    public void TheSecondEndingInJapaneseShowsItsJapanesePicture()
    {
        using var s = new Session(SystemLanguage.Japanese);
        // Walks from the title into play by hand and taps the Japanese opening picture, rather
        // than calling ToPlay.
        s.Do("wait 10.5", "click UI StartOptions.StartButtonClicked", "wait 1", "tap Opening_jp");
        Options.EndingFlag2 = true;
        s.Do("wait 1");
        Assert.Equal(2, Player.LoadedLevel);
        Assert.True(Active("ending2_jp") && Shown("ending2_jp"));
        Assert.False(Active("ending2_us"));
        Assert.False(Shown("ending_jp") || Shown("ending_us"));
        // Showing the ending clears the flag it was raised by.
        Assert.False(Options.EndingFlag2);
    }

    [Fact]
    public void EndingTapsOpenTheLinkPlayAVideoShareAndGoToTheTitle()
    {
        using var s = new Session();
        ToEnding(s, false).Do("tap ApplyCheck");
        Assert.Equal(1, Counters.AnEnding_ApplyCheck);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Caldatix", s.Output);
        // The ad stub passes NextResult to the result callback, so the video that OtherApp plays
        // reports Skipped and is tallied under OnSkipped.
        UnityEngine.Advertisements.Advertisement.NextResult = UnityEngine.Advertisements.ShowResult.Skipped;
        s.Do("tap OtherApp");
        Assert.Equal(1, Counters.AnEnding_OtherApp);
        Assert.Equal(1, Counters.AnEnding_UnityAds_OnSkipped);
        s.Do("tap Share");
        Assert.Equal(1, Counters.AnEnding_Share);
        // The text is printed by AndroidJavaObject.Call when it sees startActivity, as the extras
        // joined by spaces.
        Assert.Contains("[Android] startActivity action=android.intent.action.SEND type=text/plain text= #-", s.Output);
        s.Do("tap ToTitle");
        Assert.Equal(1, Counters.AnEnding_ToTitle);
        Assert.Contains("interstitial shown", s.Output);
        // Going to the title loads level 0, the first scene of the build list.
        Assert.Equal(0, Player.LoadedLevel);
    }

    [Fact]
    public void OtherAppOnTheEndingBeforeTheWaitShowsAnInterstitial()
    {
        using var s = new Session();
        // With a long ad wait, OtherApp shows an interstitial, and the video-ad tally stays at 0.
        Options.AdWaitTime_Base = 60f;
        ToEnding(s, true).Do("tap OtherApp");
        Assert.Contains("interstitial shown", s.Output);
        Assert.Equal(1, Counters.AnEnding_OtherApp);
        Assert.Equal(0, Counters.AnEnding_UnityAds);
    }

    [Fact]
    public void BackgroundAndResumeOnTheEndingAreCountedWithAnAdOnTheRoll()
    {
        using var s = new Session();
        ToEnding(s, false).Do("background").Roll(2, 1).Do("resume");
        Assert.Equal(1, Counters.AnEnding_BackGo);
        Assert.Equal(1, Counters.AnEnding_BackRetrun);
        Assert.Contains("interstitial shown", s.Output);
    }
}
