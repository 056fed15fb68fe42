/*
 * Pause panel held as a static instance that Awake records and hides. Its static Show sets the
 * panel's visibility and writes the same value into GameDate.gamePuash, so visibility and the
 * pause flag stay in step. Play hides the panel and brings back the in-game HUD, restart reloads
 * the scene, and menu loads the garage.
 */
using UnityEngine;

public class GamePuashUI : GameUIBase
{
    public static GamePuashUI inter;

    public UIEventListener playButton;
    public UIEventListener restartButton;
    public UIEventListener topGamesButton;
    public UIEventListener menuButton;

    void Awake()
    {
        inter = this;
        playButton.onClick += playButton_OnClick;

        restartButton.onClick += restartButton_OnClick;
        topGamesButton.onClick += topGamesButton_OnClick;
        menuButton.onClick += menuButton_OnClick;
        
        gameObject.SetActive(false);
    }

    void playButton_OnClick(GameObject go)
    {
        // Hiding first clears the pause flag before the HUD returns.
        Show(false);
        GameUI.Show();
    }

    void restartButton_OnClick(GameObject go)
    {
        Application.LoadLevel(Application.loadedLevelName);   //重新开始游戏
    }
    void topGamesButton_OnClick(GameObject go)
    {
        TopScoreUI.Show();
    }
    void menuButton_OnClick(GameObject go)
    {
        Application.LoadLevel("Garage");
    }

    public static void Show(bool show)
    {
        inter.gameObject.SetActive(show);
        GameDate.gamePuash = show;
    }
}
