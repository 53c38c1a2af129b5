/*
 * Prepares the scene when the component starts. It copies the ad wait time from the StartOptions
 * component on the UI object, then looks up each puzzle and view object by exact name and stores
 * it in a field. Most of these are hidden at once, either by disabling the Renderer or by
 * deactivating the whole object. The lookups must come before any deactivation, because
 * GameObject.Find skips inactive objects; the stored references are how the tap handler shows
 * these objects again later. It then resets the item bar and the views, may restore a saved game,
 * and sets up the description window and opening image for the system language.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public partial class GameMain : MonoBehaviour {
    void Start () {
        // AdWaitTime starts from the AdWaitTime_Base value set on the StartOptions component of
        // the object named UI. A missing UI object makes this first line throw, and nothing below
        // runs.
        AdWaitTime = GameObject.Find ("UI").GetComponent<StartOptions> ().AdWaitTime_Base;
        // ClickEffect and ReturnBtnEffect are looked up here but left in their scene state.
        ClickEffect = GameObject.Find ("ClickEffect");
        ReturnBtnEffect = GameObject.Find ("ReturnBtnEffect");
        // The ad frame is deactivated without keeping a reference. A later GameObject.Find for
        // ADFrame will not return it while it stays inactive.
        GameObject.Find ("ADFrame").SetActive (false);
        // Pattern for the open-state and marker sprites: find the object while it is still active,
        // then disable only its Renderer. The object stays active, so any collider on it can still
        // be tapped, and setting enabled back to true shows it again.
        Obj_00_base0_2_ArrowBoxOpen = GameObject.Find ("00_base0_2_ArrowBoxOpen");
        // Hiding the renderer keeps the sprite ready for the matching gimmick in the tap handler,
        // which turns the renderer on instead of creating or activating anything.
        Obj_00_base0_2_ArrowBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_00_base0_2_BuddhistAltarOpen = GameObject.Find ("00_base0_2_BuddhistAltarOpen");
        Obj_00_base0_2_BuddhistAltarOpen.GetComponent<Renderer> ().enabled = false;
        Obj_00_base0_2_SquareBoxOpen = GameObject.Find ("00_base0_2_SquareBoxOpen");
        Obj_00_base0_2_SquareBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_01_base1_2_ArrowBoxOpen = GameObject.Find ("01_base1_2_ArrowBoxOpen");
        Obj_01_base1_2_ArrowBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_01_base1_2_BuddhistAltarOpen = GameObject.Find ("01_base1_2_BuddhistAltarOpen");
        Obj_01_base1_2_BuddhistAltarOpen.GetComponent<Renderer> ().enabled = false;
        Obj_01_base1_2_SquareBoxOpen = GameObject.Find ("01_base1_2_SquareBoxOpen");
        Obj_01_base1_2_SquareBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_02_base2_2_ArrowBoxOpen = GameObject.Find ("02_base2_2_ArrowBoxOpen");
        Obj_02_base2_2_ArrowBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_02_base2_2_MatchesNot = GameObject.Find ("02_base2_2_MatchesNot");
        Obj_02_base2_2_MatchesNot.GetComponent<Renderer> ().enabled = false;
        Obj_02_base2_2_NumberBoxOpen = GameObject.Find ("02_base2_2_NumberBoxOpen");
        Obj_02_base2_2_NumberBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_02_base2_2_Poster2 = GameObject.Find ("02_base2_2_Poster2");
        Obj_02_base2_2_Poster2.GetComponent<Renderer> ().enabled = false;
        Obj_02_base2_2_SquareBoxOpen = GameObject.Find ("02_base2_2_SquareBoxOpen");
        Obj_02_base2_2_SquareBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_03_base3_2_MatchesNot = GameObject.Find ("03_base3_2_MatchesNot");
        Obj_03_base3_2_MatchesNot.GetComponent<Renderer> ().enabled = false;
        Obj_03_base3_2_Poster2 = GameObject.Find ("03_base3_2_Poster2");
        Obj_03_base3_2_Poster2.GetComponent<Renderer> ().enabled = false;
        Obj_03_base3_2_SquareBoxOpen = GameObject.Find ("03_base3_2_SquareBoxOpen");
        Obj_03_base3_2_SquareBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_04_base4_2_ArmoireLittleOpen = GameObject.Find ("04_base4_2_ArmoireLittleOpen");
        Obj_04_base4_2_ArmoireLittleOpen.GetComponent<Renderer> ().enabled = false;
        Obj_04_base4_2_MatchesNot = GameObject.Find ("04_base4_2_MatchesNot");
        Obj_04_base4_2_MatchesNot.GetComponent<Renderer> ().enabled = false;
        Obj_05_base5_2_ArmoireLittleOpen = GameObject.Find ("05_base5_2_ArmoireLittleOpen");
        Obj_05_base5_2_ArmoireLittleOpen.GetComponent<Renderer> ().enabled = false;
        Obj_05_base5_2_BuddhistAltarOpen = GameObject.Find ("05_base5_2_BuddhistAltarOpen");
        Obj_05_base5_2_BuddhistAltarOpen.GetComponent<Renderer> ().enabled = false;
        Obj_05_base5_2_IconBoxOpen = GameObject.Find ("05_base5_2_IconBoxOpen");
        Obj_05_base5_2_IconBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_06_zoom0_2_ArrowBoxOpen = GameObject.Find ("06_zoom0_2_ArrowBoxOpen");
        Obj_06_zoom0_2_ArrowBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_09_zoom3_2_SquareBoxOpen = GameObject.Find ("09_zoom3_2_SquareBoxOpen");
        Obj_09_zoom3_2_SquareBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_09_zoom3_3_DrawerOpen = GameObject.Find ("09_zoom3_3_DrawerOpen");
        // The open drawer is deactivated as a whole, not just hidden, so its collider cannot be
        // tapped. Tapping the drawer-close collider in the dining zoom activates it again.
        Obj_09_zoom3_3_DrawerOpen.SetActive (false);
        Obj_14_zoom8_2 = GameObject.Find ("14_zoom8_2");
        Obj_14_zoom8_2.GetComponent<Renderer> ().enabled = false;
        Obj_16_zoom10_2_IconBoxOpen = GameObject.Find ("16_zoom10_2_IconBoxOpen");
        Obj_16_zoom10_2_IconBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_19_zoom13_2_PotOpen = GameObject.Find ("19_zoom13_2_PotOpen");
        Obj_19_zoom13_2_PotOpen.GetComponent<Renderer> ().enabled = false;
        Obj_19_zoom13_3_PaperNot = GameObject.Find ("19_zoom13_3_PaperNot");
        Obj_19_zoom13_3_PaperNot.GetComponent<Renderer> ().enabled = false;
        // The pot's paper is both hidden and deactivated. Opening the pot reactivates it and then
        // sets its renderer from whether that poster was already taken.
        Obj_19_zoom13_3_PaperNot.SetActive (false);
        Obj_20_zoom14_2_PaperNot = GameObject.Find ("20_zoom14_2_PaperNot");
        Obj_20_zoom14_2_PaperNot.GetComponent<Renderer> ().enabled = false;
        Obj_21_zoom15_3 = GameObject.Find ("21_zoom15_3");
        Obj_21_zoom15_3.GetComponent<Renderer> ().enabled = false;
        Obj_22_zoom16_2_Seal1Not = GameObject.Find ("22_zoom16_2_Seal1Not");
        Obj_22_zoom16_2_Seal1Not.GetComponent<Renderer> ().enabled = false;
        Obj_22_zoom16_2_Seal2Not = GameObject.Find ("22_zoom16_2_Seal2Not");
        Obj_22_zoom16_2_Seal2Not.GetComponent<Renderer> ().enabled = false;
        Obj_22_zoom16_2_Seal3Not = GameObject.Find ("22_zoom16_2_Seal3Not");
        Obj_22_zoom16_2_Seal3Not.GetComponent<Renderer> ().enabled = false;
        Obj_22_zoom16_2_Seal4Not = GameObject.Find ("22_zoom16_2_Seal4Not");
        Obj_22_zoom16_2_Seal4Not.GetComponent<Renderer> ().enabled = false;
        Obj_22_zoom16_4 = GameObject.Find ("22_zoom16_4");
        Obj_22_zoom16_4.GetComponent<Renderer> ().enabled = false;
        Obj_23_zoom17_2_MatchesNot = GameObject.Find ("23_zoom17_2_MatchesNot");
        Obj_23_zoom17_2_MatchesNot.GetComponent<Renderer> ().enabled = false;
        Obj_23_zoom17_2_NumberBoxOpen = GameObject.Find ("23_zoom17_2_NumberBoxOpen");
        Obj_23_zoom17_2_NumberBoxOpen.GetComponent<Renderer> ().enabled = false;
        Obj_23_zoom17_2_PaperAirplaneNot = GameObject.Find ("23_zoom17_2_PaperAirplaneNot");
        Obj_23_zoom17_2_PaperAirplaneNot.GetComponent<Renderer> ().enabled = false;
        Obj_26_zoom20_2 = GameObject.Find ("26_zoom20_2");
        Obj_26_zoom20_2.GetComponent<Renderer> ().enabled = false;
        Obj_26_zoom20_3_DrumstickNot = GameObject.Find ("26_zoom20_3_DrumstickNot");
        Obj_26_zoom20_3_DrumstickNot.GetComponent<Renderer> ().enabled = false;
        // Same two-step hiding for the drumstick. Opening the left sliding door reactivates it,
        // with the renderer set from whether it was already taken.
        Obj_26_zoom20_3_DrumstickNot.SetActive (false);
        Obj_26_zoom20_4 = GameObject.Find ("26_zoom20_4");
        Obj_26_zoom20_4.GetComponent<Renderer> ().enabled = false;
        Obj_27_zoom21_3 = GameObject.Find ("27_zoom21_3");
        Obj_27_zoom21_3.GetComponent<Renderer> ().enabled = false;
        Obj_28_zoom22_2_Paste0 = GameObject.Find ("28_zoom22_2_Paste0");
        Obj_28_zoom22_2_Paste0.GetComponent<Renderer> ().enabled = false;
        Obj_28_zoom22_2_Paste1 = GameObject.Find ("28_zoom22_2_Paste1");
        Obj_28_zoom22_2_Paste1.GetComponent<Renderer> ().enabled = false;
        Obj_28_zoom22_2_Paste2 = GameObject.Find ("28_zoom22_2_Paste2");
        Obj_28_zoom22_2_Paste2.GetComponent<Renderer> ().enabled = false;
        Obj_28_zoom22_2_Paste3 = GameObject.Find ("28_zoom22_2_Paste3");
        Obj_28_zoom22_2_Paste3.GetComponent<Renderer> ().enabled = false;
        Obj_28_zoom22_2_Paste4 = GameObject.Find ("28_zoom22_2_Paste4");
        Obj_28_zoom22_2_Paste4.GetComponent<Renderer> ().enabled = false;
        Obj_28_zoom22_2_Paste5 = GameObject.Find ("28_zoom22_2_Paste5");
        Obj_28_zoom22_2_Paste5.GetComponent<Renderer> ().enabled = false;
        Obj_28_zoom22_2_Paste6 = GameObject.Find ("28_zoom22_2_Paste6");
        Obj_28_zoom22_2_Paste6.GetComponent<Renderer> ().enabled = false;
        Obj_29_zoom23_2 = GameObject.Find ("29_zoom23_2");
        Obj_29_zoom23_2.GetComponent<Renderer> ().enabled = false;
        Obj_29_zoom23_3 = GameObject.Find ("29_zoom23_3");
        // The back sliding door's open-state object starts inactive, so its close tap target is
        // off until the door is opened.
        Obj_29_zoom23_3.SetActive (false);
        Obj_29_zoom23_4_MazePosterNot = GameObject.Find ("29_zoom23_4_MazePosterNot");
        Obj_29_zoom23_4_MazePosterNot.GetComponent<Renderer> ().enabled = false;
        // The maze poster is hidden and deactivated. It returns when the back sliding door opens.
        Obj_29_zoom23_4_MazePosterNot.SetActive (false);
        // The seven poster markers are stored but stay visible here. Picking up a poster hides its
        // marker, and the second poster input shows it again.
        Obj_PosterNot0 = GameObject.Find ("PosterNot0");
        Obj_PosterNot1 = GameObject.Find ("PosterNot1");
        Obj_PosterNot2 = GameObject.Find ("PosterNot2");
        Obj_PosterNot3 = GameObject.Find ("PosterNot3");
        Obj_PosterNot4 = GameObject.Find ("PosterNot4");
        Obj_PosterNot5 = GameObject.Find ("PosterNot5");
        Obj_PosterNot6 = GameObject.Find ("PosterNot6");
        // The four attic dials are stored for the Roll_Number updates made on each dial tap. They
        // are not hidden.
        Obj_25_Number_0 = GameObject.Find ("25_Number_0");
        Obj_25_Number_1 = GameObject.Find ("25_Number_1");
        Obj_25_Number_2 = GameObject.Find ("25_Number_2");
        Obj_25_Number_3 = GameObject.Find ("25_Number_3");
        // Shelf grid in the cupboard zoom: four columns of six cells, named squ followed by the
        // column digit and the cell digit.
        Obj_13_zoom7_squ00 = GameObject.Find ("13_zoom7_squ00");
        Obj_13_zoom7_squ01 = GameObject.Find ("13_zoom7_squ01");
        Obj_13_zoom7_squ02 = GameObject.Find ("13_zoom7_squ02");
        Obj_13_zoom7_squ03 = GameObject.Find ("13_zoom7_squ03");
        Obj_13_zoom7_squ04 = GameObject.Find ("13_zoom7_squ04");
        Obj_13_zoom7_squ05 = GameObject.Find ("13_zoom7_squ05");
        Obj_13_zoom7_squ10 = GameObject.Find ("13_zoom7_squ10");
        Obj_13_zoom7_squ11 = GameObject.Find ("13_zoom7_squ11");
        Obj_13_zoom7_squ12 = GameObject.Find ("13_zoom7_squ12");
        Obj_13_zoom7_squ13 = GameObject.Find ("13_zoom7_squ13");
        Obj_13_zoom7_squ14 = GameObject.Find ("13_zoom7_squ14");
        Obj_13_zoom7_squ15 = GameObject.Find ("13_zoom7_squ15");
        Obj_13_zoom7_squ20 = GameObject.Find ("13_zoom7_squ20");
        Obj_13_zoom7_squ21 = GameObject.Find ("13_zoom7_squ21");
        Obj_13_zoom7_squ22 = GameObject.Find ("13_zoom7_squ22");
        Obj_13_zoom7_squ23 = GameObject.Find ("13_zoom7_squ23");
        Obj_13_zoom7_squ24 = GameObject.Find ("13_zoom7_squ24");
        Obj_13_zoom7_squ25 = GameObject.Find ("13_zoom7_squ25");
        Obj_13_zoom7_squ30 = GameObject.Find ("13_zoom7_squ30");
        Obj_13_zoom7_squ31 = GameObject.Find ("13_zoom7_squ31");
        Obj_13_zoom7_squ32 = GameObject.Find ("13_zoom7_squ32");
        Obj_13_zoom7_squ33 = GameObject.Find ("13_zoom7_squ33");
        Obj_13_zoom7_squ34 = GameObject.Find ("13_zoom7_squ34");
        Obj_13_zoom7_squ35 = GameObject.Find ("13_zoom7_squ35");
        // Each cell starts hidden. The tap handler lights cells in order as a column's counter
        // rises, and hides all six when the column wraps.
        Obj_13_zoom7_squ00.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ01.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ02.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ03.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ04.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ05.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ10.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ11.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ12.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ13.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ14.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ15.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ20.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ21.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ22.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ23.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ24.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ25.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ30.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ31.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ32.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ33.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ34.GetComponent<Renderer> ().enabled = false;
        Obj_13_zoom7_squ35.GetComponent<Renderer> ().enabled = false;
        // The ten incense buttons start hidden. Lighting a stick turns its renderer on, and
        // putting it out turns it off again.
        Obj_15_zoom9_Btn0 = GameObject.Find ("15_zoom9_Btn0");
        Obj_15_zoom9_Btn1 = GameObject.Find ("15_zoom9_Btn1");
        Obj_15_zoom9_Btn2 = GameObject.Find ("15_zoom9_Btn2");
        Obj_15_zoom9_Btn3 = GameObject.Find ("15_zoom9_Btn3");
        Obj_15_zoom9_Btn4 = GameObject.Find ("15_zoom9_Btn4");
        Obj_15_zoom9_Btn5 = GameObject.Find ("15_zoom9_Btn5");
        Obj_15_zoom9_Btn6 = GameObject.Find ("15_zoom9_Btn6");
        Obj_15_zoom9_Btn7 = GameObject.Find ("15_zoom9_Btn7");
        Obj_15_zoom9_Btn8 = GameObject.Find ("15_zoom9_Btn8");
        Obj_15_zoom9_Btn9 = GameObject.Find ("15_zoom9_Btn9");
        Obj_15_zoom9_Btn0.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn1.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn2.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn3.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn4.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn5.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn6.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn7.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn8.GetComponent<Renderer> ().enabled = false;
        Obj_15_zoom9_Btn9.GetComponent<Renderer> ().enabled = false;
        // Balcony box: four columns of five icons, named Btn followed by the column digit and the
        // icon digit. All of them start hidden.
        Obj_17_zoom11_Btn00 = GameObject.Find ("17_zoom11_Btn00");
        Obj_17_zoom11_Btn01 = GameObject.Find ("17_zoom11_Btn01");
        Obj_17_zoom11_Btn02 = GameObject.Find ("17_zoom11_Btn02");
        Obj_17_zoom11_Btn03 = GameObject.Find ("17_zoom11_Btn03");
        Obj_17_zoom11_Btn04 = GameObject.Find ("17_zoom11_Btn04");
        Obj_17_zoom11_Btn10 = GameObject.Find ("17_zoom11_Btn10");
        Obj_17_zoom11_Btn11 = GameObject.Find ("17_zoom11_Btn11");
        Obj_17_zoom11_Btn12 = GameObject.Find ("17_zoom11_Btn12");
        Obj_17_zoom11_Btn13 = GameObject.Find ("17_zoom11_Btn13");
        Obj_17_zoom11_Btn14 = GameObject.Find ("17_zoom11_Btn14");
        Obj_17_zoom11_Btn20 = GameObject.Find ("17_zoom11_Btn20");
        Obj_17_zoom11_Btn21 = GameObject.Find ("17_zoom11_Btn21");
        Obj_17_zoom11_Btn22 = GameObject.Find ("17_zoom11_Btn22");
        Obj_17_zoom11_Btn23 = GameObject.Find ("17_zoom11_Btn23");
        Obj_17_zoom11_Btn24 = GameObject.Find ("17_zoom11_Btn24");
        Obj_17_zoom11_Btn30 = GameObject.Find ("17_zoom11_Btn30");
        Obj_17_zoom11_Btn31 = GameObject.Find ("17_zoom11_Btn31");
        Obj_17_zoom11_Btn32 = GameObject.Find ("17_zoom11_Btn32");
        Obj_17_zoom11_Btn33 = GameObject.Find ("17_zoom11_Btn33");
        Obj_17_zoom11_Btn34 = GameObject.Find ("17_zoom11_Btn34");
        Obj_17_zoom11_Btn00.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn01.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn02.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn03.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn04.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn10.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn11.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn12.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn13.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn14.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn20.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn21.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn22.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn23.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn24.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn30.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn31.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn32.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn33.GetComponent<Renderer> ().enabled = false;
        Obj_17_zoom11_Btn34.GetComponent<Renderer> ().enabled = false;
        // The reward-room number objects are stored but left unchanged here.
        Obj_28_Number_0 = GameObject.Find ("28_Number_0");
        Obj_28_Number_1 = GameObject.Find ("28_Number_1");
        Obj_28_Number_2 = GameObject.Find ("28_Number_2");
        Obj_28_Number_3 = GameObject.Find ("28_Number_3");
        Obj_28_Number_4 = GameObject.Find ("28_Number_4");
        Obj_28_Number_5 = GameObject.Find ("28_Number_5");
        Obj_28_Number_6 = GameObject.Find ("28_Number_6");
        // Overlay posters for the second poster input start hidden. Tapping the poster collider
        // reveals those the player owns, and leaving that view before completion hides all seven
        // again.
        Obj_21_zoom15_2_Poster0 = GameObject.Find ("21_zoom15_2_Poster0");
        Obj_21_zoom15_2_Poster1 = GameObject.Find ("21_zoom15_2_Poster1");
        Obj_21_zoom15_2_Poster2 = GameObject.Find ("21_zoom15_2_Poster2");
        Obj_21_zoom15_2_Poster3 = GameObject.Find ("21_zoom15_2_Poster3");
        Obj_21_zoom15_2_Poster4 = GameObject.Find ("21_zoom15_2_Poster4");
        Obj_21_zoom15_2_Poster5 = GameObject.Find ("21_zoom15_2_Poster5");
        Obj_21_zoom15_2_Poster6 = GameObject.Find ("21_zoom15_2_Poster6");
        Obj_21_zoom15_2_Poster0.GetComponent<Renderer> ().enabled = false;
        Obj_21_zoom15_2_Poster1.GetComponent<Renderer> ().enabled = false;
        Obj_21_zoom15_2_Poster2.GetComponent<Renderer> ().enabled = false;
        Obj_21_zoom15_2_Poster3.GetComponent<Renderer> ().enabled = false;
        Obj_21_zoom15_2_Poster4.GetComponent<Renderer> ().enabled = false;
        Obj_21_zoom15_2_Poster5.GetComponent<Renderer> ().enabled = false;
        Obj_21_zoom15_2_Poster6.GetComponent<Renderer> ().enabled = false;
        // Move colliders 15 and 12 start inactive. move_view_12 is switched on only by opening the
        // dining drawer, which switches move_view_13 off at the same time.
        Col_move_view_15 = GameObject.Find ("move_view_15");
        Col_move_view_15.SetActive (false);
        Col_move_view_12 = GameObject.Find ("move_view_12");
        Col_move_view_12.SetActive (false);
        // move_view_13 is stored but left active, which matches a closed drawer.
        Col_move_view_13 = GameObject.Find ("move_view_13");
        Col_09_zoom3_DrawerClose = GameObject.Find ("09_zoom3_DrawerClose_Col");
        // The drawer-close collider is set active so that the first tap on the drawer opens it.
        Col_09_zoom3_DrawerClose.SetActive (true);
        // Close colliders for both sliding doors start inactive. Each one becomes active when its
        // door opens.
        Col_26_zoom20_2_Close = GameObject.Find ("Col_26_zoom20_2_Close");
        Col_26_zoom20_2_Close.SetActive (false);
        Col_26_zoom20_4_Close = GameObject.Find ("Col_26_zoom20_4_Close");
        Col_26_zoom20_4_Close.SetActive (false);
        // The bell colliders are looked up but left unchanged.
        Col_14_zoom8_Bell_Small = GameObject.Find ("14_zoom8_Bell_Small");
        Col_14_zoom8_Bell_Medium = GameObject.Find ("14_zoom8_Bell_Medium");
        Col_14_zoom8_Bell_Big = GameObject.Find ("14_zoom8_Bell_Big");

        // The language name comes from the SystemLanguage enum, for example Japanese or English.
        // It feeds both the analytics event and the window choice below.
        string systemLanguage = Application.systemLanguage.ToString ();
        Debug.Log ("言語:" + systemLanguage);
        UIObj = GameObject.Find ("UI");
        // Sets OnDisStopFlag and both ending flags on the shared StartOptions component to false
        // at start.
        UIObj.GetComponent<StartOptions> ().OnDisStopFlag = false;
        UIObj.GetComponent<StartOptions> ().EndingFlag1 = false;
        UIObj.GetComponent<StartOptions> ().EndingFlag2 = false;

        // First pass over the item bar: each object named itemget0 up to itemget plus ITEM_MAX
        // minus one gets SetItem(1) on its Item_Number. A missing slot throws a
        // NullReferenceException here.
        for (int i = 0; i < ITEM_MAX; i++) {
            GameObject.Find ("itemget" + i.ToString ()).GetComponent<Item_Number> ().SetItem (1);
        } //for i
    
        // Second pass: clear each slot's get flag, store the slot object in ItemGets, and hide its
        // renderer. The slots stay active, so the name lookups in the tap handler can still find
        // them.
        for (int i = 0; i < ITEM_MAX; i++) {
            ItemGet_Flag [i] = 0;
            ItemGets [i] = GameObject.Find ("itemget" + i.ToString ());
            ItemGets [i].GetComponent<Renderer> ().enabled = false;
            Debug.Log ("itemget" + i.ToString ());
        } //for i
    
        // The bound is inclusive, so view_0 through view_VIEW_MAX are stored and deactivated, and
        // Views must hold at least VIEW_MAX + 1 entries. For example, a VIEW_MAX of 30 means 31
        // objects. Views[0] is activated again when the opening is dismissed.
        for (int i = 0; i <= VIEW_MAX; i++) {
            Views [i] = GameObject.Find ("view_" + i.ToString ());
            Views [i].SetActive (false);
            Debug.Log ("view_" + i.ToString ());
        } //for i

        // LoadGameFlag can only raise DateLoad_Flag. If DateLoad_Flag is already true from its
        // field value, loading also happens.
        if (UIObj.GetComponent<StartOptions> ().LoadGameFlag) {
            DateLoad_Flag = true;
        }

        // DateLoad runs after the item and view resets, so those resets do not undo whatever it
        // restores.
        if (DateLoad_Flag) {
            DateLoad ();
        }

        //-----| 言語ごとの設定 |-----//
        OPObj = GameObject.Find ("Opening"); //オープニング画像
        // Sends one custom analytics event named Language. Its single parameter uses the language
        // name as the key and 1 as the value.
        Analytics.CustomEvent ("Language", new Dictionary<string, object> { 
            { systemLanguage, 1 } 
        });

        // Only the exact name Japanese picks the Japanese description window. Every other language
        // gets Description_en. The opening image for the other language is deactivated, leaving
        // one of Opening_jp or Opening_us to tap.
        if (systemLanguage == "Japanese") {
            DescriptionObj = GameObject.Find ("Description"); //会話用窓
            GameObject.Find ("Opening_us").SetActive (false);
        } else {
            DescriptionObj = GameObject.Find ("Description_en"); //会話用窓
            GameObject.Find ("Opening_jp").SetActive (false);
        } //else
        //-----| 言語ごとの設定 |-----//

        ItemSelect_Flag = -1; //アイテム選択初期化
        // The item window is hidden by setting its CanvasRenderer alpha to 0 rather than by
        // deactivation, so the object stays active and can still be found by name.
        GameObject.Find ("ItemWindow").GetComponent< CanvasRenderer >().SetAlpha(0);
    } //Start()
}
