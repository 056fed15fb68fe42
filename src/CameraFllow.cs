/*
 * Makes the camera trail the player's car during play. It keeps its starting offset and its own
 * height, eases sideways at a fixed rate, and catches up forward at a rising rate until it locks
 * on.
 */
using UnityEngine;

public class CameraFllow : MonoBehaviour {

	public Transform target;
	
	Vector3 startDir;
	Vector3 toPosX;
	Vector3 toPosZ;
	
	Transform myTransform;
	
	void Start () {
		target=GameManger.getCurCar.transform;
		startDir=transform.position-target.position;
		toPosX=toPosZ=transform.position;

		myTransform=transform;
	}
	
	float time;
	float fllowSpeed;
	Transform targetPos;
	void LateUpdate () {
		if(GameDate.gameStatus==GameStatus.Gaming)
		{
			// time is refreshed on every frame outside play, so following starts 0.6 seconds after
			// play begins.
			if(Time.time-time>=0.6f)
			{
			if(fllowSpeed<28)
			{
				fllowSpeed+=(30-fllowSpeed)*Time.deltaTime*10;
			}
			else
			{
				// The ramp aims at 30, so it always crosses 28 and is pinned there; from then on Z
				// snaps to the target each frame.
				fllowSpeed=28;
			}
			Vector3 pos=target.position+startDir;
			toPosX+=(pos-toPosX)*Time.deltaTime*4;
			if(fllowSpeed!=28)
			{
			toPosZ+=(pos-toPosZ)*Time.deltaTime*fllowSpeed;
			
			}
			else
			{
				toPosZ=pos;
			}
			myTransform.position=new Vector3(toPosX.x,myTransform.position.y,toPosZ.z);
			}
		}
		else
		{
			time=Time.time;
		}

	
		
	}
	
	
}
