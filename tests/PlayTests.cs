/*
 * Plays the game through Session host commands as a player would: the opening, view changes,
 * items, each puzzle box with its code, both endings, pause, save and load, and the ads and
 * analytics tied to pause, resume, return to title and quit. Tests read GameMain's private fields
 * through Game<T>, and check visibility with Active (object active) and Shown (renderer enabled).
 * LoadedWithAllPosters writes PlayerPrefs before the title loads a save, so the ending tests start
 * out holding all seven posters.
 */
using UnityEngine;
using Xunit;
using static Session;

public class PlayTests
{
    /// <summary>A save holding all seven posters, loaded from the title as a player would.</summary>
    static Session LoadedWithAllPosters(Session s)
    {
        // The poster flags 1 to 7 and a get order of 7 are written before the title reads them, so
        // the loaded save holds every poster.
        for (int i = 1; i <= 7; i++) PlayerPrefs.SetInt("Prog_Gimmic_Poster" + i + "_Flag", 1);
        PlayerPrefs.SetInt("Prog_Gimmic_PosterGetOrder_Flag", 7);
        // Roll(2, 0) pins the Load Game roll to 0, which keeps the load ad (shown on a roll of 1)
        // out of these runs.
        return s.Do("wait 10.5").Roll(2, 0).Do("click UI StartOptions.LoadGame", "wait 1", "tap Opening_us", "tap itemget0");
    }

    [Fact]
    public void OpeningClosesOnATapAndTheMusicStarts()
    {
        using var s = new Session();
        // After New Game and one more second, the opening covers the first view until it is
        // tapped.
        s.Do("wait 10.5", "click UI StartOptions.StartButtonClicked", "wait 1");
        Assert.True(Active("Opening"));
        Assert.False(Active("view_0"));
        s.Do("tap Opening_us");
        Assert.False(Active("Opening"));
        Assert.True(Active("view_0"));
        // The music starts 1.5 seconds after the tap, on the play scene's SoundManager.
        s.Do("wait 1.5");
        Assert.Contains("[Audio] play bgm1 on SoundManager", s.Output);
    }

    [Fact]
    public void OpeningInJapaneseIsClosedFromItsOwnImage()
    {
        using var s = new Session(SystemLanguage.Japanese);
        s.Do("wait 10.5", "click UI StartOptions.StartButtonClicked", "wait 1", "tap Opening_us");
        // In Japanese the English image is not active, so tapping it logs a missing collider, and
        // only Opening_jp closes the opening.
        Assert.Contains("no active collider named Opening_us", s.Output);
        s.Do("tap Opening_jp");
        Assert.True(Active("view_0"));
    }

    [Fact]
    public void ViewsChangeByTurningMovingAndReturningTwoLevels()
    {
        using var s = new Session();
        // Turning right from view 0 gives view spot 1. Going into 9 and then 10, a return steps
        // back one level, from 10 to 9.
        s.ToPlay().Do("tap RBtn_view_0");
        Assert.Equal(1, Game<int>("ViewSpot"));
        s.Do("tap move_view_9", "tap move_view_10");
        Assert.True(Active("view_10"));
        s.Do("tap Return_view_10");
        Assert.Equal(9, Game<int>("ViewSpot"));
        // Returning from 9 gives spot 1. View 1 has no active return button, so that tap is logged
        // as missing, and only turning left brings view 0 back.
        s.Do("tap Return_view_9", "tap Return_view_1");
        Assert.Equal(1, Game<int>("ViewSpot"));
        Assert.Contains("no active collider named Return_view_1", s.Output);
        s.Do("tap LBtn_view_1");
        Assert.True(Active("view_0"));
        Assert.False(Active("view_1"));
    }

