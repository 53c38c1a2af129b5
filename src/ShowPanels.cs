/*
 * Shows and hides the panels of the UI canvas for StartOptions and Pause: the pause panel with
 * its tint behind it, and the title menu.
 */
using UnityEngine;

public class ShowPanels : MonoBehaviour
{
    public GameObject menuPanel;        //タイトルメニュー
    public GameObject pausePanel;       //ポーズパネル
    public GameObject optionsTint;      //ポーズ中の背景

    public void ShowPausePanel()
    {
        pausePanel.SetActive(true);
        optionsTint.SetActive(true);
    }

    public void HidePausePanel()
    {
        pausePanel.SetActive(false);
        optionsTint.SetActive(false);
    }

    public void HideMenu()
    {
        menuPanel.SetActive(false);
    }
}
