/*
 * Popup message panel held as a static instance. Show records the time and duration, reactivates
 * the panel, restarts its three tweens, sets the text and plays a sound. When auto-hide is on,
 * Update hides the panel once the duration has passed. A duration of 0 keeps the panel open until
 * the close button is pressed.
 */
using UnityEngine;

public class TipUI : GameUIBase
{
    public static TipUI inter;
    public UIEventListener closeButton;
    public UILabel text;

    public TweenScale background;
    public TweenPosition light01, light02;

    float time = 0;
    float showTime;

    bool autoHide = false;

    void Awake()
    {
        inter = this;
        closeButton.onClick += closeButton_OnClick;
        gameObject.SetActive(false);
    }

    void closeButton_OnClick(GameObject go)
    {
        inter.gameObject.SetActive(false);
    }

    void Update()
    {
        // Shown at time 10 with showT 3, the panel hides on the first frame at or after 13.
        if (autoHide && Time.time - time >= showTime)
        {
            gameObject.SetActive(false);
        }
    }

    public static void ShowDefulTime(string info)
    {
        Show(info, 3);
    }
    public static void Show(string info)
    {
        Show(info, 0);
    }
    public static void Show(string info, float showT)
    {
        inter.time = Time.time;
        inter.showTime = showT;
        if (showT != 0)
        {
            inter.autoHide = true;
        }
        else
        {
            inter.autoHide = false;
        }
        inter.gameObject.SetActive(true);

        inter.background.ResetToPlay();
        inter.light01.ResetToPlay();
        inter.light02.ResetToPlay();

        inter.text.text = info;

        AudionManger.inter.Play("TipUI");
    }
}