    [Fact]
    public void DrawerOpensTheWayToView12AndClosesWhenLeft()
    {
        using var s = new Session();
        // From view 0, neither view 15 nor view 12 can be reached yet, and both taps log missing
        // colliders.
        s.ToPlay().Do("tap move_view_15", "tap move_view_12");
        Assert.Contains("no active collider named move_view_15", s.Output);
        Assert.Contains("no active collider named move_view_12", s.Output);
        // Opening the drawer in view 9 shows its open state and hides the way to view 13.
        s.Do("tap move_view_9", "tap 09_zoom3_DrawerClose_Col");
        Assert.True(Active("09_zoom3_3_DrawerOpen"));
        Assert.False(Active("move_view_13"));
        // Going back from 12 to 9 and then out to view 0 closes the drawer again: the way to 12
        // hides and the way to 13 returns.
        s.Do("tap move_view_12", "tap Return_view_12", "tap Return_view_9");
        Assert.Equal(0, Game<int>("ViewSpot"));
        Assert.False(Active("move_view_12"));
        Assert.True(Active("move_view_13"));
    }

    [Fact]
    public void ItemsArePickedSelectedEnlargedAndThePaperAirplaneOpens()
    {
        using var s = new Session();
        // Picking up the matches puts them in slot itemget2 at (0, 1, 0), with the item window at
        // full alpha 255. Moving to another view moves the slot and clears the window, while
        // ItemSelect_Flag stays 2.
        s.ToPlay().Do("tap move_view_23", "tap 23_zoom17_2_MatchesNot");
        Vector3 slot = Find("itemget2").transform.position;
        Assert.Equal(new Vector3(0f, 1f, 0f), slot);
        Assert.Equal(255f, Component<CanvasRenderer>("ItemWindow").GetAlpha());
        s.Do("tap move_view_1");
        Assert.NotEqual(slot, Find("itemget2").transform.position);
        Assert.Equal(0f, Component<CanvasRenderer>("ItemWindow").GetAlpha());
        Assert.Equal(2, Game<int>("ItemSelect_Flag"));

        // Tapping the paper airplane in its slot and waiting two seconds opens it, and the slot
        // sprite becomes item5.
        s.Do("tap 23_zoom17_2_PaperAirplaneNot", "tap itemget3", "wait 2");
        Assert.True(Game<bool>("Prog_Item_PaperAirplaneOpen_Flag"));
        Assert.Equal("item5", Component<SpriteRenderer>("itemget3").sprite.name);

        // The first tap on the item that is already selected keeps it selected with the window
        // closed. A second tap opens the enlarged window.
        s.Do("tap move_view_1", "tap itemget2");
        Assert.Equal(2, Game<int>("ItemSelect_Flag"));
        Assert.False(Game<bool>("ItemWindow_Flag"));
        s.Do("tap itemget2");
        Assert.True(Game<bool>("ItemWindow_Flag"));
    }

    [Fact]
    public void NumberBoxOpensOn3132AndGivesThePoster()
    {
        using var s = new Session();
        s.ToPlay().Do("tap move_view_25");
        // Each tap raises one digit: digit 0 three times, digit 1 once, digit 2 three times and
        // digit 3 twice make 3132.
        foreach (string digit in new[] { "0", "0", "0", "1", "2", "2", "2", "3", "3" }) s.Do("tap 25_Number_" + digit);
        Assert.Equal("digit2", Component<SpriteRenderer>("25_Number_3").sprite.name);
        // About a second later the box has opened. This gives poster 1 with a get order of 1, and
        // view 25 can't be entered again.
        s.Do("wait 1.1");
        Assert.True(Game<bool>("Prog_Gimmic_Poster1_Flag"));
        Assert.Equal(1, Game<int>("Prog_Gimmic_PosterGetOrder_Flag"));
        Assert.True(Shown("02_base2_2_NumberBoxOpen"));
        s.Do("tap move_view_1", "tap move_view_25");
        Assert.NotEqual(25, Game<int>("ViewSpot"));
    }

    [Fact]
    public void NumberBoxIgnoresAWrongCodeAndWrapsEachDigitAtTen()
    {
        using var s = new Session();
        s.ToPlay().Do("tap move_view_25");
        // These taps set 3, 1, 3, 3. That is the wrong code, so no poster comes.
        foreach (string digit in new[] { "3", "3", "3", "0", "0", "0", "1", "2", "2", "2" }) s.Do("tap 25_Number_" + digit);
        s.Do("wait 1.1");
        Assert.False(Game<bool>("Prog_Gimmic_Poster1_Flag"));
        // Nine more taps take the last digit from 3 to 12, which wraps at ten to 2 and makes 3132.
        for (int i = 0; i < 9; i++) s.Do("tap 25_Number_3");
        s.Do("wait 1.1");
        Assert.True(Game<bool>("Prog_Gimmic_Poster1_Flag"));
    }

