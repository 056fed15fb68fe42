/*
 * Recycles road, car and pickup instances instead of destroying them. Hidden objects stay inactive
 * under one persistent root, in a list per ObjectType. A request takes the first pooled entry
 * whose name matches the prefab's name; otherwise it instantiates a copy given the prefab's name,
 * so that copy can match later. Init loads and pre-creates the prefabs once, and HideObject
 * returns objects to the pool, creating the root if needed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool {

	private static GameObject objectPool;
	private static Dictionary<string,List<GameObject>> poolObjects=new Dictionary<string, List<GameObject>>();
	public static void Init()
	{
		if(objectPool==null)
		{
			GameObject obj=new GameObject();
			obj.name="ObjectPool";
			Object.DontDestroyOnLoad(obj);
			objectPool=obj;
			
			GameObject go=Resources.Load("Road/Road_City",typeof(GameObject)) as GameObject;
			// Pre-created counts: 3 for each road prefab and each enemy car, 40 gold, and 4 each
			// of the other pickups.
			InitAddObject(ObjectType.Road,go,3);
			
			GameObject roadObj02=Resources.Load("Road/Road_City02",typeof(GameObject)) as GameObject;
			InitAddObject(ObjectType.Road,roadObj02,3);
			
			GameObject obj01=Resources.Load("Car/AICar/Enemy01",typeof(GameObject)) as GameObject;
			GameObject obj02=Resources.Load("Car/AICar/Enemy02",typeof(GameObject)) as GameObject;
			GameObject obj03=Resources.Load("Car/AICar/Enemy03",typeof(GameObject)) as GameObject;
			GameObject obj04=Resources.Load("Car/AICar/Enemy04",typeof(GameObject)) as GameObject;
			GameObject obj05=Resources.Load("Car/AICar/Enemy05",typeof(GameObject)) as GameObject;
			
			InitAddObject(ObjectType.Car,obj01,3);
			InitAddObject(ObjectType.Car,obj02,3);
			InitAddObject(ObjectType.Car,obj03,3);
			InitAddObject(ObjectType.Car,obj04,3);
			InitAddObject(ObjectType.Car,obj05,3);
			
			GameObject obj_gold=Resources.Load("Props/Gold",typeof(GameObject)) as GameObject;
			InitAddObject(ObjectType.Props,obj_gold,40);
			
			GameObject obj_n2o=Resources.Load("Props/N2O",typeof(GameObject)) as GameObject;
			InitAddObject(ObjectType.Props,obj_n2o,4);
			
			GameObject obj_invincible=Resources.Load("Props/Invincible",typeof(GameObject)) as GameObject;
			InitAddObject(ObjectType.Props,obj_invincible,4);
			
			GameObject obj_magnet=Resources.Load("Props/Magnet",typeof(GameObject)) as GameObject;
			InitAddObject(ObjectType.Props,obj_magnet,4);
		}
	}
		
	public static void InitAddObject(ObjectType type,GameObject go,int number)
	{
		List<GameObject> objs=new List<GameObject>();
		for(int i=0;i<number;i++)
		{
			GameObject obj=AddObject(type,go);
			objs.Add(obj);
		}
		// All copies are created before any is hidden. Hiding each one at once would let the next
		// AddObject take it straight back, leaving only one instance.
		for(int i=0;i<objs.Count;i++)
		{
			HideObject(type,objs[i]);
		}
	}
	
	public static GameObject AddObject(ObjectType type,GameObject obj)
	{
		return AddObject(type,obj,Vector3.zero,null);
	}
	
	public static GameObject AddObject(ObjectType type,GameObject obj,Vector3 pos)
	{
		return AddObject(type,obj,pos,null);
	}
	
	public static GameObject AddObject(ObjectType type,GameObject obj,Vector3 pos,Transform parent)
	{
		string key=type.ToString();
		if(!poolObjects.ContainsKey(key))
		{
			poolObjects.Add(key,new List<GameObject>());
		}
		List<GameObject> objs=poolObjects[key];
		if(objs.Count>0)
		{
			for(int i=0;i<objs.Count;i++)
			{
				// Entries that Unity has destroyed compare equal to null and are passed over.
				if(objs[i]!=null&&objs[i].name==obj.name)
				{
					GameObject returnObj=objs[i];
					returnObj.SetActive(true);
					returnObj.transform.position=pos;
					returnObj.transform.parent=parent;
					objs.Remove(returnObj);
					return returnObj;
				}
			}
		}

		GameObject ret=(GameObject)GameObject.Instantiate(obj);
		ret.name=obj.name;
		ret.transform.position=pos;
		ret.transform.parent=parent;
		return ret;
	}
	
	public static void HideObject(ObjectType type,GameObject obj)
	{
		string key=type.ToString();
		if(!poolObjects.ContainsKey(key))
		{
			poolObjects.Add(key,new List<GameObject>());
		}
		List<GameObject> objs=poolObjects[key];

		objs.Add(obj);
		obj.SetActive(false);
		// Init sets objectPool before it hides anything, so this call does not re-enter Init.
		if(objectPool==null)
		{
			Init();
		}
		obj.transform.parent=objectPool.transform;
	}

	public static Road AddRoad(Road obj)
	{
		return AddObject(ObjectType.Road,obj.gameObject).GetComponent<Road>();
	}
	
	public static Road AddRoad(Road obj,Road parent)
	{
		// The new road starts at the given road's endPoint.
		return AddObject(ObjectType.Road,obj.gameObject,parent.endPoint.position).GetComponent<Road>();
	}
	
	public static void HidRoad(Road obj)
	{
		HideObject(ObjectType.Road, obj.gameObject);
	}
	
	public static Car AddCar(Car car,Vector3 pos)
	{
		GameObject obj=AddObject(ObjectType.Car,car.gameObject,pos);
		Car carTemp=obj.GetComponent<Car>();
		
		// Pooled cars may come back rotated or still moving, so rotation and velocities are reset.
		// Gravity is turned off and the collider made a trigger only when a rigidbody exists.
		obj.transform.localEulerAngles=Vector3.zero;

		if(obj.rigidbody!=null)
		{
			obj.rigidbody.useGravity=false;
			obj.rigidbody.velocity=Vector3.zero;
			obj.rigidbody.angularVelocity=Vector3.zero;
			
			if(obj.collider!=null)
			{
				obj.collider.isTrigger=true;
			}
		}

		carTemp.Init();
		return carTemp;
	}
	
	public static void HidCar(Car car)
	{
		HideObject(ObjectType.Car, car.gameObject);
	}
}
