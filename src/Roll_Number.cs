/*
 * Shows a digit image: SetNumber(3) displays m_sprite[3], so num must be 0 to 9 with all ten
 * sprites assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class Roll_Number : MonoBehaviour
{
    //ここに表示したい数値の画像を追加
    [SerializeField]
    private Sprite[] m_sprite = new Sprite[10];

    public void SetNumber(int num)
    {

        SpriteRenderer spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = m_sprite[num];

    }
}
