/*
 * End-of-run panel reached through a static instance. Awake records the instance, wires both
 * buttons and hides the panel. The static Show reveals the panel, calls ADManger.ShowInterstitial,
 * closes the pause panel and fills the labels from run and player data. Back loads the garage
 * scene, and again reloads the current scene.
 */
using UnityEngine;

public class GameOverUI : GameUIBase
{
    public static GameOverUI inter;

    public UIEventListener backButton;
    public UIEventListener aginButton;

    public UILabel gameScore;
    public UILabel bestScore;
    public UILabel distrnce;
    public UILabel gameGetGold;


    void Awake()
    {
        inter = this;
        backButton.onClick += backButton_OnClick;
        aginButton.onClick += aginButton_OnClick;

        gameObject.SetActive(false);
    }

    void Start()
    {
    }

    void Update()
    {

    }

    void backButton_OnClick(GameObject go)
    {
        Application.LoadLevel("Garage");   //返回选车界面
    }
    void aginButton_OnClick(GameObject go)
    {
        Application.LoadLevel(Application.loadedLevelName);   //重新开始游戏
    }

    public static void Show()
    {
        inter.gameObject.SetActive(true);
        ADManger.ShowInterstitial();
        GamePuashUI.Show(false);

        inter.gameScore.text = GameDate.gameScore.ToString();
        inter.bestScore.text = PlayerDate.bestScore.ToString();
        inter.distrnce.text = GameDate.gameDistance.ToString();
        // Gold earned this run is the current total minus the total stored at the start of the
        // run, for example 350 − 200 = 150.
        inter.gameGetGold.text = (PlayerDate.playerGold - GameDate.gameStartGold).ToString();
    }
}
