/*
 * Title screen. Start plays the menu music, wires the buttons, keeps the screen awake and calls
 * ADManger.Hide. The buttons go to the garage, show the leaderboard or help, and flip the static
 * sound and music mute flags. On Android, Escape is handed to a cross-promotion Java class.
 */
using UnityEngine;

public class StartUI : MonoBehaviour
{

    public UIEventListener startGameButton;
    public UIEventListener topScoreButton;
    public UIEventListener myGamesButton;
    public UIEventListener helpButton;
    public UIEventListener soundOffButton;
    public UIEventListener musiceOffButton;

    void Start()
    {
        AudionManger.inter.Play("StartMusice", true);

        startGameButton.onClick += startGameButton_OnClick;
        topScoreButton.onClick += topScoreButton_OnClick;
        myGamesButton.onClick += myGamesButton_OnClick;
        helpButton.onClick += helpButton_OnClick;
        soundOffButton.onClick += soundOffButton_OnClick;
        musiceOffButton.onClick += musiceOffButton_OnClick;

        // NeverSleep stops the device from dimming and sleeping the screen.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        ADManger.Hide();
    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");//定义一个Android Class
            AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");//获取Android当前Context
            AndroidJavaClass cp = new AndroidJavaClass("com.veldalio.crosspromotion.ZYCrossPromotion");
            // The Java calls run inside runOnUiThread. A true from onBackPressed means the key was
            // handled; otherwise showExitCP is called.
            currentActivity.Call("runOnUiThread", new AndroidJavaRunnable( () => {
				if (cp.CallStatic<bool>("onBackPressed"))
				{
					return;
				}
				cp.CallStatic("showExitCP");
			}));
        }
    }

    private void startGameButton_OnClick(GameObject go)
    {
        Application.LoadLevel("Garage");
    }

    private void topScoreButton_OnClick(GameObject go)
    {
        NativeManger.ShowLeaderBoard();
    }

    private void myGamesButton_OnClick(GameObject go)
    {
    }

    void helpButton_OnClick(GameObject go)
    {
        HelpUI.Show();
    }

    void soundOffButton_OnClick(GameObject go)
    {
        AudionManger.soundOff = !AudionManger.soundOff;
    }

    void musiceOffButton_OnClick(GameObject go)
    {
        AudionManger.musiceOff = !AudionManger.musiceOff;
    }
}
