/*
 * Spawns rockets from this object's position, one at a time. FlagRoketIsLive moves from 0 (aiming)
 * to 1 (spawn) to 2 (waiting). It returns to 0 once the spawned rocket, tracked only by its name,
 * no longer exists. While aiming, it draws a random x target each frame and fires when this
 * object's x is within 0.01 of that target.
 */
using UnityEngine;

public class RoketFire : MonoBehaviour {
	public GameObject RoketBec;	
	public GameObject RoketBec1 ;
	public GameObject FindRocet;
	public int NumRocet;
	public float XBoatPosition;//x Lodki
	public float YBoatPosition;
	public int RocetNumberPoiskFlag;//Flag of Number of Rocet  
	public GameObject RocetDubler;
	public int FlagRoketIsLive;
	public float FireCoordinate;
	public float FlagZnakFireKoordinate;
	public void Start () {
	 FlagRoketIsLive=0; //Roket is not live
	} //Start ()
	
	
	public void Update () {
		
		
		XBoatPosition = gameObject.transform.position.x;
		YBoatPosition = gameObject.transform.position.y;
		
		if (FlagRoketIsLive==0)
		{
			// Four values in 0..1 sum to 0..4, clustered near 2; a rounded coin flip of 0 then
			// negates it, e.g. 2.3 becomes -2.3.
			FireCoordinate=(Random.value+Random.value+Random.value+Random.value);
			FlagZnakFireKoordinate=Mathf.RoundToInt(Random.value);
			if(FlagZnakFireKoordinate==0)FireCoordinate=FireCoordinate*(-1);
			// A new target is drawn every frame, so firing is a per-frame chance: with x at 1.5, a
			// target of 1.495 fires and 1.52 does not.
			if((XBoatPosition>=(FireCoordinate-(0.01f))) && (XBoatPosition<=(FireCoordinate+(0.01f))))FlagRoketIsLive=1;
			
		} //if (FlagRoketIsLive==0) 
		
		if (FlagRoketIsLive==1)
		{ 
			// Each rocket takes the first name slot that no live rocket holds.
			RocetNumberPoiskFlag=0;
			// If all three names are taken, NumRocet keeps its previous value.
			if(RocetNumberPoiskFlag==0){FindRocet=GameObject.Find("RoketBec10");if (FindRocet==null){NumRocet=0;RocetNumberPoiskFlag=1;}} 
			if(RocetNumberPoiskFlag==0){FindRocet=GameObject.Find("RoketBec11");if (FindRocet==null){NumRocet=1;RocetNumberPoiskFlag=1;}}
			if(RocetNumberPoiskFlag==0){FindRocet=GameObject.Find("RoketBec12");if (FindRocet==null){NumRocet=2;RocetNumberPoiskFlag=1;}}
			// Spawns at the target x, 0.12 above this object, at z 4, named e.g. RoketBec10 for
			// slot 0.
			RoketBec1= Instantiate(RoketBec, new Vector3(FireCoordinate,YBoatPosition+0.12f,4f), transform.rotation);
			RoketBec1.name = "RoketBec1"+NumRocet;
			FlagRoketIsLive=2;
			
		} //if (FlagRoketIsLive==1)
	
		if (FlagRoketIsLive==2)
		{
			
			if(NumRocet==0){RocetDubler=GameObject.Find("RoketBec10"); if(RocetDubler==null)FlagRoketIsLive=0;}
			if(NumRocet==1){RocetDubler=GameObject.Find("RoketBec11"); if(RocetDubler==null)FlagRoketIsLive=0;}
			if(NumRocet==2){RocetDubler=GameObject.Find("RoketBec12"); if(RocetDubler==null)FlagRoketIsLive=0;}
		} //if (FlagRoketIsLive==2)
		
	} //Update()
	
} //RocketFire
