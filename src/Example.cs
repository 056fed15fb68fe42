/*
 * Starts Umeng analytics when the scene starts, turns on its logging, and begins tracking a named
 * level.
 */
using UnityEngine;
using Umeng;

public class Example : MonoBehaviour {
	// Use this for initialization
	void Start () {

		Umeng.Analytics.StartWithAppKeyAndChannelId("app key", "App Store"); 
		Umeng.Analytics.SetLogEnabled(true);          
		Umeng.GA.StartLevel("your level name");
	}
}