    [Fact]
    public void SquareAndIconBoxesOpenOn3424()
    {
        using var s = new Session();
        s.ToPlay().Do("tap move_view_13");
        // Tap counts per column of 3, 4, 2 and 4 enter 3424. The square box is in view 13 and the
        // icon box in view 17.
        foreach (int column in new[] { 0, 0, 0, 1, 1, 1, 1, 2, 2, 3, 3, 3, 3 }) s.Do("tap 13_zoom7_squ" + column + "_Col");
        s.Do("wait 1", "tap move_view_1", "tap move_view_17");
        foreach (int column in new[] { 0, 0, 0, 1, 1, 1, 1, 2, 2, 3, 3, 3, 3 }) s.Do("tap 17_zoom11_Btn" + column + "_Col");
        s.Do("wait 1");
        Assert.True(Game<bool>("Prog_Gimmic_Poster4_Flag"));
        Assert.True(Game<bool>("Prog_Gimmic_Poster6_Flag"));
        // Two posters from these boxes give a get order of 2, because no other poster was taken in
        // this run.
        Assert.Equal(2, Game<int>("Prog_Gimmic_PosterGetOrder_Flag"));
        Assert.True(Shown("16_zoom10_2_IconBoxOpen"));
    }

    [Fact]
    public void BellsNeedTheDrumstickAndIncenseNeedsTheMatches()
    {
        using var s = new Session();
        // Without the drumstick a bell tap records nothing, so the first entry of BellBtn stays 0.
        s.ToPlay().Do("tap move_view_14", "tap Col_14_zoom8_Bell_Medium", "tap Return_view_14");
        Assert.Equal(0, Game<int[]>("BellBtn")[0]);

        s.Do("tap move_view_26", "tap 26_zoom20_2", "tap 26_zoom20_3_DrumstickNot", "tap move_view_14", "tap move_view_14");
        Assert.True(Game<bool>("Prog_Item_Drumstick_Flag"));
        // The order Medium, Small, Medium, Big, Small, Small, Medium opens the altar after about a
        // second and shows the way to view 15.
        foreach (string bell in new[] { "Medium", "Small", "Medium", "Big", "Small", "Small", "Medium" }) s.Do("tap Col_14_zoom8_Bell_" + bell);
        s.Do("wait 1.1");
        Assert.True(Game<bool>("Prog_Gimmic_BuddhistaltarOpen_Flag"));
        Assert.True(Active("move_view_15"));

        // Without the matches, the tapped stick stays hidden.
        s.Do("tap move_view_15", "tap 15_zoom9_Btn0");
        Assert.False(Shown("15_zoom9_Btn0"));
        s.Do("tap Return_view_15", "tap move_view_23", "tap 23_zoom17_2_MatchesNot", "tap move_view_15", "tap move_view_15");
        // Once the matches are taken from view 23, sticks 0, 4, 8 and 9 give poster 5.
        foreach (int stick in new[] { 0, 4, 8, 9 }) s.Do("tap 15_zoom9_Btn" + stick);
        s.Do("wait 1");
        Assert.True(Game<bool>("Prog_Gimmic_Poster5_Flag"));
    }

    [Fact]
    public void ArrowsOpenOnBRLBAndResetWhenTheViewIsLeft()
    {
        using var s = new Session();
        // The partial entry B, R, L is dropped when the view is left, so the full B, R, L, B
        // entered afresh opens the box.
        s.ToPlay().Do("tap move_view_7", "tap 14_ArrowB_Col", "tap 14_ArrowR_Col", "tap 14_ArrowL_Col", "tap Return_view_7", "tap move_view_7");
        foreach (string arrow in new[] { "B", "R", "L", "B" }) s.Do("tap 14_Arrow" + arrow + "_Col");
        s.Do("wait 1");
        Assert.True(Game<bool>("Prog_Gimmic_Poster7_Flag"));
        Assert.True(Shown("06_zoom0_2_ArrowBoxOpen"));
    }

