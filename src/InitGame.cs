/*
 * Boot scene. On Android it first sets up a cross-promotion library through the Java bridge. It
 * then loads saved data, initialises the ad, analytics, rating and native managers, and loads the
 * Start scene.
 */
using UnityEngine;

public class InitGame : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if(Application.platform == RuntimePlatform.Android)
		{
	        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
	
			AndroidJavaClass logExClass = new AndroidJavaClass ("com.veldalio.crosspromotion.LogEx");
			
			// The Java calls are posted to the Android UI thread, so they may run after the rest
			// of Awake.
			jo.Call ("runOnUiThread", new AndroidJavaRunnable(() => {
				logExClass.CallStatic("setDebug",false);
				AndroidJavaClass cpClass = new AndroidJavaClass ("com.veldalio.crosspromotion.ZYCrossPromotion");
				cpClass.CallStatic ("setCurrentContext", jo);
				cpClass.CallStatic ("setDefaultBannerAdId", ADManger.getAdmobBannerId);
				cpClass.CallStatic ("init");
				cpClass.CallStatic ("requestExitCP");
				cpClass.CallStatic ("requestNewPopWindow");
			}));
		}


	
		PlayerDate.Load();
		ADManger.inter.Init();
		UMengManger.inter.Init();
		RateManger.inter.Init();
		NativeManger.inter.Init();
		
		Application.LoadLevel("Start");
		AndroidNative.enableImmersiveMode();
	}
	

}
