/*
 * A singleton made on first use and kept across level loads. No ad network is used: Show and Hide
 * set ADHight to 50 or 0 so layouts can leave room for a banner, and each call only logs what it
 * would do.
 */
using UnityEngine;

public class ADManger : MonoBehaviour {

	//no ad network here: it prints what it would show
	public static int ADHight=0;
	
	private static ADManger _inter;
	public static ADManger inter{
		get{
			if(_inter==null)
			{
				GameObject obj=new GameObject();
				obj.name="ADManger";
				obj.AddComponent<ADManger>();
				DontDestroyOnLoad(obj);
				_inter=obj.GetComponent<ADManger>();
			}
			return _inter;
		}
	}
	
	public static string getAdmobBannerId{
		get{
			return "YOUR_ADMOB_BANNER_ID";
		}
	}
	
	public void Init()
	{
		Debug.Log("AD: banner "+getAdmobBannerId);
	}
	
	public static void Show()
	{
		ADHight=50;
		Debug.Log("AD: show banner");
	}
	
	public static void Hide()
	{
		ADHight=0;
		Debug.Log("AD: hide banner");
	}
	
	public static void ShowInterstitial()
	{
		Debug.Log("AD: show interstitial");
	}
}
