/*
 * Enlarges one of five item slots into a centred pop-up and shrinks it back again.
 * Dis_ItemWindowRun saves the slot's position and scale in Odd_ItemGets_Pos and
 * Odd_ItemGets_Scale, and Dis_ItemWindow_Close restores them. Close must therefore get the same
 * index that Run got, and a second Run before Close would overwrite the saved values.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.Analytics;

public partial class GameMain : MonoBehaviour
{
    private void Dis_ItemWindowRun(int IG_Flag)
    {
        if (FirstItemGet_Flag == false)
        {
            SoundManager.Instance.PlaySE(SE_CLICK);
        }

        // Dims all five slots to 37% opacity, then sets the chosen one back to full. ItemGets
        // needs at least five entries, and IG_Flag must be 0 to 4.
        for (int q = 0; q < ITEM_MAX; q++)
        {
            ItemGets[q].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.37f);
        }
        ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        ItemWindow_Flag = true;
        ItemSelectBig_Flag = IG_Flag;
        GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(255);
        Debug.Log("アイテム拡大：" + ItemSelectBig_Flag);

        // The old position and scale must be saved before the slot moves to (0, 1, 0) at unit
        // scale.
        Odd_ItemGets_Pos = ItemGets[IG_Flag].GetComponent<Transform>().position;
        Odd_ItemGets_Scale = ItemGets[IG_Flag].GetComponent<Transform>().localScale;
        ItemGets[IG_Flag].GetComponent<Transform>().position = new Vector3(0, 1f, 0.0f);
        ItemGets[IG_Flag].GetComponent<Transform>().localScale = new Vector3(1, 1f, 1);

        ItemGets[IG_Flag].GetComponent<Renderer>().sortingOrder = 18;

    }


    private void Dis_ItemWindow_Close(int IG_Flag)
    {
        ItemWindow_Flag = false;


        // Keeps the enlarged item as the selection. This must happen before ItemSelectBig_Flag is
        // reset to -1 below.
        if (ItemSelect_Flag != ItemSelectBig_Flag)
        {
            ItemSelect_Flag = ItemSelectBig_Flag;
        }
        // The flag skips the sound for this one close only and is then cleared.
        if (ItemSelectBigSENot_Flag == false)
        {
            SoundManager.Instance.PlaySE(SE_CLICK);
        }
        ItemSelectBigSENot_Flag = false;

        ItemSelectBig_Flag = -1;
        GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(0);

        ItemGets[IG_Flag].GetComponent<Transform>().position = Odd_ItemGets_Pos;
        ItemGets[IG_Flag].GetComponent<Transform>().localScale = Odd_ItemGets_Scale;
        ItemGets[IG_Flag].GetComponent<Renderer>().sortingOrder = 40;

        for (int q = 0; q < ITEM_MAX; q++)
        {
            ItemGets[q].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.37f);
        }
        ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        Debug.Log("アイテム拡大を引っ込める処理実行");
    }


}
