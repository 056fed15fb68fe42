/*
 * Turns on the day or the night object to match the static environmentType, which is read only at
 * Start, so a later change takes effect only from the next level.
 */
using UnityEngine;

public class EnvironmentSetting : MonoBehaviour {

	public static EnvironmentType environmentType;
	public GameObject day;
	public GameObject night;
	
	void Start()
	{
		day.SetActive(environmentType==EnvironmentType.day);
		night.SetActive(environmentType==EnvironmentType.night);
	}
}
