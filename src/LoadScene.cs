/*
 * Streams the endless road, traffic and pickups around the player's car. It keeps three road
 * pieces: when the newest comes within 300 units, it recycles the oldest, appends a new piece and
 * lays pickups past the end of the road that was last. Traffic is a list ordered by distance
 * ahead. The nearest car is recycled once it is 20 units behind the player, and a new car is added
 * whenever the farthest is less than 120 units ahead.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadScene : MonoBehaviour {

	public static LoadScene inter;
	public Road startRoad;
	
	private List<Road> inSceneRoad=new List<Road>();
	private List<Car> inSceneCar=new List<Car>();
	
	GameObject goldObj;
	GameObject N2OObj;
	GameObject invincibleObj;
	GameObject magnetObj;
	
	public List<Car> getSceneCar{
		get{
			return inSceneCar;
		}
	}
	
	void Awake () {
		inter=this;
		
		GameObject obj=(GameObject)Instantiate(startRoad.gameObject);
		
		goldObj=Resources.Load("Props/Gold",typeof(GameObject)) as GameObject;
		N2OObj=Resources.Load("Props/N2O",typeof(GameObject)) as GameObject;
		invincibleObj=Resources.Load("Props/Invincible",typeof(GameObject)) as GameObject;
		magnetObj=Resources.Load("Props/Magnet",typeof(GameObject)) as GameObject;
		
		Road road=obj.GetComponent<Road>();
		inSceneRoad.Add(road);
		AddRoad();
		AddCar();
	}
	
	void Start () {
		ObjectPool.Init();
	}
	
	Vector3 endPos;
	void Update () {
		if(Vector3.Distance(inSceneRoad[inSceneRoad.Count-1].transform.position,GameManger.getCurCar.transform.position)<300)
		{
			ObjectPool.HidRoad(inSceneRoad[0]);
			inSceneRoad.Remove(inSceneRoad[0]);
			endPos=inSceneRoad[inSceneRoad.Count-1].endPoint.position;
			AddRoad();
			AddProps();

		}
		if(inSceneCar.Count>0)
		{
			if(GameManger.getCurCar.transform.position.z-inSceneCar[0].transform.position.z>20)
			{
				ObjectPool.HidCar(inSceneCar[0]);
				inSceneCar.Remove(inSceneCar[0]);
				
				
			}
			
			if(GameManger.getCurCar.transform.position.z-inSceneCar[inSceneCar.Count-1].transform.position.z>-120)
			{
				AddCar();
				
			}
		}
	}
	
	void AddRoad()
	{
		while(inSceneRoad.Count<3)
		{
			// Each new piece is a random successor of the current last piece and is placed at that
			// piece's end point.
			inSceneRoad.Add(ObjectPool.AddRoad(inSceneRoad[inSceneRoad.Count-1].GetRandomConnectRoad(),inSceneRoad[inSceneRoad.Count-1]));
		}
	}
	
	void AddCar()
	{
		int numberIndex=Random.Range(0,3);
		// The int overload gives 20 to 79. Each car is placed that far ahead of the previous car,
		// or of the player when there is none.
		float posZ=Random.Range(20,80);
		
		// Lanes 0, 1 and 2 map to x = -4, 0 and 4.
		float posX=numberIndex*4-4;
		float posZTemp=posZ+GameManger.getCurCar.transform.position.z;
		if(inSceneCar.Count>0)
		{
			 posZTemp=posZ+inSceneCar[inSceneCar.Count-1].transform.position.z;
		}
		
		Car car=ObjectPool.AddCar(GameManger.getCarContainer.GetRandomEnemyCar(),new Vector3(posX,0,posZTemp));
		car.SetTrackNumber(numberIndex);
		inSceneCar.Add(car);
	}
	
	void AddProps()
	{
		for(int i=0;i<5;i++)
		{
			int numberIndex=Random.Range(0,3);
			
			float posX=numberIndex*4-4;
			
			for(int j=0;j<10;j++)
			{
				
				GameObject obj=goldObj;
				// Draws below 0.03 on the 0.01 to 1 range come up about 2% of the time. Such a
				// slot gets N2O, a magnet or invincibility, with equal chance, instead of gold.
				float random=Random.Range(0.01f,1f);
				if(random<0.03f)
				{
					int propsType=Random.Range(0,3);
					switch(propsType)
					{
					case 0:
						obj=N2OObj;
						break;
					case 1:
						obj=magnetObj;
						break;
					case 2:
						obj=invincibleObj;
						break;
					}
				}
				// Five rows 70 units apart, each of ten coins 4 units apart in one random lane,
				// covering 0 to 316 units past endPos.
				Vector3 pos=new Vector3(posX,0,i*70+j*4+endPos.z);
				ObjectPool.AddObject(ObjectType.Props,obj,pos);
			}
		}
	}
	
	/// <summary>
	/// True when another scene car is ahead of obj by less than dir on z and within 1 unit on x.
	/// </summary>
	public static bool InCarDir(Car obj,float dir)
	{
		for(int i=0;i<inter.getSceneCar.Count;i++)
		{
			if(inter.getSceneCar[i]!=obj)
			{
				float zPosDistance=inter.getSceneCar[i].transform.position.z-obj.transform.position.z;
				float xPosDistance=Mathf.Abs(inter.getSceneCar[i].transform.position.x-obj.transform.position.x);
				if(zPosDistance<dir&&zPosDistance>0&&xPosDistance<1)
				{
					return true;
				}
			}
		}
		return false;
	}
}
