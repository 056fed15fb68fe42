/*
 * Lazily created singleton, kept across scene loads, that counts calls to AddNumber and offers a
 * native rate-us dialog. Unless the saved Rated preference is True, the dialog appears once the
 * count passes 2, with Chinese text when the system language is Chinese. When the dialog closes, a
 * rating saves Rated, while remind or decline resets the count.
 */
using UnityEngine;

public class RateManger : MonoBehaviour {

    private static int number = 0;  //打开次数
    private static bool rated = false;

    private static RateManger _inter = null;
    /// <summary>
    /// On first access, creates a GameObject holding this component and keeps it across scene loads
    /// with DontDestroyOnLoad.
    /// </summary>
    public static RateManger inter
    {
        get
        {
            if (_inter == null)
            {
                GameObject obj = new GameObject();
                obj.AddComponent<RateManger>();

                DontDestroyOnLoad(obj);
                _inter = obj.GetComponent<RateManger>();
            }
            return _inter;
        }
    }

    private string iosAppID = "YOUR_IOS_APP_ID";
    private string androidAppUrl = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME";

    /// <summary>
    /// Resets the count and replaces the web store link with a market link built from the running
    /// Android activity's package name.
    /// </summary>
    public void Init()
    {
        number = 0;

        AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");//定义一个Android Class
        AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        androidAppUrl = "market://details?id=" + currentActivity.Call<string>("getPackageName");
    }

    public static void AddNumber()
    {
        number++;

        inter.ShowRateUI();
    }
	
	void OnLevelWasLoaded(){
		
	}
    private void ShowRateUI()
    {
        string rateStr = PlayerPrefs.GetString("Rated");
        if (rateStr == "True")
        {
            // rated is static and only ever set to true, so once it is seen it stays set for the
            // rest of the session.
            rated = true;
        }
        if (!rated)
        {
            // The count must pass 2, so the dialog first appears on the third AddNumber after a
            // reset.
            if (number > 2)
            {
                string title = "Like this game?";
                string message = "Please rate to support future updates!Thank you!";
                string yes = "Rate app";
                string later = "Later";
                string no = "No, thanks";
                if (Application.systemLanguage == SystemLanguage.Chinese)
                {
                    title = "喜欢这个游戏吗？";
                    message = "如果喜欢那就给我一个评价吧！您的评价是我更新的动力。谢谢！";
                    yes = "是的我很乐意评价";
                    later = "现在没空";
                    no = "残忍拒绝！";
                }
                MobileNativeRateUs appRate = new MobileNativeRateUs(title, message, yes, later, no);
                appRate.SetAppleId(iosAppID);
                appRate.SetAndroidAppUrl(androidAppUrl);
                // The listener removes itself on close, so each dialog has a single handler.
                appRate.addEventListener("complete", OnRatePopUpClose);

                appRate.Start();
            }
        }
    }

    void Update()
    {

    }

    private void OnRatePopUpClose(CEvent e)
    {
        e.dispatcher.removeEventListener("complete", OnRatePopUpClose);

        // The event payload is an int that is cast to the dialog result.
        MNDialogResult result = (MNDialogResult)(int)e.data;
        switch (result)
        {
            case MNDialogResult.RATED:

                PlayerPrefs.SetString("Rated", "True");
                Debug.Log("Rate Option pickied");
                break;
            case MNDialogResult.REMIND:
                Debug.Log("Remind Option pickied");

                // Remind and decline restart the count, so the dialog waits for three more calls.
                number = 0;

                break;
            case MNDialogResult.DECLINED:
                Debug.Log("Declined Option pickied");

                number = 0;

                break;
        }
    }
}
