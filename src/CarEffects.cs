/*
 * Each frame shows the shield object while the sibling Car is invincible, and the magnet object
 * while Props.isMagnet is set.
 */
using UnityEngine;

public class CarEffects : MonoBehaviour {

	public GameObject invincibleObj;
	public GameObject magnetObj;
	
	void Update()
	{
		invincibleObj.SetActive(GetComponent<Car>().invincible);
		magnetObj.SetActive(Props.isMagnet);
	}
}
