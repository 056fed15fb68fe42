/*
 * Holds the player's coin count and best score, loaded from and saved to PlayerPrefs; missing keys
 * load as 0.
 */
using UnityEngine;

public class PlayerDate {

	public static int playerGold;
	public static int bestScore;
	
	public static void Load()
	{
		playerGold=PlayerPrefs.GetInt(SaveList.playerGold);
		bestScore=PlayerPrefs.GetInt(SaveList.playerBestScore);

	}
	
	public static void Save()
	{
		PlayerPrefs.SetInt(SaveList.playerGold,playerGold);
		PlayerPrefs.SetInt(SaveList.playerBestScore,bestScore);
	}
	
}
