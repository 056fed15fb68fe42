/*
 * Holds the player's cars and the traffic cars. GetPlayerCar indexes the array without a check,
 * and GetRandomEnemyCar picks any enemy with equal odds, so it needs at least one.
 */
using UnityEngine;

public class CarContainer : MonoBehaviour {

	public Car[] playerCars;
	public Car[] enemyCars;
	
	public int PlayerCarCount{
		get{
			return playerCars.Length;
		}
	}
	
	public Car GetPlayerCar(int index)
	{
		return playerCars[index];
	}
	
	public Car GetRandomEnemyCar()
	{
		return enemyCars[Random.Range(0,enemyCars.Length)];
	}
}
