using UnityEngine;

public class PlayerDate {

	public static int playerGold;
	public static int bestScore;
	
	public static void Load()
	{
		playerGold=PlayerPrefs.GetInt("PlayerGold");
		bestScore=PlayerPrefs.GetInt("PlayerBestScore");

	}
	
	public static void Save()
	{
		PlayerPrefs.SetInt("PlayerGold",playerGold);
		PlayerPrefs.SetInt("PlayerBestScore",bestScore);
	}
	
}