    [Fact]
    public void PotAndSlidingDoorsOpenAndClose()
    {
        using var s = new Session();
        // The paper can't be taken until the pot is opened.
        s.ToPlay().Do("tap move_view_19", "tap 19_zoom13_3_PaperNot");
        Assert.Contains("no active collider named 19_zoom13_3_PaperNot", s.Output);
        s.Do("tap 19_zoom13_2_PotOpen", "tap 19_zoom13_3_PaperNot");
        Assert.True(Game<bool>("Prog_Gimmic_Poster2_Flag"));

        s.Do("tap move_view_1", "tap move_view_26", "tap 26_zoom20_2");
        Assert.False(Active("26_zoom20_4"));
        // The right door opens only once the left one is closed. Opening the right door hides the
        // left door's view, and closing the right door brings it back.
        s.Do("tap Col_26_zoom20_2_Close", "tap 26_zoom20_4");
        Assert.True(Game<bool>("Prog_Gimmic_SlidingDoor2R_Flag"));
        Assert.False(Active("26_zoom20_2"));
        s.Do("tap Col_26_zoom20_4_Close");
        Assert.True(Active("26_zoom20_2"));
    }

    [Fact]
    public void PostersOnTheDeskInOrder3275146LeadToTheFirstEnding()
    {
        using var s = new Session();
        // The taps on places 0 and 1 are dropped when the desk view is left, so all seven places
        // start at -1.
        LoadedWithAllPosters(s).Do("tap move_view_28", "tap 28_zoom22_2_Paste0", "tap 28_zoom22_2_Paste1", "tap move_view_21", "tap move_view_28", "tap move_view_28");
        Assert.Equal(new[] { -1, -1, -1, -1, -1, -1, -1 }, Game<int[]>("PosterInput1Btn"));
        // The nth tap writes n into the tapped place. Places 4, 1, 0, 5, 3, 6, 2 therefore read,
        // left to right, 3, 2, 7, 5, 1, 4, 6.
        foreach (int place in new[] { 4, 1, 0, 5, 3, 6, 2 }) s.Do("tap 28_zoom22_2_Paste" + place);
        Assert.Equal(new[] { 3, 2, 7, 5, 1, 4, 6 }, Game<int[]>("PosterInput1Btn"));
        // The door flag is set within four seconds. A second later scene 2 shows only the English
        // first ending, and bgm2 starts within three more seconds.
        s.Do("wait 4");
        Assert.True(Game<bool>("Prog_Gimmic_DoorOpen1_Flag"));
        s.Do("wait 1");
        Assert.Equal(2, Player.LoadedLevel);
        Assert.True(Active("ending_us") && Shown("ending_us"));
        Assert.False(Active("ending_jp"));
        Assert.False(Shown("ending2_us"));
        s.Do("wait 3");
        Assert.Contains("[Audio] play bgm2", s.Output);
    }

    [Fact]
    public void PostersSlidingDoorMazeAndSealsLeadToTheSecondEnding()
    {
        using var s = new Session();
        // The second ending needs the poster placed in view 21, the maze poster from view 29, and
        // the four seals tapped in the order 1, 2, 3, 4.
        LoadedWithAllPosters(s).Do("tap move_view_21", "tap 21_zoom15_2_Poster_Col");
        Assert.True(Game<bool>("Prog_Gimmic_PosterInput2_Flag"));
        s.Do("tap move_view_29", "tap 29_zoom23_2", "tap 29_zoom23_4_MazePosterNot", "tap move_view_22", "tap move_view_22", "tap 22_zoom16_4");
        foreach (int seal in new[] { 1, 2, 3, 4 }) s.Do("tap 22_zoom16_2_Seal" + seal + "Not");
        s.Do("wait 5");
        Assert.Equal(2, Player.LoadedLevel);
        Assert.True(Shown("ending2_us"));
        Assert.False(Shown("ending_us"));
    }

    [Fact]
    public void SealsInTheWrongOrderDoNotOpenTheDoor()
    {
        using var s = new Session();
        LoadedWithAllPosters(s).Do("tap move_view_21", "tap 21_zoom15_2_Poster_Col", "tap move_view_29", "tap 29_zoom23_2",
            "tap 29_zoom23_4_MazePosterNot", "tap move_view_22", "tap move_view_22", "tap 22_zoom16_4");
        // Seals tapped in the order 2, 1, 3, 4 leave the door shut, and scene 1 stays loaded.
        foreach (int seal in new[] { 2, 1, 3, 4 }) s.Do("tap 22_zoom16_2_Seal" + seal + "Not");
        s.Do("wait 5");
        Assert.False(Game<bool>("Prog_Gimmic_DoorOpen2_Flag"));
        Assert.Equal(1, Player.LoadedLevel);
    }

