/*
 * Wraps the Google Play connection and leaderboard calls behind static methods. The inter property
 * creates a persistent GameObject carrying this component on first use and reuses it afterwards.
 * Init connects to Google Play, and both showing and submitting scores use the Android leaderboard
 * id.
 */
using UnityEngine;

public class NativeManger : MonoBehaviour {
	
	//付费游戏物品ID
	public const string goods_10000Gold="FeedItHD_10000Gold";
	public const string goods_20000Gold="FeedItHD_20000Gold";
	public const string goods_40000Gold="FeedItHD_40000Gold";
	public const string goods_80000Gold="FeedItHD_80000Gold";
	
	
	//iOS对象单例
	static NativeManger _inter;
	public static NativeManger inter{
		get{
			if(_inter == null)
			{
				GameObject obj = new GameObject();
				obj.name="IOSNativeManger";
				obj.AddComponent<NativeManger>();
				DontDestroyOnLoad(obj);
				_inter=obj.GetComponent<NativeManger>();
			}
			return _inter;
		}
	}
	
	//排行榜ID,必须在iTunesConnect里添加后才能使用
	private static string iosLeaderBoardId="IOS_LEADERBOARD_ID";
	private static string androidLeaderBoardId="ANDROID_LEADERBOARD_ID";

	
	/// <summary>
	/// 初始化
	/// </summary>
	public void Init(){

		SA_Singleton<GooglePlayConnection>.instance.connect();
	}
	
	/// <summary>
	/// 显示排行榜界面
	/// </summary>
	public static void ShowLeaderBoard(){

		SA_Singleton<GooglePlayManager>.instance.showLeaderBoardById(androidLeaderBoardId);
		
	}

	/// <summary>
	/// GameManger.GameOver passes the score of each round, not only new records.
	/// </summary>
	public static void ReportScore(int hiScore){

		SA_Singleton<GooglePlayManager>.instance.submitScoreById(androidLeaderBoardId,hiScore);		
	}
	
	public static void buyItem(string productId) {

		
	}
}
