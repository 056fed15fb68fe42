/*
 * Runs one race. On load it starts the music and spawns the selected car. Each frame it steps
 * through waiting, a one-second countdown and play; during play it raises difficulty every 1000
 * distance units, handles the nitro boost and times the invincibility and magnet power-ups. Other
 * scripts use the static members to reach the scene instance, current car and car container, so
 * Awake must run before those are used. GameOver saves the best and top-five scores and reports
 * the score to the leaderboard.
 */
using UnityEngine;

public class GameManger : MonoBehaviour {

	

	
	public static GameManger inter;

	public CarContainer carContainer;
	public static Car selectCar;
	
	public static CarContainer getCarContainer{
		get{
			return inter.carContainer;
		}
	}
	
	
	private static Car curCar;
	public static Car getCurCar{
		get{
			return GameManger.curCar;
		}
		set{
			GameManger.curCar=value;
		}
	}
	
	float time;
	CarEffects carEffects;
	
	
	void Awake () {
		inter=this;
		
		AudionManger.inter.Play("GameMusice",true);
		// The car is spawned in Awake so that Start methods elsewhere, such as the camera's, can
		// read getCurCar.
		getCurCar=ObjectPool.AddCar(GameManger.selectCar,Vector3.zero);
		
		Props.isMagnet=false;
	}
	
	void Start () {
		GameDate.Init();
		PlayerDate.Load();
		getCurCar.Init();
		TaskManger.inter.StartTask();
		carEffects=getCurCar.GetComponent<CarEffects>();
	}
	
	void Update () {
		switch(GameDate.gameStatus)
		{
		case GameStatus.WaitStart:
			WaitStart();
			break;
		case GameStatus.Countdown:
			Countdown();
			break;
		case GameStatus.Gaming:
			GameParametersUpdate();
			PlayerAccelerate();
			PropsManger();
			break;
		case GameStatus.GameOver:
			break;
		}
	}
	
	void WaitStart()
	{
		GameDate.gameStatus=GameStatus.Countdown;
	}
	
	void Countdown()
	{
		// time starts at 0, so the first tick falls after one second of game time. A countdown of
		// 3 logs 3, 2, 1, 0, and play begins on the tick that takes it to -1.
		if(Time.time-time>=1)
		{
			time=Time.time;
			Debug.Log("Countdown:"+GameDate.countdown);
			GameDate.countdown--;
			if(GameDate.countdown<0)
			{
				GameDate.gameStatus=GameStatus.Gaming;
				
				WaitUI.Hide();
				GameUI.Show();
			}
		}
	}
	
	/// <summary>
	/// canAccelerate latches false once the nitro runs out, so there is no further boost until a
	/// frame where isUseN2O is false re-arms it.
	/// </summary>
	bool canAccelerate=true;
	void PlayerAccelerate()
	{
		if(curCar.isUseN2O)
		{
			if(curCar.N2O>2&&canAccelerate)
			{
				GameDate.speedMultiple=2;
				// Drains 10 nitro per second; for example, 50 nitro boosts for about 4.8 seconds
				// before it falls to 2.
				curCar.N2O-=10*Time.deltaTime;
			}
			else
			{
				GameDate.speedMultiple=1;
				canAccelerate=false;
				curCar.UseN2O(false);
				Debug.Log("Accelerated!");
			}
		}
		else
		{
			canAccelerate=true;
			GameDate.speedMultiple=1;
		}
	}
	
	float invincibleTime;
	bool invincibleFlash;
	public static void DoInvincible()
	{
		// Taking the power-up again restarts its timer from now, so durations do not stack. A
		// flash already running is stopped and the model shown again.
		inter.invincibleTime=Time.time;
		GameManger.getCurCar.Invincible();
		if(inter.carEffects.invincibleObj.animation!=null)
		{
			inter.carEffects.invincibleObj.animation.Stop();
			inter.carEffects.invincibleObj.transform.Find("ModelObj").gameObject.SetActive(true);
		}
	}
	float magnetTime;
	bool magnetFlash;
	public static void DoMagnet()
	{
		inter.magnetTime=Time.time;
		Props.isMagnet=true;
		if(inter.carEffects.magnetObj.animation!=null)
		{
			inter.carEffects.magnetObj.animation.Stop();
			inter.carEffects.magnetObj.transform.Find("ModelObj").gameObject.SetActive(true);
		}
	}
	
