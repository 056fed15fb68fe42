/*
 * Static state for one race, shared across scripts. Init returns it to waiting with a countdown of
 * 3, AI lane changes off and the player's current gold recorded; NormalizedDigital pads to six
 * digits, so 42 becomes "000042" while longer numbers keep all their digits.
 */
using UnityEngine;

public class GameDate {

	public static GameStatus gameStatus;
	public static int countdown;
	public static bool gamePuash;
	public static int gameScore;
	public static int gameDistance;
	public static int gameStartGold;
	public static float speedMultiple;
	public static float roadSpeedMul;
	public static float shiftProba;
	public static bool aiShiftOff;
	
	public static void Init()
	{
		gameStatus=GameStatus.WaitStart;
		countdown=3;
		gamePuash=false;
		gameScore=0;
		gameDistance=0;
		gameStartGold=PlayerDate.playerGold;
		speedMultiple=1;
		roadSpeedMul=1;
		shiftProba=0.1f;
		aiShiftOff=true;
	}
	
	public static string NormalizedDigital(int number)
	{
		return number.ToString("000000");
	}
}
