/*
 * In-race HUD held as a static instance. Awake wires the buttons, then hides the HUD and calls
 * ADManger.Show. The static Show and Hide switch both the GameObject and the component's enabled
 * flag. While GameDate.gameStatus is Gaming, Update copies car speed, nitro, gold and score into
 * the widgets every frame and turns taps outside the UI into nitro on and off. On GameOver it
 * deactivates itself.
 */
using UnityEngine;

public class GameUI : MonoBehaviour
{
    public static GameUI inter;
    public UIEventListener backButton;

    public UIEventListener brakesButton;
    public UIEventListener throttleButton;
    public UIEventListener n2oButton;

    public Dashboard speedDas;
    public UISlider energyBar;
    public UILabel goldLabel;
    public UILabel scoreLabel;

    public Animation speedUpAnima;

    void Awake()
    {
        inter = this;
        backButton.onClick += backButton_OnClick;
        brakesButton.onPress += brakesButton_OnPress;
        throttleButton.onPress += throttleButton_OnPress;

        n2oButton.onClick += n2oButton_OnClick;

        Hide();
        ADManger.Show();
    }

    void Update()
    {
        switch (GameDate.gameStatus)
        {
            case GameStatus.Gaming:
                // Speed is normalised against the global maximum, so a car at half of
                // car_maxMoveSpeed puts the dashboard at 0.5.
                speedDas.value = GameManger.getCurCar.getMoveSpeed / GameSetting.car_maxMoveSpeed;
                energyBar.value = GameManger.getCurCar.N2O / GameManger.getCurCar.getMaxN2O;
                goldLabel.text = "Gold:" + PlayerDate.playerGold.ToString();
                scoreLabel.text = "Score:" + GameDate.gameScore;

                // Only taps that land on no NGUI object drive nitro, so pressing a button doesn't
                // also fire it. Mouse down turns nitro on and mouse up turns it off.
                if (!UICamera.hoveredObject)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        GameManger.getCurCar.UseN2O(true);
                    }
                    if (Input.GetMouseButtonUp(0))
                    {
                        GameManger.getCurCar.UseN2O(false);
                    }
                }
                break;
            case GameStatus.GameOver:
                gameObject.SetActive(false);
                break;
        }
    }

    void backButton_OnClick(GameObject go)
    {
        // Toggles the pause panel from its current active state and hides the HUD; the pause
        // panel's play button is what shows the HUD again.
        GamePuashUI.Show(!GamePuashUI.inter.isShow);

        Hide();
    }

    /// <summary>
    /// onPress passes true on press and false on release, so brakes and throttle follow the held
    /// state of their buttons.
    /// </summary>
    void brakesButton_OnPress(GameObject go, bool press)
    {
        GameManger.getCurCar.Brakes(press);
    }
    void throttleButton_OnPress(GameObject go, bool press)
    {
        GameManger.getCurCar.Throttle(press);
    }
    void n2oButton_OnClick(GameObject go)
    {
        GameManger.getCurCar.UseN2O(!GameManger.getCurCar.isUseN2O);
    }

    public static void Show()
    {
        inter.gameObject.SetActive(true);
        inter.enabled = true;
    }
    public static void Hide()
    {
        inter.enabled = false;
        inter.gameObject.SetActive(false);
    }

    public static void PlaySpeedUpUI(string gameStage)
    {
        inter.speedUpAnima.Play();
        inter.speedUpAnima.GetComponent<UILabel>().text = "Speed Up! Stage:" + gameStage;
    }
}