    [Fact]
    public void OptionsIconAndBackButtonPauseAndResume()
    {
        using var s = new Session();
        // The options icon pauses the game at time scale 0 and shows the pause panel, and view
        // taps do nothing while it is up.
        s.ToPlay().Do("tap icon_options");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("PausePanel") && Active("OptionsTint"));
        s.Do("tap RBtn_view_0");
        Assert.Equal(0, Game<int>("ViewSpot"));
        s.Do("back");
        // The first back resumes the game. The second back leaves StartOptions with
        // InputWait_UI_Flag set, and the view turn works again after Pause.UnPause.
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("PausePanel"));
        s.Do("back");
        Assert.True(Options.InputWait_UI_Flag);
        s.Do("click UI Pause.UnPause", "tap RBtn_view_0");
        Assert.Equal(1, Game<int>("ViewSpot"));
    }

    [Fact]
    public void SaveWritesProgressAndVolumesThenShowsAnAdAndStaysPaused()
    {
        using var s = new Session();
        // A music level of 0.5 and poster 3 give the save something to write. Roll(2, 1) pins the
        // save roll so that the ad shows, and the game stays paused afterwards.
        s.ToPlay().Do("click UI SetAudioLevels.SetMusicLevel 0.5", "tap move_view_20", "tap 20_zoom14_2_PaperNot", "tap icon_options", "tap icon_options")
            .Mark().Roll(2, 1).Do("click UI Pause.OptionsSave");
        Assert.Contains("[Audio] play se4", s.Output);
        Assert.Equal(1, PlayerPrefs.GetInt("VolumeSave_Flag"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("volume_BGM"));
        Assert.Equal(1, PlayerPrefs.GetInt("Prog_Gimmic_Poster3_Flag"));
        Assert.Contains("interstitial shown", s.Output);
        Assert.Equal(1, Counters.AnOptions_SaveAdAdMob);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void SaveAsksForAReviewOnceThenAlwaysShowsTheAd()
    {
        using var s = new Session();
        // On a roll of 0 the first save asks for a review and leaves the game unpaused. After No,
        // the same roll shows the ad.
        s.ToPlay().Do("tap icon_options").Roll(2, 0).Do("click UI Pause.OptionsSave");
        Assert.True(Active("ReviewAsk"));
        Assert.Equal(1f, Time.timeScale);
        s.Do("click UI ReviewAsk.ReviewAskButtonNo", "tap icon_options").Mark().Roll(2, 0).Do("click UI Pause.OptionsSave");
        Assert.False(Active("ReviewAsk"));
        Assert.Contains("interstitial shown", s.Output);
    }

    [Fact]
    public void EverySavedValueComesBackOnLoadAndIsSavedAgainUnchanged()
    {
        string[] keys =
        {
            "Prog_Item_Poster_Flag[0]", "Prog_Item_Poster_Flag[1]", "Prog_Item_Poster_Flag[2]", "Prog_Item_Poster_Flag[3]",
            "Prog_Item_Poster_Flag[4]", "Prog_Item_Poster_Flag[5]", "Prog_Item_Poster_Flag[6]", "Prog_Item_Drumstick_Flag",
            "Prog_Item_Matches_Flag", "Prog_Item_PaperAirplane_Flag", "Prog_Item_PaperAirplaneOpen_Flag", "Prog_Item_MazePoster_Flag",
            "Prog_Gimmic_BuddhistaltarOpen_Flag", "Prog_Gimmic_Poster1_Flag", "Prog_Gimmic_Poster2_Flag", "Prog_Gimmic_Poster3_Flag",
            "Prog_Gimmic_Poster4_Flag", "Prog_Gimmic_Poster5_Flag", "Prog_Gimmic_Poster6_Flag", "Prog_Gimmic_Poster7_Flag",
            "Prog_Gimmic_DoorOpen1_Flag", "Prog_Gimmic_PosterInput2_Flag", "Prog_Gimmic_DoorOpen2_Flag"
        };
        string[] numbers = { "NumberBoxBtn", "SquareBoxBtn", "IconBoxBtn" };
        using var s = new Session();
        // Every progress key is 1, the digit boxes hold 2, 3, 4, 5, and the volumes are 0.25 and
        // 0.75 before Load Game reads them.
        foreach (string key in keys) PlayerPrefs.SetInt(key, 1);
        for (int i = 0; i < 4; i++)
            foreach (string box in numbers) PlayerPrefs.SetInt(box + "[" + i + "]", i + 2);
        PlayerPrefs.SetInt("Prog_Gimmic_PosterGetOrder_Flag", 7);
        PlayerPrefs.SetInt("VolumeSave_Flag", 1);
        PlayerPrefs.SetFloat("volume_BGM", 0.25f);
        PlayerPrefs.SetFloat("volume_SE", 0.75f);
        s.Do("wait 10.5", "click UI StartOptions.LoadGame", "wait 1");
        Assert.Equal(0.25f, SoundManager.Instance.volume.BGM);
        Assert.Equal(new[] { 2, 3, 4, 5 }, Game<int[]>("IconBoxBtn"));
        Assert.True(Game<bool>("Prog_Gimmic_DoorOpen2_Flag"));
        // Clearing PlayerPrefs after the load shows that the save writes back the loaded game's
        // values and not what was left behind. For example, volume_SE is 0 now and must come back
        // as 0.75.
        foreach (string key in keys) PlayerPrefs.SetInt(key, 0);
        for (int i = 0; i < 4; i++)
            foreach (string box in numbers) PlayerPrefs.SetInt(box + "[" + i + "]", 0);
        PlayerPrefs.SetFloat("volume_SE", 0f);

        s.Do("click UI Pause.OptionsSave");
        foreach (string key in keys) Assert.True(PlayerPrefs.GetInt(key) == 1, key);
        for (int i = 0; i < 4; i++)
            foreach (string box in numbers) Assert.Equal(i + 2, PlayerPrefs.GetInt(box + "[" + i + "]"));
        Assert.Equal(7, PlayerPrefs.GetInt("Prog_Gimmic_PosterGetOrder_Flag"));
        Assert.Equal(0.75f, PlayerPrefs.GetFloat("volume_SE"));
    }

    [Fact]
    public void MoreAppsPlaysAVideoAndTheAdvertisementOpensItsLink()
    {
        using var s = new Session();
        // After the ad wait, More Apps plays a video that finishes. The next one is skipped and
        // counts only as skipped, and Advertisement1 opens its store page.
        s.ToPlay().Do("tap icon_options", "click UI Pause.OptionsMoreApps");
        Assert.Equal(1, Counters.AnOptions_UnityAds_InitAd);
        Assert.Contains("[Analytics] Options AnOptions_UnityAds=1", s.Output);
        Assert.Equal(1, Counters.AnOptions_UnityAds_OnFinished);
        UnityEngine.Advertisements.Advertisement.NextResult = UnityEngine.Advertisements.ShowResult.Skipped;
        s.Do("click UI Pause.OptionsMoreApps");
        Assert.Equal(1, Counters.AnOptions_UnityAds_OnSkipped);
        Assert.Equal(0, Counters.AnOptions_UnityAds_OnFailed);

        s.Do("click UI Pause.OptionsAdvertisement1");
        Assert.Equal(1, Counters.AnOptions_Advertisement1);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=-", s.Output);
    }

    [Fact]
    public void MoreAppsBeforeTheWaitShowsAnInterstitialOnMobileOnly()
    {
        using var s = new Session(SystemLanguage.English, RuntimePlatform.WindowsPlayer);
        // Setting a 60-second ad wait after the Session is built means More Apps is pressed before
        // the wait ends. On Windows nothing shows, while on Android an interstitial shows and no
        // video is counted.
        Options.AdWaitTime_Base = 60f;
        s.ToPlay().Do("tap icon_options", "click UI Pause.OptionsMoreApps");
        Assert.DoesNotContain("interstitial shown", s.Output);
        Assert.DoesNotContain("video shown", s.Output);
        Assert.Equal(0, Counters.AnOptions_UnityAds_InitAd);

        using var mobile = new Session();
        Options.AdWaitTime_Base = 60f;
        mobile.ToPlay().Do("tap icon_options", "click UI Pause.OptionsMoreApps");
        Assert.Contains("interstitial shown", mobile.Output);
        Assert.Equal(1, Counters.AnOptions_UnityAds_InitAd);
        Assert.Equal(0, Counters.AnOptions_UnityAds);
    }

    [Fact]
    public void MovieAdButtonShowsAnInterstitial()
    {
        using var s = new Session();
        // The movie button in view 18 shows an interstitial and counts it.
        s.ToPlay().Do("tap 18_MovieAD");
        Assert.Contains("interstitial shown", s.Output);
        Assert.Equal(1, Counters.AnGameMain_MovieAD);
    }

    [Fact]
    public void IdleAdComesAfterNinetySecondsWithoutATap()
    {
        using var s = new Session();
        // The idle timer restarts on each tap. After the tap, 60 seconds are still within the
        // 90-second limit, and 91 seconds pass it.
        s.ToPlay().Do("wait 60", "tap RBtn_view_0", "wait 60");
        Assert.Equal(0, Counters.AnAdmob_NotInput);
        s.Do("wait 31");
        Assert.Equal(1, Counters.AnAdmob_NotInput);
        Assert.Contains("interstitial shown", s.Output);
    }

    [Fact]
    public void ResumeInPlayRollsOneInThreeForAnAd()
    {
        using var s = new Session();
        // Going to the background and returning are both counted. A roll of 0 out of 3 gives no ad
        // on resume, and a roll of 1 shows one.
        s.ToPlay().Do("background").Roll(3, 0).Do("resume");
        Assert.Equal(1, Counters.AnGameMain_BackGo);
        Assert.Equal(1, Counters.AnGameMain_BackRetrun);
        Assert.DoesNotContain("interstitial shown", s.Output);
        s.Roll(3, 1).Do("resume");
        Assert.Equal(1, Counters.AnGameMain_BackRetrunAd);
        Assert.Contains("interstitial shown", s.Output);
    }

    [Fact]
    public void ReturnToTitleLoadsItUnpausedAndTheSoundManagerServesIt()
    {
        using var s = new Session();
        // Returning to the title shows an ad, loads scene 0 at time scale 1, stops bgm1 and
        // reports progress. The title then plays its sounds on SoundManager, because
        // SoundTitleManager is absent.
        s.ToPlay().Do("wait 1.5", "tap icon_options", "click TitleBack ReturnTitle.TitleBack");
        Assert.Contains("interstitial shown", s.Output);
        Assert.Equal(1, Counters.AnTitle_BackAd);
        Assert.Equal(0, Player.LoadedLevel);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("[Audio] stop bgm1", s.Output);
        Assert.Contains("[Analytics] GameMain Prog_Gimmic_DoorOpen2_Flag=0", s.Output);
        Assert.Null(GameObject.Find("SoundTitleManager"));
        Assert.True(Options.inMainMenu);
        s.Do("wait 10.5", "click UI StartOptions.StartButtonClicked");
        Assert.Contains("[Audio] play se3 on SoundManager", s.Output);
    }

    [Fact]
    public void ReturnToTitleOnWindowsShowsNoAd()
    {
        using var s = new Session(SystemLanguage.English, RuntimePlatform.WindowsPlayer);
        // On Windows, returning to the title loads scene 0 without an ad.
        s.ToPlay().Do("tap icon_options", "click TitleBack ReturnTitle.TitleBack");
        Assert.DoesNotContain("interstitial shown", s.Output);
        Assert.Equal(0, Player.LoadedLevel);
    }

    [Fact]
    public void ProgressIsReportedWhenTheAppQuits()
    {
        using var s = new Session();
        // Quitting reports the progress flags, including poster 3 and its item slot.
        s.ToPlay().Do("tap move_view_20", "tap 20_zoom14_2_PaperNot").Mark().Do("quit");
        Assert.Contains("[Analytics] GameMain Prog_Gimmic_Poster3_Flag=1", s.Output);
        Assert.Contains("[Analytics] GameMain Prog_Item_Poster_Flag[2]=1", s.Output);
    }
}
