/*
 * Lazily created singleton, kept across scene loads, that starts Umeng analytics. Init uses the
 * Android key and channel on Android and the iOS pair elsewhere, then enables logging and begins a
 * level named Start.
 */
using UnityEngine;
using Umeng; 

public class UMengManger : MonoBehaviour {
	
	private static UMengManger _inter;

	string androidID = "YOUR_UMENG_ANDROID_APP_KEY";
	string iosID = "YOUR_UMENG_IOS_APP_KEY";
	
	public static UMengManger inter{
		get{
			if(_inter==null){
				GameObject obj = new GameObject();
				obj.AddComponent<UMengManger>();
				
				DontDestroyOnLoad(obj);
				_inter = obj.GetComponent<UMengManger>();
			}
			return _inter;
		}
	}

    public void Init()
    {
        string appID = iosID;
        string channel = "App Store";
        // Every platform other than Android, the editor included, keeps the iOS values.
        if (Application.platform == RuntimePlatform.Android)
        {
            appID = androidID;
            channel = "Google Play";
        }
        Umeng.Analytics.StartWithAppKeyAndChannelId(appID, channel);
        Umeng.Analytics.SetLogEnabled(true);
        Umeng.GA.StartLevel("Start");
    }

	// Update is called once per frame
	void Update () {
	}
}
