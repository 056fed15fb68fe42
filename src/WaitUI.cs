/*
 * Pre-race countdown panel held as a static instance, with static Show and Hide. While waiting,
 * Update hides the number. During the countdown it shows the number, and only when the displayed
 * text differs from the new value does it play a sound, restart the scale tween and update the
 * text, so each tick fires once. At zero it shows GO the same way.
 */
using UnityEngine;

public class WaitUI : GameUIBase
{
    public static WaitUI inter;
    public UILabel countDown;
    public TweenScale countDownScale;

    void Awake()
    {
        inter = this;
    }

    void Update()
    {
        switch (GameDate.gameStatus)
        {
            case GameStatus.WaitStart:
                countDown.gameObject.SetActive(false);
                break;
            case GameStatus.Countdown:
                countDown.gameObject.SetActive(true);
                if (GameDate.countdown != 0)
                {
                    if (countDown.text != GameDate.countdown.ToString())
                    {
                        AudionManger.inter.Play("Countdown");
                        countDownScale.ResetToPlay();
                        countDown.text = GameDate.countdown.ToString();
                    }
                }
                else if (countDown.text != "GO")
                {
                    AudionManger.inter.Play("Go");
                    countDownScale.ResetToPlay();
                    countDown.text = "GO";
                }
                break;
        }
    }

    public static void Show()
    {
        inter.gameObject.SetActive(true);
    }
    public static void Hide()
    {
        inter.gameObject.SetActive(false);
    }
}
