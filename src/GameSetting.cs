/*
 * Shared tuning values; the two power-up durations are in seconds and are checked against
 * Time.time in GameManger.
 */
using UnityEngine;

public class GameSetting{
	public static float maxShiftDir=5.5f;
	
	public static float car_maxMoveSpeed=120f;
	public static float car_maxAccel=40f;
	public static float car_maxShiftSpeed=50f;
	
	public static float car_maxN2O=300f;
	
	public static float invincibleTime=10f;//无敌道具时间
	public static float MagnetTime=10f;//磁铁道具时间
	
}
