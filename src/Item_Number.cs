/*
 * Swaps this object's sprite for one of the serialized item images. num indexes m_sprite directly,
 * so it must be in range.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item_Number : MonoBehaviour
{
    //ここに表示したい数値の画像を追加
    [SerializeField]
    private Sprite[] m_sprite = new Sprite[2] ;

    public void SetItem(int num)
    {

        SpriteRenderer spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = m_sprite[num];

    }
}
