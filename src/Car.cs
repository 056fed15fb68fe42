/*
 * One script drives the player's car and the traffic alike. While the status is Gaming and the
 * game is not paused, the car that GameManger.getCurCar returns follows throttle, brake and tilt,
 * and writes its distance and score into GameDate; every other car drives straight ahead and
 * changes lanes at random. Init resets speed, N2O and the counters before a race. The trigger
 * handler collects props, and it ends the game when another car's collider enters while the player
 * is not invincible.
 */
using UnityEngine;

public class Car : MonoBehaviour {

	public bool show=true;
	public bool defulOpen;
	public int price;
	public float moveSpeed;
	public float accel;
	public float shiftSpeed;
	public float maxN2O;
	
	public bool isUseN2O;
	public bool invincible;
	
	float n2o;
	float speed;
	bool brakes;
	bool throttle;
	float distance;
	float score;
	int trackNumber;
	
	public float N2O{
		get{
			return n2o;
		}
		set{
			// Kept between 0 and maxN2O, so Init's assignment fills the tank.
			n2o=Mathf.Clamp(value,0,maxN2O);
		}
	}
	
	public bool purchased{
		get{
			// Bought state is stored per object name, under SaveList.buyCar followed by the name.
			return PlayerPrefs.GetInt(SaveList.buyCar+name)==1;
		}
	}
	
	public float getMoveSpeed{
		get{
			return speed*GameDate.speedMultiple;
		}
	}
	
	public float getMaxN2O{
		get{
			return maxN2O;
		}
	}
	
	public void Init()
	{
		speed=0;
		N2O=maxN2O;
		isUseN2O=false;
		invincible=false;
		brakes=false;
		throttle=false;
		distance=0;
		score=0;
	}
	
	public void ToBuy()
	{
		PlayerDate.playerGold-=price;
		PlayerPrefs.SetInt(SaveList.buyCar+name,1);
		PlayerDate.Save();
	}
	
	public void UseN2O(bool use)
	{
		isUseN2O=use;
	}
	
	public void Invincible()
	{
		invincible=true;
	}
	
	public void Brakes(bool press)
	{
		brakes=press;
	}
	
	public void Throttle(bool press)
	{
		throttle=press;
	}
	
	public void SetTrackNumber(int number)
	{
		trackNumber=number;
		// Lane n sits at x = 4n − 4: lane 0 at −4, lane 1 at 0, lane 2 at 4.
		transform.position=new Vector3(number*4-4,transform.position.y,transform.position.z);
	}
	
	void Update()
	{
		if(GameDate.gameStatus!=GameStatus.Gaming||GameDate.gamePuash)
		{
			return;
		}
		if(this==GameManger.getCurCar)
		{
			PlayerMove();
		}
		else
		{
			AIMove();
		}
	}
	
	void PlayerMove()
	{
		if(brakes)
		{
			// Braking slows the car twice as fast as the throttle speeds it up, and below half of
			// moveSpeed the car speeds up with no throttle at all. With moveSpeed 40 and accel 10,
			// it climbs from 0 to 20 on its own, taking 2 s.
			speed-=2*accel*Time.deltaTime;
		}
		else if(throttle||speed<moveSpeed/2)
		{
			speed+=accel*Time.deltaTime;
		}
		speed=Mathf.Clamp(speed,0,moveSpeed);
		
		float move=getMoveSpeed*GameDate.roadSpeedMul*Time.deltaTime;
		Vector3 pos=transform.position;
		// Sideways speed is tilt × shiftSpeed, and the car is held within
		// ±GameSetting.maxShiftDir.
		pos.x=Mathf.Clamp(pos.x+Input.acceleration.x*shiftSpeed*Time.deltaTime,-GameSetting.maxShiftDir,GameSetting.maxShiftDir);
		pos.z+=move;
		transform.position=pos;
		
		distance+=move;
		score+=move*GameDate.speedMultiple;
		GameDate.gameDistance=(int)distance;
		GameDate.gameScore=(int)score;
	}
	
	void AIMove()
	{
		Vector3 pos=transform.position;
		if(!LoadScene.InCarDir(this,10))
		{
			pos.z+=moveSpeed*Time.deltaTime;
		}
		if(!GameDate.aiShiftOff&&Random.Range(0f,1f)<GameDate.shiftProba*Time.deltaTime)
		{
			// From the middle lane it goes to lane 0 or lane 2; from either edge lane it always
			// goes to 1. With shiftProba 0.1 at 30 frames a second, the chance is about 0.0033 per
			// frame.
			trackNumber=trackNumber==1?Random.Range(0,2)*2:1;
		}
		//slide to the lane
		pos.x=Mathf.Clamp(trackNumber*4-4,pos.x-shiftSpeed*Time.deltaTime,pos.x+shiftSpeed*Time.deltaTime);
		transform.position=pos;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(this!=GameManger.getCurCar||GameDate.gameStatus!=GameStatus.Gaming)
		{
			return;
		}
		Props props=other.GetComponent<Props>();
		if(props!=null)
		{
			props.Initiate();
		}
		else if(other.GetComponent<Car>()!=null&&!invincible)
		{
			GameManger.GameOver();
		}
	}
}
