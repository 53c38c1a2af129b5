/*
 * Runs the play scene's puzzle gimmicks as part of GameMain: placing posters on the desk spots,
 * the coroutines that finish a puzzle, resetting half-done puzzles when a view is left, and
 * switching views and the selected item. The poster and door coroutines hold InputWait_Flag while
 * they run. They call Change_ViewSpotInit while ViewSpot is still the current view, and only then
 * ReturnView. Posters are tracked by Prog_Item_Poster_Flag for each poster obtained,
 * PosterInput1Btn for what each of the seven spots holds, and two counters for posters obtained
 * and posters placed. Dis_ItemGet and Dis_ItemSelect share ItemSelect_Flag, ItemSelectBig_Flag and
 * ItemGet_Flag with the item window code.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GameMain : MonoBehaviour
{
    void OnTouchEnd(object sender, CustomInputEventArgs e)
    {
    }

    //机にポスター貼る場所選択
    void PosterInput1(int  PlaceFlag)
    {
      
        // A spot holds -1 when empty, otherwise the number written on it (1 to 7, or 0 when no
        // poster was free). Pressing a filled spot takes its poster back.
        if (PosterInput1Btn[PlaceFlag] != -1) 
        {
            // Poster n is marked as placed by the renderer of PosterNot(n - 1), and hiding that
            // renderer puts the poster back in hand. A spot holding 0 matches no case here.
            switch (PosterInput1Btn[PlaceFlag])
            {
                case 1:
                    PosterInput1Btn[PlaceFlag] = -1;
                    Obj_PosterNot0.GetComponent<Renderer>().enabled = false;
   
                    break;
                case 2:
                    PosterInput1Btn[PlaceFlag] = -1;
                    Obj_PosterNot1.GetComponent<Renderer>().enabled = false;
                    break;
                case 3:
                    PosterInput1Btn[PlaceFlag] = -1;
                    Obj_PosterNot2.GetComponent<Renderer>().enabled = false;
                    break;
                case 4:
                    PosterInput1Btn[PlaceFlag] = -1;
                    Obj_PosterNot3.GetComponent<Renderer>().enabled = false;
                    break;
                case 5:
                    PosterInput1Btn[PlaceFlag] = -1;
                    Obj_PosterNot4.GetComponent<Renderer>().enabled = false;
                    break;
                case 6:
                    PosterInput1Btn[PlaceFlag] = -1;
                    Obj_PosterNot5.GetComponent<Renderer>().enabled = false;
                    break;
                case 7:
                    PosterInput1Btn[PlaceFlag] = -1;
                    Obj_PosterNot6.GetComponent<Renderer>().enabled = false;
                    break;
            }

            // Hides the spot's picture and sets its digit back to 0.
            switch (PlaceFlag)
            {
                case 0:
                    Obj_28_zoom22_2_Paste0.GetComponent<Renderer>().enabled = false;
                    Obj_28_Number_0.GetComponent<Roll_Number>().SetNumber(0);
                    break;
                case 1:
                    Obj_28_zoom22_2_Paste1.GetComponent<Renderer>().enabled = false;
                    Obj_28_Number_1.GetComponent<Roll_Number>().SetNumber(0);
                    break;
                case 2:
                    Obj_28_zoom22_2_Paste2.GetComponent<Renderer>().enabled = false;
                    Obj_28_Number_2.GetComponent<Roll_Number>().SetNumber(0);
                    break;
                case 3:
                    Obj_28_zoom22_2_Paste3.GetComponent<Renderer>().enabled = false;
                    Obj_28_Number_3.GetComponent<Roll_Number>().SetNumber(0);
                    break;
                case 4:
                    Obj_28_zoom22_2_Paste4.GetComponent<Renderer>().enabled = false;
                    Obj_28_Number_4.GetComponent<Roll_Number>().SetNumber(0);
                    break;
                case 5:
                    Obj_28_zoom22_2_Paste5.GetComponent<Renderer>().enabled = false;
                    Obj_28_Number_5.GetComponent<Roll_Number>().SetNumber(0);
                    break;
                case 6:
                    Obj_28_zoom22_2_Paste6.GetComponent<Renderer>().enabled = false;
                    Obj_28_Number_6.GetComponent<Roll_Number>().SetNumber(0);
                    break;
            }
            // The poster item returns to the inventory and becomes selected, and the placed
            // counter drops by one.
            Dis_ItemGet(0);
            Prog_Gimmic_PosterInputOrder_Flag--;
        }
        else
        {
            // Equal counters mean every obtained poster is already on a spot, so there is nothing
            // to put down and only the click plays.
            if (Prog_Gimmic_PosterInputOrder_Flag == Prog_Gimmic_PosterGetOrder_Flag)
            {
                SoundManager.Instance.PlaySE(SE_CLICK);
            }


//置いていない所に貼ろうとする
            else if (PosterInput1Btn[PlaceFlag] == -1)
            {

                // 赤色ポスターの数の判断
                if (ItemSelect_Flag == 0)
                {
////-------------------------------------------------------------
//ポスター貼るテスト用変数
int PosterNumber = 0;//机ポスター置く場所に置く値
// The seven checks run from poster 7 down to poster 1, and each match overwrites PosterNumber. It
// therefore ends as the lowest-numbered poster that is obtained and on no spot, or 0 if there is
// none. Trace: posters 1 and 4 obtained, poster 1 already on spot 2; the check for 4 passes, the
// check for 1 fails, so 4 is placed.
if (    Prog_Item_Poster_Flag[6] 
   &&   PosterInput1Btn[0] != 7
   &&   PosterInput1Btn[1] != 7
   &&   PosterInput1Btn[2] != 7
   &&   PosterInput1Btn[3] != 7
   &&   PosterInput1Btn[4] != 7
   &&   PosterInput1Btn[5] != 7
   &&   PosterInput1Btn[6] != 7)   
{
    PosterNumber = 7;
}
if (    Prog_Item_Poster_Flag[5] 
   &&   PosterInput1Btn[0] != 6
   &&   PosterInput1Btn[1] != 6
   &&   PosterInput1Btn[2] != 6
   &&   PosterInput1Btn[3] != 6
   &&   PosterInput1Btn[4] != 6
   &&   PosterInput1Btn[5] != 6
   &&   PosterInput1Btn[6] != 6)   
{
    PosterNumber = 6;
}
if (    Prog_Item_Poster_Flag[4] 
   &&   PosterInput1Btn[0] != 5
   &&   PosterInput1Btn[1] != 5
   &&   PosterInput1Btn[2] != 5
   &&   PosterInput1Btn[3] != 5
   &&   PosterInput1Btn[4] != 5
   &&   PosterInput1Btn[5] != 5
   &&   PosterInput1Btn[6] != 5)   
{
    PosterNumber = 5;
}
if (    Prog_Item_Poster_Flag[3] 
   &&   PosterInput1Btn[0] != 4
   &&   PosterInput1Btn[1] != 4
   &&   PosterInput1Btn[2] != 4
   &&   PosterInput1Btn[3] != 4
   &&   PosterInput1Btn[4] != 4
   &&   PosterInput1Btn[5] != 4
   &&   PosterInput1Btn[6] != 4)   
{
    PosterNumber = 4;
}
if (    Prog_Item_Poster_Flag[2] 
   &&   PosterInput1Btn[0] != 3
   &&   PosterInput1Btn[1] != 3
   &&   PosterInput1Btn[2] != 3
   &&   PosterInput1Btn[3] != 3
   &&   PosterInput1Btn[4] != 3
   &&   PosterInput1Btn[5] != 3
   &&   PosterInput1Btn[6] != 3)   
{
    PosterNumber = 3;
}
if (    Prog_Item_Poster_Flag[1] 
   &&   PosterInput1Btn[0] != 2
   &&   PosterInput1Btn[1] != 2
   &&   PosterInput1Btn[2] != 2
   &&   PosterInput1Btn[3] != 2
   &&   PosterInput1Btn[4] != 2
   &&   PosterInput1Btn[5] != 2
   &&   PosterInput1Btn[6] != 2)   
{
    PosterNumber = 2;
}
if (    Prog_Item_Poster_Flag[0] 
   &&   PosterInput1Btn[0] != 1
   &&   PosterInput1Btn[1] != 1
   &&   PosterInput1Btn[2] != 1
   &&   PosterInput1Btn[3] != 1
   &&   PosterInput1Btn[4] != 1
   &&   PosterInput1Btn[5] != 1
   &&   PosterInput1Btn[6] != 1)   
{
    PosterNumber = 1;
}
// A PosterNumber of 0 is stored as well, so that spot counts as filled and the placed counter
// still rises.
PosterInput1Btn[PlaceFlag] = PosterNumber;

// Shows the spot's picture and writes the poster number on its digit.
switch (PlaceFlag)
{
    case 0:
        Obj_28_zoom22_2_Paste0.GetComponent<Renderer>().enabled = true;
        Obj_28_Number_0.GetComponent<Roll_Number>().SetNumber(PosterNumber);
        break;
    case 1:
        Obj_28_zoom22_2_Paste1.GetComponent<Renderer>().enabled = true;
        Obj_28_Number_1.GetComponent<Roll_Number>().SetNumber(PosterNumber);
        break;
    case 2:
        Obj_28_zoom22_2_Paste2.GetComponent<Renderer>().enabled = true;
        Obj_28_Number_2.GetComponent<Roll_Number>().SetNumber(PosterNumber);
        break;
    case 3:
        Obj_28_zoom22_2_Paste3.GetComponent<Renderer>().enabled = true;
        Obj_28_Number_3.GetComponent<Roll_Number>().SetNumber(PosterNumber);
        break;
    case 4:
        Obj_28_zoom22_2_Paste4.GetComponent<Renderer>().enabled = true;
        Obj_28_Number_4.GetComponent<Roll_Number>().SetNumber(PosterNumber);
        break;
    case 5:
        Obj_28_zoom22_2_Paste5.GetComponent<Renderer>().enabled = true;
        Obj_28_Number_5.GetComponent<Roll_Number>().SetNumber(PosterNumber);
        break;
    case 6:
        Obj_28_zoom22_2_Paste6.GetComponent<Renderer>().enabled = true;
        Obj_28_Number_6.GetComponent<Roll_Number>().SetNumber(PosterNumber);
        break;
}

// Marks the placed poster as out of hand; PosterNumber 0 matches no case.
switch (PosterNumber)
{
    case 1:
        Obj_PosterNot0.GetComponent<Renderer>().enabled = true;

        break;
    case 2:
        Obj_PosterNot1.GetComponent<Renderer>().enabled = true;
        break;
    case 3:
        Obj_PosterNot2.GetComponent<Renderer>().enabled = true;
        break;
    case 4:
        Obj_PosterNot3.GetComponent<Renderer>().enabled = true;
        break;
    case 5:
        Obj_PosterNot4.GetComponent<Renderer>().enabled = true;
        break;
    case 6:
        Obj_PosterNot5.GetComponent<Renderer>().enabled = true;
        break;
    case 7:
        Obj_PosterNot6.GetComponent<Renderer>().enabled = true;
        break;
}

//-------------------------------------------------------------
                    Prog_Gimmic_PosterInputOrder_Flag++;

                    SoundManager.Instance.PlaySE(14);

                    Debug.Log("◆◆◆PosterInputBtn:" + PosterInput1Btn[0] + PosterInput1Btn[1] + PosterInput1Btn[2] + PosterInput1Btn[3] + PosterInput1Btn[4] + PosterInput1Btn[5] + PosterInput1Btn[6]);

                    //ポスターをはる順番が同じ

                    if (Prog_Gimmic_PosterInputOrder_Flag == Prog_Gimmic_PosterGetOrder_Flag)
                    {
                        // Once placed equals obtained, the poster item leaves the inventory and no
                        // item stays selected.
                        ItemGet_Flag[0] = 0;
                        ItemSelect_Flag = -1;

                    }
                // The full row is checked only right after a placement: spots 0 to 6 must hold 3,
                // 2, 7, 5, 1, 4, 6. GameClear1 is started by its name as a string, so renaming
                // that coroutine means changing this string too.
                if (PosterInput1Btn[0] == 3 && PosterInput1Btn[1] == 2 && PosterInput1Btn[2] == 7 && PosterInput1Btn[3] == 5 && PosterInput1Btn[4] == 1 && PosterInput1Btn[5] == 4 && PosterInput1Btn[6] == 6)
                {//↑がゲーム解決パターン

                        StartCoroutine("GameClear1");
                    }

                }
                else
                {
                    // Any selected item other than the poster (index 0) only clicks.
                    SoundManager.Instance.PlaySE(SE_CLICK);
                }
            }
            else
            {
                SoundManager.Instance.PlaySE(SE_CLICK);
            }
        }
    }

    /// <summary>
    /// Timeline: door sound, 1.15 s, opened door shown and view returned, 2.5 s, EndingFlag1 set on
    /// the UI's StartOptions, 2 s more, then input is free again, 5.65 s in all. DoorOpen1 is set
    /// before Change_ViewSpotInit, so the view 28 poster reset is skipped and the solved row stays.
    /// </summary>
    IEnumerator GameClear1()
    {
        InputWait_Flag = true;
        Prog_Gimmic_DoorOpen1_Flag = true;
        SoundManager.Instance.PlaySE(SE_DOOR1OPEN);
        yield return new WaitForSeconds(1.15f);
        Obj_27_zoom21_3.GetComponent<Renderer>().enabled = true;
        Change_ViewSpotInit();

        ReturnView();

        yield return new WaitForSeconds(2.5f);
        UIObj.GetComponent<StartOptions>().EndingFlag1 = true;
        yield return new WaitForSeconds(2.0f);
        InputWait_Flag = false;
    }
    /// <summary>
    /// Same timeline as GameClear1 for the second door. Setting DoorOpen2 first keeps the seals and
    /// maze poster of _22_VIEW_ZOOM16 from being reset.
    /// </summary>
    IEnumerator GameClear2()
    {
        InputWait_Flag = true;
        Prog_Gimmic_DoorOpen2_Flag = true;
        SoundManager.Instance.PlaySE(SE_DOOR2OPEN);
        yield return new WaitForSeconds(1.15f);
        Obj_21_zoom15_3.GetComponent<Renderer>().enabled = true;
        Change_ViewSpotInit();

        ReturnView();

        yield return new WaitForSeconds(2.5f);
        UIObj.GetComponent<StartOptions>().EndingFlag2 = true;
        yield return new WaitForSeconds(2.0f);
        InputWait_Flag = false;
    }

    /// <summary>
    /// Steps item 3's picture through frames 2, 3, 4 and 5 over 0.05 + 0.5 + 0.5 + 0.85 = 1.9 s.
    /// The opened flag is set just before the last frame, then item 3 is shown enlarged; the view
    /// does not change.
    /// </summary>
    IEnumerator AirplaneOpenClear()
    {
        InputWait_Flag = true;
        //紐回し
        SoundManager.Instance.PlaySE(25);
        yield return new WaitForSeconds(0.05f);
        ItemGets[3].GetComponent<Item_Number>().SetItem(2);
        yield return new WaitForSeconds(0.5f);
        ItemGets[3].GetComponent<Item_Number>().SetItem(3);
        yield return new WaitForSeconds(0.5f);
        ItemGets[3].GetComponent<Item_Number>().SetItem(4);
        yield return new WaitForSeconds(0.85f);
        Prog_Item_PaperAirplaneOpen_Flag = true;
        ItemGets[3].GetComponent<Item_Number>().SetItem(5);
        Dis_ItemGet(3);
        InputWait_Flag = false;
    }

    /// <summary>
    /// Opens the number box in its two views, returns the view, then gives poster 1:
    /// Prog_Item_Poster_Flag[0] set, its placed mark hidden, the poster item selected and the
    /// obtained counter raised by one.
    /// </summary>
    IEnumerator Poster1Clear()
    {
        InputWait_Flag = true;
        SoundManager.Instance.PlaySE(SE_R2BOXOPEN);
        yield return new WaitForSeconds(1.0f);
        Obj_23_zoom17_2_NumberBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_02_base2_2_NumberBoxOpen.GetComponent<Renderer>().enabled = true;
        Change_ViewSpotInit();
        ReturnView();
        Prog_Gimmic_Poster1_Flag = true;
        Prog_Item_Poster_Flag[0] = true;
        Obj_PosterNot0.GetComponent<Renderer>().enabled = false;
        Dis_ItemGet(0);

        Prog_Gimmic_PosterGetOrder_Flag++;

        InputWait_Flag = false;
    }

    /// <summary>
    /// Same steps as Poster1Clear for poster 4 (index 3), after the square box is shown open in
    /// five views.
    /// </summary>
    IEnumerator Poster4Clear()
    {
        InputWait_Flag = true;
        SoundManager.Instance.PlaySE(26);
        yield return new WaitForSeconds(0.75f);
        Obj_00_base0_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_01_base1_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_02_base2_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_03_base3_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_09_zoom3_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;
        Change_ViewSpotInit();
        ReturnView();
        Prog_Gimmic_Poster4_Flag = true;
        Prog_Item_Poster_Flag[3] = true;
        Obj_PosterNot3.GetComponent<Renderer>().enabled = false;
        Dis_ItemGet(0);

        Prog_Gimmic_PosterGetOrder_Flag++;

        InputWait_Flag = false;
    }
    /// <summary>
    /// Shows the opened altar at once with two sounds and activates move_view_15 so that view can
    /// be entered. The progress flag waits 1 s, and there is no reset or view change.
    /// </summary>
    IEnumerator BuddhistaltarOpenClear()
    {
        InputWait_Flag = true;

        SoundManager.Instance.PlaySE(27);
        SoundManager.Instance.PlaySE(SE_EVCLEAR);

        Obj_14_zoom8_2.GetComponent<Renderer>().enabled = true;
        Obj_00_base0_2_BuddhistAltarOpen.GetComponent<Renderer>().enabled = true;
        Obj_01_base1_2_BuddhistAltarOpen.GetComponent<Renderer>().enabled = true;
        Obj_05_base5_2_BuddhistAltarOpen.GetComponent<Renderer>().enabled = true;
        Col_move_view_15.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        Prog_Gimmic_BuddhistaltarOpen_Flag = true;

        InputWait_Flag = false;
    }

    /// <summary>
    /// Gives poster 5 (index 4) with no object to open. Its flag is set after Change_ViewSpotInit,
    /// so if ViewSpot is _15_VIEW_ZOOM9 the incense buttons are still cleared on the way out.
    /// </summary>
    IEnumerator Poster5Clear()
    {
        InputWait_Flag = true;
        SoundManager.Instance.PlaySE(SE_EVCLEAR);//探索シーンのポジ
        yield return new WaitForSeconds(0.75f);
        Change_ViewSpotInit();
        ReturnView();
        Prog_Gimmic_Poster5_Flag = true;
        Prog_Item_Poster_Flag[4] = true;
        Obj_PosterNot4.GetComponent<Renderer>().enabled = false;
        Dis_ItemGet(0);

        Prog_Gimmic_PosterGetOrder_Flag++;

        InputWait_Flag = false;

    }

    /// <summary>
    /// Gives poster 6 (index 5) after the icon box is shown open in two views.
    /// </summary>
    IEnumerator Poster6Clear()
    {
        InputWait_Flag = true;

        SoundManager.Instance.PlaySE(28);

        yield return new WaitForSeconds(0.8f);
        Obj_16_zoom10_2_IconBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_05_base5_2_IconBoxOpen.GetComponent<Renderer>().enabled = true;
        Change_ViewSpotInit();
        ReturnView();
        Prog_Gimmic_Poster6_Flag = true;
        Prog_Item_Poster_Flag[5] = true;
        Obj_PosterNot5.GetComponent<Renderer>().enabled = false;
        Dis_ItemGet(0);

        Prog_Gimmic_PosterGetOrder_Flag++;

        InputWait_Flag = false;
    }

    /// <summary>
    /// Gives poster 7 (index 6). As in Poster5Clear, its flag is set after Change_ViewSpotInit, so
    /// the arrow box presses of _07_VIEW_ZOOM1 are still zeroed.
    /// </summary>
    IEnumerator Poster7Clear()
    {
        InputWait_Flag = true;
        SoundManager.Instance.PlaySE(29);//探索シーンのポジ

        yield return new WaitForSeconds(0.9f);
        Obj_00_base0_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_01_base1_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_02_base2_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;
        Obj_06_zoom0_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;
        Change_ViewSpotInit();
        ReturnView();
        Prog_Gimmic_Poster7_Flag = true;
        Prog_Item_Poster_Flag[6] = true;
        Obj_PosterNot6.GetComponent<Renderer>().enabled = false;
        Dis_ItemGet(0);

        Prog_Gimmic_PosterGetOrder_Flag++;

        InputWait_Flag = false;
    }

    /// <summary>
    /// Undoes what the player left half done in the current view only. Every block tests ViewSpot,
    /// so this must run before ViewSpot changes. A puzzle already solved is skipped by its progress
    /// flag, so solved states stay.
    /// </summary>
    void Change_ViewSpotInit()
    {
        // Shuts an open drawer and swaps its move colliders back, so move_view_13 is active and
        // move_view_12 is not.
        if (ViewSpot == _09_VIEW_ZOOM3 && Prog_Gimmic_DrawerOpen_Flag)
        {
            Prog_Gimmic_DrawerOpen_Flag = false;

            Obj_09_zoom3_3_DrawerOpen.SetActive(false);
            Obj_09_zoom3_2_SquareBoxOpen.SetActive(true);
            Col_move_view_13.SetActive(true);
            Col_move_view_12.SetActive(false);
            Col_09_zoom3_DrawerClose.SetActive(true);

            SoundManager.Instance.PlaySE(16);
        }

        // Closes an open pot, makes it tappable again and removes the paper inside.
        if (ViewSpot == _19_VIEW_ZOOM13 && Prog_Gimmic_PotOpen_Flag)
        {
            Prog_Gimmic_PotOpen_Flag = false;

            Obj_19_zoom13_3_PaperNot.SetActive(false);
            Obj_19_zoom13_2_PotOpen.GetComponent<BoxCollider2D>().enabled = true;
            Obj_19_zoom13_2_PotOpen.GetComponent<Renderer>().enabled = false;

            SoundManager.Instance.PlaySE(17);
        }
        // Either sliding door left open here is shut; both this block and the next can run in the
        // same call.
        if (ViewSpot == _26_VIEW_ZOOM20 && Prog_Gimmic_SlidingDoor2L_Flag)
        {
            Prog_Gimmic_SlidingDoor2L_Flag = false;
            Obj_26_zoom20_2.GetComponent<Renderer>().enabled = false;
            Obj_26_zoom20_2.GetComponent<BoxCollider2D>().enabled = true;
            Col_26_zoom20_2_Close.SetActive(false);
            Obj_26_zoom20_3_DrumstickNot.SetActive(false);
            Obj_26_zoom20_2.SetActive(true);
            Obj_26_zoom20_4.SetActive(true);

            SoundManager.Instance.PlaySE(11);
        }

        if (ViewSpot == _26_VIEW_ZOOM20 && Prog_Gimmic_SlidingDoor2R_Flag)
        {
            Prog_Gimmic_SlidingDoor2R_Flag = false;
            Obj_26_zoom20_4.GetComponent<Renderer>().enabled = false;
            Obj_26_zoom20_4.GetComponent<BoxCollider2D>().enabled = true;
            Col_26_zoom20_4_Close.SetActive(false);
            Obj_26_zoom20_2.SetActive(true);
            Obj_26_zoom20_4.SetActive(true);

            SoundManager.Instance.PlaySE(11);
        }

        // Needs both flags, so with the door open but no poster put in, the door stays open.
        if (ViewSpot == _29_VIEW_ZOOM23 && Prog_Gimmic_SlidingDoor1_Flag && Prog_Gimmic_PosterInput2_Flag)
        {
            Prog_Gimmic_SlidingDoor1_Flag = false;
            Obj_29_zoom23_2.GetComponent<BoxCollider2D>().enabled = true;
            Obj_29_zoom23_3.SetActive(false);
            Obj_29_zoom23_4_MazePosterNot.SetActive(false);

            SoundManager.Instance.PlaySE(11);
        }

        // Until that puzzle is solved, all ten incense buttons are cleared and hidden. The sound
        // plays only if at least one was lit.
        if (ViewSpot == _15_VIEW_ZOOM9 && !Prog_Gimmic_Poster5_Flag)
        {
            bool SEactive = false;

            for (int i = 0; i <= 9; i++)
            {
                if (IncenseStickBtn[i])
                {
                    SEactive = true;
                }
                IncenseStickBtn[i] = false;
            }
            if (SEactive)
            {
                SoundManager.Instance.PlaySE(22);
            }

            Obj_15_zoom9_Btn0.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn1.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn2.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn3.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn4.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn5.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn6.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn7.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn8.GetComponent<Renderer>().enabled = false;
            Obj_15_zoom9_Btn9.GetComponent<Renderer>().enabled = false;

        }

        // The seven bell entries go back to 0 until the altar opens.
        if (ViewSpot == _14_VIEW_ZOOM8 && !Prog_Gimmic_BuddhistaltarOpen_Flag)
        {
            for (int i = 0; i <= 6; i++)
            {
                BellBtn[i] = 0;
            }
        }
        
        // The four arrow box entries go back to 0 until poster 7 is obtained.
        if (ViewSpot == _07_VIEW_ZOOM1 && !Prog_Gimmic_Poster7_Flag)
        {
            for (int i = 0; i <= 3; i++)
            {
                ArrowBoxBtn[i] = 0;
            }
        }

        //ポスター入力リセット
        if (ViewSpot == _28_VIEW_ZOOM22 && Prog_Gimmic_PosterInputOrder_Flag >= 1 && !Prog_Gimmic_DoorOpen1_Flag)
        {
            // Runs when at least one poster is placed and the first door is still shut. Every
            // spot's picture is hidden and every digit set to 0.
            Obj_28_zoom22_2_Paste0.GetComponent<Renderer>().enabled = false;
            Obj_28_zoom22_2_Paste1.GetComponent<Renderer>().enabled = false;
            Obj_28_zoom22_2_Paste2.GetComponent<Renderer>().enabled = false;
            Obj_28_zoom22_2_Paste3.GetComponent<Renderer>().enabled = false;
            Obj_28_zoom22_2_Paste4.GetComponent<Renderer>().enabled = false;
            Obj_28_zoom22_2_Paste5.GetComponent<Renderer>().enabled = false;
            Obj_28_zoom22_2_Paste6.GetComponent<Renderer>().enabled = false;
            Obj_28_Number_0.GetComponent<Roll_Number>().SetNumber(0);
            Obj_28_Number_1.GetComponent<Roll_Number>().SetNumber(0);
            Obj_28_Number_2.GetComponent<Roll_Number>().SetNumber(0);
            Obj_28_Number_3.GetComponent<Roll_Number>().SetNumber(0);
            Obj_28_Number_4.GetComponent<Roll_Number>().SetNumber(0);
            Obj_28_Number_5.GetComponent<Roll_Number>().SetNumber(0);
            Obj_28_Number_6.GetComponent<Roll_Number>().SetNumber(0);

            //貼った状態も戻し、ポスターを手に戻す
            GameObject[] PosterNots = { Obj_PosterNot0, Obj_PosterNot1, Obj_PosterNot2, Obj_PosterNot3, Obj_PosterNot4, Obj_PosterNot5, Obj_PosterNot6 };
            // Only obtained posters are put back in hand. All seven spots return to -1 and the
            // placed counter to 0.
            for (int i = 0; i < 7; i++)
            {
                if (Prog_Item_Poster_Flag[i])
                {
                    PosterNots[i].GetComponent<Renderer>().enabled = false;
                }
                PosterInput1Btn[i] = -1;
            }
            Dis_ItemGet(0);
            Prog_Gimmic_PosterInputOrder_Flag = 0;
        }


        //迷路の紙とシール、線を消す
        if (ViewSpot == _22_VIEW_ZOOM16 && !Prog_Gimmic_DoorOpen2_Flag)
        {
            //迷路ポスターをはがす
            if (Prog_Gimmic_MazePoster_Flag)
            {
                // The maze poster comes off whenever the second door is still shut.
                Prog_Gimmic_MazePoster_Flag = false;
                Obj_22_zoom16_4.GetComponent<Renderer>().enabled = false;
            }

            //シールをはがすリセット
            if (Prog_Gimmic_SealOff_Flag[0] || Prog_Gimmic_SealOff_Flag[1] || Prog_Gimmic_SealOff_Flag[2] || Prog_Gimmic_SealOff_Flag[3])
            {
                // If any seal was peeled, all four go back on and SealCorrect returns to 0, with a
                // single sound.
                SoundManager.Instance.PlaySE(24);
                Prog_Gimmic_SealOff_Flag[0] = false;
                Prog_Gimmic_SealOff_Flag[1] = false;
                Prog_Gimmic_SealOff_Flag[2] = false;
                Prog_Gimmic_SealOff_Flag[3] = false;
                SealCorrect = 0;
                Obj_22_zoom16_2_Seal1Not.GetComponent<Renderer>().enabled = false;
                Obj_22_zoom16_2_Seal2Not.GetComponent<Renderer>().enabled = false;
                Obj_22_zoom16_2_Seal3Not.GetComponent<Renderer>().enabled = false;
                Obj_22_zoom16_2_Seal4Not.GetComponent<Renderer>().enabled = false;
            }

        }


    }

    //視点変更用
    void Change_ViewSpot(int newViewSpot)
    {
        // Views needs at least VIEW_MAX + 1 entries. All of them are turned off first, so only the
        // new view is left active.
        for (int i = 0; i <= VIEW_MAX; i++)
        {
            Views[i].SetActive(false);
        }
        Views[newViewSpot].SetActive(true);

        ViewSpot = newViewSpot;

        Debug.Log("現在の視点:" + ViewSpot);
    }

    void Dis_ItemGet(int ItemNumber)
    {
        // Dis_ItemSelect is called with ItemSelect_Flag already equal to the item. With the window
        // closed it takes the same-item branch and opens the item enlarged; with the window open
        // it closes and reopens it on this item.
        ItemGet_Flag[ItemNumber] = 1;
        ItemSelect_Flag = ItemNumber;
        ItemSelectBig_Flag = ItemNumber;
        FirstItemGet_Flag = true;
        Dis_ItemSelect(ItemNumber);
        SoundManager.Instance.PlaySE(SE_ITEMGET);
    }

    void OnSwipe(object sender, CustomInputEventArgs e)
    {
        // Swipes are ignored while GameMain's InputWait_Flag or the UI's InputWait_UI_Flag is set.
        if (!InputWait_Flag && !UIObj.GetComponent<StartOptions>().InputWait_UI_Flag)
        {
            string touchContent = string.Format(
                     "OnSwipe Pos[{0},{1}] Move[{2},{3}]",
                     e.Input.ScreenPosition.x.ToString("0"),
                     e.Input.ScreenPosition.y.ToString("0"),
                     e.Input.DeltaPosition.x.ToString("0"),
                     e.Input.DeltaPosition.y.ToString("0")
                 );
        }
    }

    void OnFlickStart(object sender, FlickEventArgs e)
    {

    }

    void OnFlickComplete(System.Object sender, FlickEventArgs e)
    {
        // Same input gate as OnSwipe; a flick is only logged and clears FlickFlag.
        if (!InputWait_Flag && !UIObj.GetComponent<StartOptions>().InputWait_UI_Flag)
        {

            string flickContent = string.Format(
              "OnFlickComplete [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]",
              e.Direction.ToString(),
              e.Speed.ToString("0.000"),
              e.Acceleration.ToString("0.000"),
              e.ElapsedTime.ToString("0.000")
          );

            Debug.Log(flickContent);


            FlickFlag = false;



        }

    }

    void ViewSwitching(FlickEventArgs e)
    {

    }

    void ViewSwitching_Touch(string S)
    {

        // Only "Bottom" is handled; it jumps to _00_VIEW_BASE0 without touching ViewReturn or
        // ViewReturn2.
        if (S == "Bottom")
        {
            Debug.Log("aaa");
            ViewSpot = _00_VIEW_BASE0;
            SoundManager.Instance.PlaySE(SE_VIEWCHANGE);
            Change_ViewSpot(ViewSpot);

        }
    }


    /// <summary>
    /// ViewReturn2 is used before ViewReturn, which gives two levels of return: with ViewReturn 3
    /// and ViewReturn2 9, the first call goes to 9 and the next to 3. The slot used is reset to -1.
    /// When ViewReturn2 is -1, ViewReturn must hold a view, since its value goes straight to
    /// Change_ViewSpot.
    /// </summary>
    void ReturnView()
    {

        if (ViewReturn2 != -1)
        {
            ViewSpot = ViewReturn2;
            ViewReturn2 = -1;
        }
        else
        {
            ViewSpot = ViewReturn;
            ViewReturn = -1;

        }

        Change_ViewSpot(ViewSpot);
        SoundManager.Instance.PlaySE(SE_KINUZURE);
    }


    //アイテム選択処理
    void Dis_ItemSelect(int IG_Flag)
    {
        //アイテム画像表示中に選択

        if (ItemWindow_Flag)
        {

            //**************
            //選択中のアイテムではない時  ここで拡張Windowに別のアイテムを表示する
            //**************

            if (ItemGet_Flag[IG_Flag] != 0)
            {
                // Another owned item picked while the window is open becomes selected. All items
                // are dimmed to alpha 0.37 except the new selection and the enlarged item, which
                // stay fully opaque.
                if (ItemSelect_Flag != IG_Flag)
                {
                    ItemSelect_Flag = IG_Flag;

                    SoundManager.Instance.PlaySE(SE_ITEMSELECT);


                    Debug.Log("アイテム拡大中の選択アイテム:" + ItemSelect_Flag);
                    for (int i = 0; i < ITEM_MAX; i++)
                    {
                        //半透明化
                        ItemGets[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.37f);
                    }
                    ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    ItemGets[ItemSelectBig_Flag].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                }
                else
                {
                    // Picking the selected item again closes the window and reopens it on that
                    // item.
                    ItemSelectBigSENot_Flag = true;
                    int SelectFlag = ItemSelect_Flag;
                    Dis_ItemWindow_Close(ItemSelectBig_Flag);
                    ItemSelect_Flag = SelectFlag;//↑の処理はIF文に入るため同じアイテム2回選ぶと選択解除状態になるため、大きい物体を消すとき調整。
                    Dis_ItemWindowRun(IG_Flag);


                    Debug.Log("別アイテム拡大　ItemSelect_Flag:" + ItemSelect_Flag + "ItemSelectBig_Flag" + ItemSelectBig_Flag);

                }
            }
            else
            {
                //アイテムゲットしてないと拡大画面を引っ込める
                Debug.Log(ItemSelect_Flag + "アイテムゲットしてないと拡大画面を引っ込める:" + ItemGet_Flag[IG_Flag] + " IG:" + IG_Flag);
                // An item not yet obtained closes the enlarged window.
                Dis_ItemWindow_Close(ItemSelectBig_Flag);



            }
        }
        //選択中のアイテムをもう一度押すと拡大表示する
        else if (ItemSelect_Flag == IG_Flag)
        {


            Debug.Log("ろろろろ");
            // With the window closed, tapping the selected item again opens it enlarged.
            Dis_ItemWindowRun(IG_Flag);
        }
        else
        {
            // With the window closed, only an obtained item becomes selected, and every other item
            // is dimmed to alpha 0.37.
            if (ItemGet_Flag[IG_Flag] != 0)
            {
                ItemSelect_Flag = IG_Flag;

                SoundManager.Instance.PlaySE(SE_ITEMSELECT);


                Debug.Log("選択アイテム:" + ItemSelect_Flag);
                for (int i = 0; i < ITEM_MAX; i++)
                {
                    //半透明化
                    ItemGets[i].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.37f);
                }
                ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

            }
        }
    }
}
