/*
 * The three scenes of the build, laid out in code in place of Unity's scene files: the objects
 * the scripts look up by name, with their components, tags, parents and inspector values. Art
 * and sounds are blank placeholders (empty sprites, named clips with a length). Every object that
 * can be tapped gets its own spot on a grid, so a tap hits one collider.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Each builder below is handed to Player.BuildList as a delegate and creates its scene's objects
/// by direct calls. The helpers share the static blank sprite and grid counter.
/// </summary>
public static class Scenes
{
    // Every object of the play scene that GameMain finds or taps, besides the views and the
    // objects laid out by hand below. A name that starts with a view's number ("13_zoom7_...")
    // lies in that view; the arrow box lies in view 7, where GameMain resets it.
    const string PlayObjects =
        "00_base0_2_ArrowBoxOpen 00_base0_2_BuddhistAltarOpen 00_base0_2_SquareBoxOpen 01_base1_2_ArrowBoxOpen " +
        "01_base1_2_BuddhistAltarOpen 01_base1_2_SquareBoxOpen 02_base2_2_ArrowBoxOpen 02_base2_2_MatchesNot " +
        "02_base2_2_NumberBoxOpen 02_base2_2_Poster2 02_base2_2_SquareBoxOpen 03_base3_2_MatchesNot 03_base3_2_Poster2 " +
        "03_base3_2_SquareBoxOpen 04_base4_2_ArmoireLittleOpen 04_base4_2_MatchesNot 05_base5_2_ArmoireLittleOpen " +
        "05_base5_2_BuddhistAltarOpen 05_base5_2_IconBoxOpen 06_zoom0_2_ArrowBoxOpen 09_zoom3_2_SquareBoxOpen " +
        "09_zoom3_3_DrawerOpen 09_zoom3_DrawerClose_Col 14_zoom8_2 14_zoom8_Bell_Big 14_zoom8_Bell_Medium " +
        "14_zoom8_Bell_Small 16_zoom10_2_IconBoxOpen 19_zoom13_2_PotOpen 19_zoom13_3_PaperNot 20_zoom14_2_PaperNot " +
        "21_zoom15_3 21_zoom15_2_Poster_Col 22_zoom16_2_Seal1Not 22_zoom16_2_Seal2Not 22_zoom16_2_Seal3Not " +
        "22_zoom16_2_Seal4Not 22_zoom16_4 23_zoom17_2_MatchesNot 23_zoom17_2_NumberBoxOpen 23_zoom17_2_PaperAirplaneNot " +
        "26_zoom20_2 26_zoom20_3_DrumstickNot 26_zoom20_4 27_zoom21_3 29_zoom23_2 29_zoom23_3 29_zoom23_4_MazePosterNot " +
        "Col_26_zoom20_2_Close Col_26_zoom20_4_Close Col_14_zoom8_Bell_Big Col_14_zoom8_Bell_Medium Col_14_zoom8_Bell_Small " +
        "14_ArrowB_Col 14_ArrowL_Col 14_ArrowR_Col 14_ArrowT_Col 18_MovieAD BottomScreen DescriptionEnd icon_options " +
        "ADFrame ClickEffect ReturnBtnEffect Description Description_en " +
        "PosterNot0 PosterNot1 PosterNot2 PosterNot3 PosterNot4 PosterNot5 PosterNot6";

    /// <summary>
    /// The single 1x1 sprite that every SpriteObj shares; Register creates it before adding any
    /// builder.
    /// </summary>
    static Sprite blank;
    /// <summary>
    /// The next free grid spot for Button. MainCamera sets it back to 0, so each scene's grid
    /// starts again at the bottom-left spot (-3.1, -4.7).
    /// </summary>
    static int cell;

    /// <summary>Fills the build list: 0 Title, 1 the play scene, 2 Ending.</summary>
    public static void Register()
    {
        blank = Blank("blank");
        // Clearing first keeps Title, GameMain and Ending at indexes 0, 1 and 2 when Register runs
        // again, as it does for each new Host.
        Player.BuildList.Clear();
        // The order of these Adds sets the build index of each scene.
        Player.BuildList.Add(new("Title", Title));
        Player.BuildList.Add(new("GameMain", Play));
        Player.BuildList.Add(new("Ending", Ending));
        // The factory runs on the new prefab object and adds the ad component with its unit id
        // set.
        Player.AddPrefab("Prefabs/AdMobManager", "AdMobManager",
            go => go.AddComponent<AdMobManager>().interstitialUnitId = "stand-in-interstitial");
    }

    static void Title()
    {
        // MainCamera comes first in every builder because it resets the grid counter that Button
        // reads.
        Camera cam = MainCamera();
        Obj("TitleManager").AddComponent<Title>().cam = cam;

        GameObject ui = Obj("UI");
        GameObject menu = Obj("MenuPanel", ui);
        Obj("MusicVolSlider", menu).AddComponent<Slider>();
        Obj("SfxVolSlider", menu).AddComponent<Slider>();
        GameObject pause = Obj("PausePanel", ui);
        Obj("MusicVolSliderOptions", pause).AddComponent<Slider>();
        Obj("SfxVolSliderOptions", pause).AddComponent<Slider>();
        Obj("TitleBack", pause).AddComponent<ReturnTitle>();
        // The pause panel and the tint start inactive, so the menu panel is the only panel shown
        // when the title loads.
        pause.SetActive(false);
        GameObject tint = Obj("OptionsTint", ui);
        tint.SetActive(false);
        GameObject fade = Obj("FadeImage", ui);
        GameObject review = Obj("ReviewAsk", ui);
        Obj("ReviewAskText", review).AddComponent<Text>().text = "このアプリを評価してください";
        Obj("ReviewAskButtonYesText", review).AddComponent<Text>().text = "評価する";
        Obj("ReviewAskButtonNoText", review).AddComponent<Text>().text = "いいえ";

        // These references are wired here in code, where inspector links would normally set them.
        ShowPanels panels = ui.AddComponent<ShowPanels>();
        panels.menuPanel = menu;
        panels.pausePanel = pause;
        panels.optionsTint = tint;
        StartOptions options = ui.AddComponent<StartOptions>();
        options.changeScenes = true;
        options.animColorFade = fade.AddComponent<Animator>();
        options.animMenuAlpha = menu.AddComponent<Animator>();
        // Each fade clip has only a name and a one-second length.
        options.fadeColorAnimationClip = new AnimationClip { name = "FadeToColor", length = 1f };
        options.fadeAlphaAnimationClip = new AnimationClip { name = "FadeMenuOut", length = 1f };
        ui.AddComponent<Pause>();
        ui.AddComponent<SetAudioLevels>().mainMixer = new AudioMixer("musicVol", "sfxVol");
        ui.AddComponent<ReviewAsk>();
        ui.AddComponent<DontDestroy>();
        ui.AddComponent<EventSystemChecker>();
        ui.AddComponent<QuitApplication>();

        GameObject events = Obj("EventSystem");
        events.AddComponent<EventSystem>();
        events.AddComponent<StandaloneInputModule>();

        GameObject sound = Obj("SoundTitleManager");
        // Tagged as well as named, so a lookup by tag finds it too.
        sound.tag = "SoundTitleManager";
        SoundTitleManager titleSound = sound.AddComponent<SoundTitleManager>();
        // Two 60 s music clips, five 1 s effect clips and one 2 s voice clip; only names, counts
        // and lengths are set.
        titleSound.BGM = Clips("title_bgm", 2, 60);
        titleSound.SE = Clips("title_se", 5, 1);
        titleSound.Voice = Clips("title_voice", 1, 2);

        Obj("AnalyticsManager").AddComponent<AnalyticsManager>();
        Obj("MovieAdManager").AddComponent<MovieAdManager>();
        Obj("ShareManager").AddComponent<ShareManager>();
        // Plain sprites with no collider, so they can be shown or hidden but not tapped.
        foreach (string name in new[] { "NowLoading", "PlayingCaution", "select_NewGame", "select_LoadGame", "select_Other", "select_Share" })
            SpriteObj(name, null);
    }

    static void Play()
    {
        Camera cam = MainCamera();
        Obj("GameMain").AddComponent<GameMain>().cam = cam;

        GameObject sound = Obj("SoundManager");
        sound.tag = "SoundManager";
        SoundManager manager = sound.AddComponent<SoundManager>();
        // SE gets 31 one-second clips, named se0 to se30.
        manager.BGM = Clips("bgm", 3, 60);
        manager.SE = Clips("se", 31, 1);
        manager.Voice = Clips("voice", 1, 2);

        // Views 0 to 30 are made first so later objects can be parented under them by index.
        GameObject[] views = Enumerable.Range(0, 31).Select(i => SpriteObj("view_" + i, null)).ToArray();
        GameObject opening = SpriteObj("Opening", null);
        Button("Opening_jp", opening);
        Button("Opening_us", opening);
        Obj("ItemWindow").AddComponent<CanvasRenderer>();

        // Each of the five item slots gets six sprites, item0 to item5, through its private
        // m_sprite field.
        for (int i = 0; i < 5; i++)
            Serialize(Button("itemget" + i, null).AddComponent<Item_Number>(), "m_sprite", Sprites("item", 6));
        for (int i = 0; i < 4; i++)
            Serialize(Button("25_Number_" + i, views[25]).AddComponent<Roll_Number>(), "m_sprite", Sprites("digit", 10));
        for (int i = 0; i < 7; i++)
        {
            // The 28 digits are SpriteObj with no collider, so they only show a number, unlike the
            // tappable 25 digits above.
            Serialize(SpriteObj("28_Number_" + i, views[28]).AddComponent<Roll_Number>(), "m_sprite", Sprites("digit", 10));
            Button("28_zoom22_2_Paste" + i, views[28]);
            SpriteObj("21_zoom15_2_Poster" + i, views[21]);
        }
        for (int i = 0; i < 4; i++)
        {
            Button("13_zoom7_squ" + i + "_Col", views[13]);
            Button("17_zoom11_Btn" + i + "_Col", views[17]);
            // Each 13 square gets six state sprites named square then state; for example, i = 2
            // and j = 5 gives 13_zoom7_squ25. Each 17 button gets five.
            for (int j = 0; j < 6; j++) SpriteObj("13_zoom7_squ" + i + j, views[13]);
            for (int j = 0; j < 5; j++) SpriteObj("17_zoom11_Btn" + i + j, views[17]);
        }
        for (int i = 0; i < 10; i++) Button("15_zoom9_Btn" + i, views[15]);

        // Trace: i = 0 makes only LBtn_view_0 and RBtn_view_0, i = 3 also makes move_view_3, and i
        // = 7 makes move_view_7 and Return_view_7. The move buttons sit at the root; the return
        // buttons go under their views.
        for (int i = 0; i <= 30; i++)
        {
            if (i <= 5)
            {
                Button("LBtn_view_" + i, views[i]);
                Button("RBtn_view_" + i, views[i]);
            }
            if (i == 0) continue;
            Button("move_view_" + i, null);
            if (i >= 6) Button("Return_view_" + i, views[i]);
        }
        foreach (string name in PlayObjects.Split(' '))
        {
            // Dropping Col_ lets Col_26_zoom20_2_Close go under view 26 like 26_zoom20_2. Names
            // without two digits followed by base or zoom, such as 18_MovieAD or ADFrame, stay at
            // the root.
            Match view = Regex.Match(name.Replace("Col_", ""), @"^(\d\d)_(base|zoom)");
            // The 14_Arrow names match no view by the pattern, so they are placed under view 7 by
            // name.
            Button(name, name.StartsWith("14_Arrow") ? views[7] : view.Success ? views[int.Parse(view.Groups[1].Value)] : null);
        }
    }

    static void Ending()
    {
        Camera cam = MainCamera();
        Obj("Ending").AddComponent<Ending>().cam = cam;
        Obj("TouchManager").AddComponent<TouchManager>();
        Obj("ShareManager").AddComponent<ShareManager>();
        foreach (string name in new[] { "ending_jp", "ending_us", "ending2_jp", "ending2_us" })
            SpriteObj(name, null);
        foreach (string name in new[] { "ApplyCheck", "OtherApp", "Share" })
            Button(name, null);
        // ToTitle is a tappable button and also carries ReturnTitle.
        Button("ToTitle", null).AddComponent<ReturnTitle>();
    }

    static Camera MainCamera()
    {
        cell = 0;
        GameObject go = Obj("Main Camera");
        go.tag = "MainCamera";
        // z = -10 puts the camera in front of the z = 0 plane where every button sits.
        go.transform.position = new Vector3(0f, 0f, -10f);
        Camera cam = go.AddComponent<Camera>();
        // With orthographic size 4.8 the view spans y from -4.8 to 4.8. That holds all 48 grid
        // rows, from -4.7 up to -4.7 + 0.2 × 47 = 4.7.
        cam.orthographicSize = 4.8f;
        return cam;
    }

    static GameObject Obj(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the scene root.
        go.transform.parent = parent?.transform;
        return go;
    }

    static GameObject SpriteObj(string name, GameObject parent)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<SpriteRenderer>().sprite = blank;
        return go;
    }

    /// <summary>A sprite with a small box collider on the next free spot of a 32 x 48 grid that
    /// keeps x = 0 free for the enlarged item.</summary>
    static GameObject Button(string name, GameObject parent)
    {
        GameObject go = SpriteObj(name, parent);
        // Column is cell % 32 and row is cell / 32; for example, cell 33 is column 1, row 1, at
        // (-2.9, -4.5). Columns step by 0.2 from -3.1 to 3.1, so x is never 0: column 15 is -0.1
        // and column 16 is 0.1. The value is a world position set after parenting, so the parent
        // does not shift it.
        go.transform.position = new Vector3(-3.1f + 0.2f * (cell % 32), -4.7f + 0.2f * (cell / 32), 0f);
        // A 0.1 box on a 0.2 spacing leaves a gap between neighbours, so a press point lands in at
        // most one collider.
        go.AddComponent<BoxCollider2D>().size = new Vector2(0.1f, 0.1f);
        cell++;
        return go;
    }

    static AudioClip[] Clips(string name, int count, int seconds)
    {
        // Samples are seconds × 44100 at 44100 Hz mono, so each clip lasts exactly that many
        // seconds; 60 gives 2,646,000 samples.
        return Enumerable.Range(0, count).Select(i => AudioClip.Create(name + i, seconds * 44100, 1, 44100, false)).ToArray();
    }

    static Sprite[] Sprites(string name, int count)
    {
        // Each sprite is its own blank named with its index, for example digit0 to digit9.
        return Enumerable.Range(0, count).Select(i => Blank(name + i)).ToArray();
    }

    static Sprite Blank(string name)
    {
        // A 1x1 RGB24 texture without mipmaps, the full rect, and the pivot at the centre.
        Sprite sprite = Sprite.Create(new Texture2D(1, 1, TextureFormat.RGB24, false), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        sprite.name = name;
        return sprite;
    }

    /// <summary>Sets a private [SerializeField] field, as Unity's serializer does.</summary>
    static void Serialize(object component, string field, object value)
    {
        // Finds only an instance field declared on the component's own runtime type. If the name
        // is wrong, GetField returns null and the call throws.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
