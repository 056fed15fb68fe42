/*
 * Drives one pickup. Collected coins fly to the top-left screen corner and shrink, and while the
 * shared magnet flag is set, nearby coins are pulled to the car. Initiate applies a pickup's
 * effect; nitro, invincibility and magnet pickups are pooled right away. Pickups more than 20
 * units behind the player are returned to the pool unless they are animating.
 */
using UnityEngine;

public class Props : MonoBehaviour {

	public PropsType propsType;
	public GameObject modelObj;
	Transform myTransform;
	
	public static bool isMagnet=false;
	
	
	bool playAnimation;
	Vector3 goPosition;
	bool isUsed;
	
	void Awake()
	{
		myTransform=transform;
	}
	
	/// <summary>
	/// Undoes AddGold's reparenting to the camera and its shrinking, so a reused coin starts
	/// unparented at scale 1.
	/// </summary>
	void Init()
	{
		myTransform.parent=null;
		myTransform.position=Vector3.zero;
		myTransform.localScale=Vector3.one;
		myTransform.localEulerAngles=Vector3.zero;

		
		playAnimation=false;
		isUsed=false;
	}
	
	void Update()
	{
		if(!playAnimation&&GameManger.getCurCar.transform.position.z-myTransform.position.z>20)
		{
			Init();
			ObjectPool.HideObject(ObjectType.Props,gameObject);
			return;
		}
		switch(propsType)
		{
		case PropsType.Gold:
			GoldManger();
			break;
		}
	}
	
	void GoldManger()
	{
		if(playAnimation)
		{
			myTransform.localPosition+=(goPosition-myTransform.localPosition)*Time.deltaTime*10;
			myTransform.Rotate(0,360*Time.deltaTime,0);
			myTransform.localScale-=Vector3.one*4*Time.deltaTime;
			
			// Shrinking 4 per second from scale 1 passes 0.1 after about 0.23 seconds when the
			// camera is unscaled.
			if(myTransform.lossyScale.x<0.1f)
			{
				Init();
				ObjectPool.HideObject(ObjectType.Props,gameObject);
			}
		}
		else
		{
			if(isMagnet)
			{
				// The test is one-sided, so coins just behind the car are grabbed too. isUsed
				// keeps a grabbed coin homing after it leaves that range.
				if(myTransform.position.z-GameManger.getCurCar.transform.position.z<13&&!isUsed)
				{
					isUsed=true;
				}
				if(isUsed)
				{
					myTransform.position+=(GameManger.getCurCar.transform.position+Vector3.up*3-myTransform.position)*Time.deltaTime*10;
					if(Mathf.Abs(myTransform.position.x-GameManger.getCurCar.transform.position.x)<1)
					{
						if(myTransform.position.z-GameManger.getCurCar.transform.position.z<1)
						{
							AddGold();
						}
					}
				}
			}
		}
	}
		
	public void Initiate()
	{
		if(!playAnimation)
		{
			switch(propsType)
			{
			case PropsType.N2O:
				AudionManger.inter.Play("N2O");
				GameManger.getCurCar.N2O+=50;
				ObjectPool.HideObject(ObjectType.Props,gameObject);
				break;
			case PropsType.Gold:
				// isUsed keeps a coin that the magnet already collected, or that is touched twice,
				// from counting again.
				if(!isUsed)
				{
					isUsed=true;
					AddGold();
				}

				break;
			case PropsType.Invincible:
				GameManger.DoInvincible();
				ObjectPool.HideObject(ObjectType.Props,gameObject);
				break;
			case PropsType.Magnet:
				GameManger.DoMagnet();
				ObjectPool.HideObject(ObjectType.Props,gameObject);
				break;
			}
		}
	}
	
	void AddGold()
	{
		AudionManger.inter.Play("Gold");
		PlayerDate.playerGold++;
		
		myTransform.parent=Camera.main.transform;
		// Screen point (0, height) is the top-left corner, and depth 13 places it 13 units in
		// front of the camera. The point is converted to camera-local space because the coin is
		// now the camera's child.
		goPosition=Camera.main.transform.InverseTransformPoint(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width*0,Screen.height*1,13)));
		playAnimation=true;
	}
}
