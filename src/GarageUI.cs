/*
 * Car selection screen. Start plays the menu music, wires the buttons, calls ADManger.Show,
 * displays the car at the current index and resets run data through GameDate.Init. Previous and
 * next step a static index that wraps around the container's player cars. ShowCar swaps the pooled
 * display model and records the choice in GameManger.selectCar. Update spins the model and
 * refreshes its name, price, lock overlay and stat bars every frame.
 */
using UnityEngine;

public class GarageUI : MonoBehaviour
{

    public CarContainer carContainer;

    public UIEventListener previousButton;
    public UIEventListener nextButton;
    public UIEventListener backButton;
    public UIEventListener buyButton;
    public UIEventListener playButton;
    public UIEventListener lockObj;

    public UILabel playerGold;
    public UILabel carName;
    public UILabel carPrice;

    public UISlider speedBar;
    public UISlider accelBar;
    public UISlider shiftSpeedBar;
    public UISlider n2oBar;

    private Car curShowCar;

    /// <summary>
    /// Static, so the chosen index survives leaving and re-entering the garage scene; it starts at
    /// 0.
    /// </summary>
    private static int carNumber = 0;
    void Start()
    {
        AudionManger.inter.Play("StartMusice", true);

        previousButton.onClick += previousButton_OnClick;
        nextButton.onClick += nextButton_OnClick;
        backButton.onClick += backButton_OnClick;
        buyButton.onClick += buyButton_OnClick;
        // Tapping the lock overlay buys the car the same way the buy button does.
        lockObj.onClick += buyButton_OnClick;
        playButton.onClick += playButton_OnClick;

        ADManger.Show();
        ShowCar(true);
        GameDate.Init();
    }

    void Update()
    {
        playerGold.text = "x" + PlayerDate.playerGold.ToString();

        if (curShowCar != null)
        {
            curShowCar.transform.Rotate(0, 10f * Time.deltaTime, 0);

            carName.text = curShowCar.name;
            if (curShowCar.defulOpen || curShowCar.purchased)
            {
                carPrice.gameObject.SetActive(false);
                lockObj.gameObject.SetActive(false);
            }
            else
            {
                carPrice.gameObject.SetActive(true);
                lockObj.gameObject.SetActive(true);
                carPrice.text = curShowCar.price.ToString();
            }

            // Each bar is the car's stat divided by the global maximum; for example, accel 15 with
            // car_maxAccel 30 fills half the bar.
            speedBar.value = curShowCar.moveSpeed / GameSetting.car_maxMoveSpeed;
            accelBar.value = curShowCar.accel / GameSetting.car_maxAccel;
            shiftSpeedBar.value = curShowCar.shiftSpeed / GameSetting.car_maxShiftSpeed;
            n2oBar.value = curShowCar.maxN2O / GameSetting.car_maxN2O;
        }
    }

    void previousButton_OnClick(GameObject go)
    {
        Switching(false);
    }
    void nextButton_OnClick(GameObject go)
    {
        Switching(true);
    }

    void Switching(bool next)
    {
        SwitchingNO(next);
        ShowCar(next);
    }

    /// <summary>
    /// Wraps in both directions: with 4 cars, next from index 3 goes to 0, and previous from 0 goes
    /// to 3.
    /// </summary>
    void SwitchingNO(bool next)
    {
        if (next)
        {
            if (carNumber + 1 < carContainer.PlayerCarCount)
            {
                carNumber++;
            }
            else
            {
                carNumber = 0;
            }
        }
        else
        {
            if (carNumber - 1 >= 0)
            {
                carNumber--;
            }
            else
            {
                carNumber = carContainer.PlayerCarCount - 1;
            }
        }
    }

    void backButton_OnClick(GameObject go)
    {
        Application.LoadLevel("Start");
    }

    void buyButton_OnClick(GameObject go)
    {
        // Buys only when gold would not go negative, so gold exactly equal to the price is enough.
        if (PlayerDate.playerGold - curShowCar.price >= 0)
        {
            // Outside the editor the purchase goes through ToBuy; in the editor only the success
            // tip appears.
            if (!Application.isEditor)
                curShowCar.ToBuy();
            TipUI.ShowDefulTime(GameLanguage.GetText(Languages.store_BuySuccess));
        }
        else
        {
            TipUI.ShowDefulTime(GameLanguage.GetText(Languages.store_GoldLack));
        }
    }

    void playButton_OnClick(GameObject go)
    {
        // In the editor, scene selection opens for any car. On a device it opens only for cars
        // that are open by default or bought; otherwise a locked tip shows.
        if (Application.isEditor)
        {
            SceneSelectUI.Show();
        }
        else if (curShowCar.defulOpen || curShowCar.purchased)
        {
            SceneSelectUI.Show();
        }
        else
        {
            TipUI.ShowDefulTime(GameLanguage.GetText(Languages.game_CarLock));
        }
    }

    void ShowCar(bool switchNO)
    {
        Car showCar = carContainer.GetPlayerCar(carNumber);
        // A car whose show flag is off is skipped by moving the index again in the same direction
        // and calling back through Switching.
        if (!showCar.show)
        {
            Switching(switchNO);
            return;
        }
        AudionManger.inter.Play("CarStartUp01", false, true);

        if (curShowCar != null)
        {
            // The previous display car goes back through ObjectPool.HidCar before the next one is
            // added at the origin.
            ObjectPool.HidCar(curShowCar);
        }
        curShowCar = ObjectPool.AddCar(showCar, Vector3.zero);
        curShowCar.transform.localEulerAngles = Vector3.zero;
        // The display model is made gravity-free, a trigger and motionless, so it turns in place
        // without physics moving it.
        curShowCar.rigidbody.useGravity = false;
        curShowCar.collider.isTrigger = true;
        curShowCar.rigidbody.velocity = Vector3.zero;
        curShowCar.Init();

        // Stores the container's entry, not the pooled instance, as the car to race.
        GameManger.selectCar = showCar;
    }
}
