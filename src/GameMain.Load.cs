/*
 * Restores saved volume and puzzle progress from PlayerPrefs, then rebuilds the scene to match.
 * DateLoad first reads every key into GameMain's fields. It then runs one block per set flag, and
 * each block shows or hides renderers and fills item slots through ItemGet_Flag and
 * Item_Number.SetItem. The blocks run in a fixed order, and later blocks can undo what earlier
 * ones set. GameWait is a coroutine that holds InputWait_Flag true for a given number of seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GameMain : MonoBehaviour
{
    private void DateLoad()
    {
        //BGMのボリュームをロード
        bool volumeSaved = System.Convert.ToBoolean(PlayerPrefs.GetInt("VolumeSave_Flag"));
        if (volumeSaved == true)
        {

            SoundManager.Instance.volume.BGM = PlayerPrefs.GetFloat("volume_BGM");
            SoundManager.Instance.volume.SE = PlayerPrefs.GetFloat("volume_SE");
        }

        //ポスタープログレスフラグ
        Prog_Item_Poster_Flag[0] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Poster_Flag[0]"));

        Prog_Item_Poster_Flag[1] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Poster_Flag[1]"));

        Prog_Item_Poster_Flag[2] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Poster_Flag[2]"));

        Prog_Item_Poster_Flag[3] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Poster_Flag[3]"));

        Prog_Item_Poster_Flag[4] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Poster_Flag[4]"));

        Prog_Item_Poster_Flag[5] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Poster_Flag[5]"));

        Prog_Item_Poster_Flag[6] = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Poster_Flag[6]"));

        Prog_Item_Drumstick_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Drumstick_Flag"));

        Prog_Item_Matches_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_Matches_Flag"));

        Prog_Item_PaperAirplane_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_PaperAirplane_Flag"));

        Prog_Item_PaperAirplaneOpen_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_PaperAirplaneOpen_Flag"));

        Prog_Item_MazePoster_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item_MazePoster_Flag"));

        Prog_Gimmic_BuddhistaltarOpen_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_BuddhistaltarOpen_Flag"));

        // Button values are loaded as raw ints, with no range check.
        NumberBoxBtn[0] = PlayerPrefs.GetInt("NumberBoxBtn[0]");

        NumberBoxBtn[1] = PlayerPrefs.GetInt("NumberBoxBtn[1]");

        NumberBoxBtn[2] = PlayerPrefs.GetInt("NumberBoxBtn[2]");

        NumberBoxBtn[3] = PlayerPrefs.GetInt("NumberBoxBtn[3]");

        Prog_Gimmic_Poster1_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Poster1_Flag"));

        Prog_Gimmic_Poster2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Poster2_Flag"));

        Prog_Gimmic_Poster3_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Poster3_Flag"));

        SquareBoxBtn[0] = PlayerPrefs.GetInt("SquareBoxBtn[0]");

        SquareBoxBtn[1] = PlayerPrefs.GetInt("SquareBoxBtn[1]");

        SquareBoxBtn[2] = PlayerPrefs.GetInt("SquareBoxBtn[2]");

        SquareBoxBtn[3] = PlayerPrefs.GetInt("SquareBoxBtn[3]");

        Prog_Gimmic_Poster4_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Poster4_Flag"));

        Prog_Gimmic_Poster5_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Poster5_Flag"));

        IconBoxBtn[0] = PlayerPrefs.GetInt("IconBoxBtn[0]");

        IconBoxBtn[1] = PlayerPrefs.GetInt("IconBoxBtn[1]");

        IconBoxBtn[2] = PlayerPrefs.GetInt("IconBoxBtn[2]");

        IconBoxBtn[3] = PlayerPrefs.GetInt("IconBoxBtn[3]");

        Prog_Gimmic_Poster6_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Poster6_Flag"));

        Prog_Gimmic_Poster7_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Poster7_Flag"));

        Prog_Gimmic_PosterGetOrder_Flag = PlayerPrefs.GetInt("Prog_Gimmic_PosterGetOrder_Flag");

        Prog_Gimmic_DoorOpen1_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_DoorOpen1_Flag"));

        Prog_Gimmic_PosterInput2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_PosterInput2_Flag"));

        Prog_Gimmic_DoorOpen2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_DoorOpen2_Flag"));


        //プログレスフラグに従って、もう一度配置する(使われたオブジェクトの念入り消去)
        if (Prog_Gimmic_Poster3_Flag == true)
        {

            // A solved poster gimmick also sets its Prog_Item_Poster_Flag entry true, even if that
            // entry's own saved key was false. It then hides Obj_PosterNot2 and calls SetItem(1)
            // on slot 0.
            Prog_Item_Poster_Flag[2] = true;

            Obj_PosterNot2.GetComponent<Renderer>().enabled = false;

            Obj_20_zoom14_2_PaperNot.GetComponent<Renderer>().enabled = true;

            // Setting ItemGet_Flag to 1 is what makes Update enable that slot's renderer on the
            // next frame.
            ItemGet_Flag[0] = 1;

            ItemGets[0].GetComponent<Item_Number>().SetItem(1);
        }
        // Slot 0 is shared by every poster block. Slot 1 goes with the drumstick flag, 2 with
        // matches, 3 with the paper airplane flags and 4 with the maze poster.
        if (Prog_Gimmic_Poster2_Flag == true)
        {
            Prog_Item_Poster_Flag[1] = true;

            Obj_PosterNot1.GetComponent<Renderer>().enabled = false;

            Obj_19_zoom13_3_PaperNot.GetComponent<Renderer>().enabled = true;

            ItemGet_Flag[0] = 1;

            ItemGets[0].GetComponent<Item_Number>().SetItem(1);
        }
        // Each found-item flag turns on its listed Obj_...Not renderers; the matches flag alone
        // turns on four, in different views.
        if (Prog_Item_Drumstick_Flag == true)
        {
            Obj_26_zoom20_3_DrumstickNot.GetComponent<Renderer>().enabled = true;

            ItemGet_Flag[1] = 1;

            ItemGets[1].GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_Matches_Flag == true)
        {
            Obj_02_base2_2_MatchesNot.GetComponent<Renderer>().enabled = true;

            Obj_03_base3_2_MatchesNot.GetComponent<Renderer>().enabled = true;

            Obj_04_base4_2_MatchesNot.GetComponent<Renderer>().enabled = true;

            Obj_23_zoom17_2_MatchesNot.GetComponent<Renderer>().enabled = true;

            ItemGet_Flag[2] = 1;

            ItemGets[2].GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_PaperAirplane_Flag == true)
        {
            Obj_23_zoom17_2_PaperAirplaneNot.GetComponent<Renderer>().enabled = true;

            ItemGet_Flag[3] = 1;

            ItemGets[3].GetComponent<Item_Number>().SetItem(1);
        }
        if (Prog_Item_MazePoster_Flag == true)
        {
            Obj_29_zoom23_4_MazePosterNot.GetComponent<Renderer>().enabled = true;

            ItemGet_Flag[4] = 1;

            ItemGets[4].GetComponent<Item_Number>().SetItem(1);
        }


        // This block must stay after the Prog_Item_PaperAirplane_Flag block. Both write slot 3,
        // and the later SetItem(5) replaces the SetItem(1) set there.
        if (Prog_Item_PaperAirplaneOpen_Flag == true)
        {
            ItemGet_Flag[3] = 1;

            ItemGets[3].GetComponent<Item_Number>().SetItem(5);
        }



        // Col_move_view_15 is switched on as a whole GameObject rather than through its renderer,
        // and only when this flag is set.
        if (Prog_Gimmic_BuddhistaltarOpen_Flag == true)
        {
            Obj_14_zoom8_2.GetComponent<Renderer>().enabled = true;

            Obj_00_base0_2_BuddhistAltarOpen.GetComponent<Renderer>().enabled = true;

            Obj_01_base1_2_BuddhistAltarOpen.GetComponent<Renderer>().enabled = true;

            Obj_05_base5_2_BuddhistAltarOpen.GetComponent<Renderer>().enabled = true;

            Col_move_view_15.SetActive(true);
        }

        if (Prog_Gimmic_Poster1_Flag == true)
        {
            Obj_23_zoom17_2_NumberBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_02_base2_2_NumberBoxOpen.GetComponent<Renderer>().enabled = true;

            Prog_Item_Poster_Flag[0] = true;

            Obj_PosterNot0.GetComponent<Renderer>().enabled = false;

            ItemGet_Flag[0] = 1;

            ItemGets[0].GetComponent<Item_Number>().SetItem(1);
        }

        if (Prog_Gimmic_Poster4_Flag == true)
        {
            Obj_00_base0_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_01_base1_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_02_base2_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_03_base3_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_09_zoom3_2_SquareBoxOpen.GetComponent<Renderer>().enabled = true;

            Prog_Item_Poster_Flag[3] = true;

            Obj_PosterNot3.GetComponent<Renderer>().enabled = false;

            ItemGet_Flag[0] = 1;

            ItemGets[0].GetComponent<Item_Number>().SetItem(1);
        }

        if (Prog_Gimmic_Poster5_Flag == true)
        {
            Prog_Item_Poster_Flag[4] = true;

            Obj_PosterNot4.GetComponent<Renderer>().enabled = false;

            ItemGet_Flag[0] = 1;

            ItemGets[0].GetComponent<Item_Number>().SetItem(1);
        }

        if (Prog_Gimmic_Poster6_Flag == true)
        {
            Obj_16_zoom10_2_IconBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_05_base5_2_IconBoxOpen.GetComponent<Renderer>().enabled = true;

            Prog_Item_Poster_Flag[5] = true;

            Obj_PosterNot5.GetComponent<Renderer>().enabled = false;

            ItemGet_Flag[0] = 1;

            ItemGets[0].GetComponent<Item_Number>().SetItem(1);
        }

        if (Prog_Gimmic_Poster7_Flag == true)
        {
            Obj_00_base0_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_01_base1_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_02_base2_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;

            Obj_06_zoom0_2_ArrowBoxOpen.GetComponent<Renderer>().enabled = true;

            Prog_Item_Poster_Flag[6] = true;

            Obj_PosterNot6.GetComponent<Renderer>().enabled = false;

            ItemGet_Flag[0] = 1;

            ItemGets[0].GetComponent<Item_Number>().SetItem(1);
        }

        // This block must run after every poster block. It sets slot 0 back to 0 with SetItem(0)
        // and re-enables all seven Obj_PosterNot renderers, undoing what those blocks set.
        // Example: with Prog_Gimmic_Poster1_Flag and this flag both true, Obj_PosterNot0 is
        // disabled above, enabled again here, and slot 0 ends at 0.
        if (Prog_Gimmic_PosterInput2_Flag == true)
        {
            Obj_02_base2_2_Poster2.GetComponent<Renderer>().enabled = true;
            Obj_03_base3_2_Poster2.GetComponent<Renderer>().enabled = true;
            Obj_29_zoom23_2.GetComponent<Renderer>().enabled = true;
            Obj_04_base4_2_ArmoireLittleOpen.GetComponent<Renderer>().enabled = true;
            Obj_05_base5_2_ArmoireLittleOpen.GetComponent<Renderer>().enabled = true;

            Obj_21_zoom15_2_Poster2.GetComponent<Renderer>().enabled = true;
            Obj_21_zoom15_2_Poster1.GetComponent<Renderer>().enabled = true;
            Obj_21_zoom15_2_Poster6.GetComponent<Renderer>().enabled = true;
            Obj_21_zoom15_2_Poster4.GetComponent<Renderer>().enabled = true;
            Obj_21_zoom15_2_Poster0.GetComponent<Renderer>().enabled = true;
            Obj_21_zoom15_2_Poster3.GetComponent<Renderer>().enabled = true;
            Obj_21_zoom15_2_Poster5.GetComponent<Renderer>().enabled = true;

            // Update only turns slot renderers on, so setting 0 here does not by itself hide a
            // renderer that is already showing.
            ItemGet_Flag[0] = 0;

            ItemGets[0].GetComponent<Item_Number>().SetItem(0);

            Obj_PosterNot0.GetComponent<Renderer>().enabled = true;
            Obj_PosterNot1.GetComponent<Renderer>().enabled = true;
            Obj_PosterNot2.GetComponent<Renderer>().enabled = true;
            Obj_PosterNot3.GetComponent<Renderer>().enabled = true;
            Obj_PosterNot4.GetComponent<Renderer>().enabled = true;
            Obj_PosterNot5.GetComponent<Renderer>().enabled = true;
            Obj_PosterNot6.GetComponent<Renderer>().enabled = true;

        }

        Debug.Log("★データロード完了");
    }

    // 待機処理
    IEnumerator GameWait(float s)
    {
        // 待機開始
        InputWait_Flag = true;
        // This must be run with StartCoroutine, because calling it directly only creates the
        // iterator. While it waits, InputWait_Flag keeps NotInputAd resetting its idle start.
        Debug.Log("待機開始" + s + "秒");
        // 指定秒数待機
        yield return new WaitForSeconds(s);

        // 経過を表示
        Debug.Log(s + "秒経ちました");

        // 待機終了
        InputWait_Flag = false;
    }
}