	int gameStage=0;
	void GameParametersUpdate()
	{
		// This is integer division: distance 2500 gives stage 2, shift probability 0.2 and road
		// speed 1.4. Values are applied only when the stage changes, and stages above 20 keep
		// whatever values were last set.
		int stage=GameDate.gameDistance/1000;
		if(gameStage!=stage)
		{
			gameStage=stage;
			Debug.Log("GameStage:"+gameStage);
			GameUI.PlaySpeedUpUI(gameStage.ToString());
			
			switch(gameStage)
			{
			case 1:
				GameDate.aiShiftOff=false;
				GameDate.roadSpeedMul=1.2f;
				break;
			case 2:
				GameDate.shiftProba=0.2f;
				GameDate.roadSpeedMul=1.4f;
				break;
			case 3:
				GameDate.shiftProba=0.3f;
				GameDate.roadSpeedMul=1.6f;
				break;
			case 4:
				GameDate.shiftProba=0.4f;
				GameDate.roadSpeedMul=1.8f;
				break;
			case 5:
				GameDate.shiftProba=0.5f;
				GameDate.roadSpeedMul=2f;
				break;
			case 6:
				GameDate.shiftProba=0.6f;
				GameDate.roadSpeedMul=2.2f;
				break;
			case 7:
				GameDate.shiftProba=0.7f;
				GameDate.roadSpeedMul=2.4f;
				break;
			case 8:
				GameDate.roadSpeedMul=2.6f;
				break;
			case 9:
				GameDate.roadSpeedMul=2.8f;
				break;
			case 10:
				GameDate.roadSpeedMul=3f;
				break;
			case 11:
				GameDate.roadSpeedMul=3.2f;
				break;
			case 12:
				GameDate.roadSpeedMul=3.4f;
				break;
			case 13:
				GameDate.roadSpeedMul=3.6f;
				break;
			case 14:
				GameDate.roadSpeedMul=3.8f;
				break;
			case 15:
				GameDate.roadSpeedMul=4f;
				break;
			case 16:
				GameDate.roadSpeedMul=4.2f;
				break;
			case 17:
				GameDate.roadSpeedMul=4.4f;
				break;
			case 18:
				GameDate.roadSpeedMul=4.6f;
				break;
			case 19:
				GameDate.roadSpeedMul=4.8f;
				break;
			case 20:
				GameDate.roadSpeedMul=5f;
				break;
				
			}
		}
	}
	
	void PropsManger()
	{
		// Each power-up ends in two steps once its duration is over: the flash animation is
		// started, and the effect is cleared when the animation stops. With no animation, the
		// effect clears at once.
		if(getCurCar.invincible&&Time.time-invincibleTime>=GameSetting.invincibleTime)
		{
			if(carEffects.invincibleObj.animation!=null)
			{
				if(!invincibleFlash)
				{
					if(!carEffects.invincibleObj.animation.isPlaying)
					{
						carEffects.invincibleObj.animation.Play();
						invincibleFlash=true;
					}
				}
				else
				{
					if(!carEffects.invincibleObj.animation.isPlaying)
					{
						getCurCar.invincible=false;
						invincibleFlash=false;
					}
				}
			}
			else
			{
				getCurCar.invincible=false;
			}
			
			
		}
		if(Props.isMagnet&&Time.time-magnetTime>=GameSetting.MagnetTime)
		{
			if(carEffects.magnetObj.animation!=null)
			{
				if(!magnetFlash)
				{
					if(!carEffects.magnetObj.animation.isPlaying)
					{
						carEffects.magnetObj.animation.Play();
						magnetFlash=true;
					}
				}
				else
				{
					if(!carEffects.magnetObj.animation.isPlaying)
					{
						Props.isMagnet=false;
						magnetFlash=false;
					}
				}
			}
			else
			{
				Props.isMagnet=false;
			}
			
			
		}
	}
	
	public static void GameOver()
	{
		AudionManger.inter.StopMusice();
		GameDate.gameStatus=GameStatus.GameOver;
		// bestScore is raised before PlayerDate.Save so that the new record is written.
		if(GameDate.gameScore>PlayerDate.bestScore)
		{
			PlayerDate.bestScore=GameDate.gameScore;
		}
		PlayerDate.Save();
		GameOverUI.Show();
		TaskManger.inter.Settlement();
		SaveTopScore();
		RateManger.AddNumber();

		NativeManger.ReportScore(GameDate.gameScore);
	}
	
	/// <summary>
	/// Inserts the score into the five saved scores, kept highest first. It walks up from the
	/// lowest slot and shifts each smaller entry down one place. With 50,40,30,20,10 and a score of
	/// 35, the result is 50,40,35,30,20; a score at or below the fifth leaves the list unchanged.
	/// </summary>
	static void SaveTopScore()
	{
		int[] topScores=GetTopScore();
		for(int i=4;i>=0;i--)
		{
			if(GameDate.gameScore>topScores[i])
			{
				if(i>0)
				{
					topScores[i]=topScores[i-1];
				}
				else
				{
					topScores[i]=GameDate.gameScore;
				}
			}
			else if(GameDate.gameScore<topScores[i])
			{
				if(i<4)
				{
					topScores[i+1]=GameDate.gameScore;
				}
				break;
			}
			else
			{
				break;
			}
		}
		
		for(int i=0;i<5;i++)
		{
			PlayerPrefs.SetInt("TopScoreNO."+i,topScores[i]);
		}
	}
	
	/// <summary>
	/// Unset slots read as 0, so until five scores are saved, any positive score gets in.
	/// </summary>
	public static int[] GetTopScore()
	{
		int[] topScores=new int[5];
		for(int i=0;i<5;i++)
		{
			topScores[i]=PlayerPrefs.GetInt("TopScoreNO."+i);
		}
		return topScores;
	}
}
