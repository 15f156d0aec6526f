/*
 * Moves the ship and runs a pulsing radar effect, both driven by shared flags in All. Start spawns
 * prefab e as a child and ShipBec under it. While All.RoundStartFlag is 0, Update builds three
 * radar objects once and fades them in and out one after another. It destroys them when the flag
 * is 1. It also eases a speed from All.ShipVechicle, keeps the ship's x within
 * LeftBorderFlag..RigtBorderFlag, moves the ship and publishes its x in the static ShipX.
 */
using UnityEngine;

public class Ship : MonoBehaviour {
	[System.NonSerialized]public static float ShipX;
	public GameObject e;
	public GameObject Ship1; //Teper Ctart 
	public float VechicleStart;
	
	public float DeltaVechicleStart;
	public float MaxShipSpeed;
	public GameObject ShipBec ;
	public GameObject ShipBec1 ;
	public GameObject RadarP0;
	public GameObject RadarP1 ;
	public GameObject Radar0;
	public GameObject Radar01;
	public GameObject Radar;
	public GameObject Radar1;
	public GameObject RadarDestroyer;
	public int RadarCheckP;
	public int RadarCheck;
	public int RadarCheck0;
	public int Vechicle;
	public float LeftBorderFlag;
	public float RigtBorderFlag;	
	public int nuzenRadar;
	/// <summary>
	/// Defaults only; values saved on the component in the scene or prefab override them.
	/// </summary>
	public Ship()
	{
		DeltaVechicleStart=0.01f;
		MaxShipSpeed=0.6f;
		LeftBorderFlag=-3;
		RigtBorderFlag=3;
	}
	public void Start () { 
		
		Ship1= Instantiate(e, new Vector3(0f,1.345f,1f), transform.rotation);
		Ship1.transform.parent=gameObject.transform; //Agitirovat' Ship
		ShipBec1= Instantiate(ShipBec, new Vector3(-0.01f,1.65f,4f), transform.rotation); 
		ShipBec1.transform.parent=Ship1.transform; //Agitirovat' Bec
		ShipBec1.name = "ShipBec1";
	
	} //Start ()
	
	public void Update () { 
		
		if(All.RoundStartFlag==0)
		{
		   // nuzenRadar stops a rebuild on every frame of state 0; state 1 clears it so the next
		   // round builds a fresh set.
		   if(nuzenRadar==0)
			{
				// All three start at alpha 0 at one spot, and their check flags are cleared so the
				// fade chain restarts.
				RadarP1= Instantiate(RadarP0, new Vector3(0f,-0.23f,1f), transform.rotation);
				RadarP1.name = "RadarP1";
				Color temp=RadarP1.renderer.material.color;
				temp.a=0;
				RadarP1.renderer.material.color=temp;			
				Radar01= Instantiate(Radar0, new Vector3(0f,-0.23f,1f), transform.rotation);
				Radar01.name = "Radar01";
				Color temp0=Radar01.renderer.material.color;
				temp0.a=0;
				Radar01.renderer.material.color=temp0;
				Radar1= Instantiate(Radar, new Vector3(0f,-0.23f,1f), transform.rotation);
				Radar1.name = "Radar1";
				Color temp1=Radar1.renderer.material.color;
				temp1.a=0;
				Radar1.renderer.material.color=temp1;
				RadarCheckP=0;
				RadarCheck0=0;
				RadarCheck=0;
				nuzenRadar=1;
			}
		} //if(All.RoundStartFlag==0)
		if(All.RoundStartFlag==1)
		{
			RadarDestroyer=GameObject.Find("RadarP1");Destroy(RadarDestroyer);
			RadarDestroyer=GameObject.Find("Radar01");Destroy(RadarDestroyer);
			RadarDestroyer=GameObject.Find("Radar1");Destroy(RadarDestroyer);
			nuzenRadar=0;
		}
		
		// Steps are per frame, not scaled by Time.deltaTime: RadarP1 rises 0.02 to 0.5 (about 25
		// frames), then falls. The fall continues while RadarCheckP is 1, so its alpha stays at or
		// below 0 and keeps the next stage open.
		if(RadarP1)
		{
			if(RadarP1.renderer.material.color.a<0.5f && RadarCheckP==0)
			{
				float a=RadarP1.renderer.material.color.a+0.02f;
				Color temp=RadarP1.renderer.material.color;
				temp.a=a;
				RadarP1.renderer.material.color=temp;
			}
			if(RadarP1.renderer.material.color.a>=0.5f) RadarCheckP=1;
			if(RadarCheckP==1) 
			{
				float a=RadarP1.renderer.material.color.a-0.02f;
				Color temp=RadarP1.renderer.material.color;
				temp.a=a;
				RadarP1.renderer.material.color=temp;
			}
			
		}
		if(Radar01)if(RadarCheckP==1)
		{
			// Radar01 starts only after RadarP1 has faded out, rising 0.016 to 0.4 and falling at
			// the same rate.
			if(RadarP1.renderer.material.color.a<=0){
			if(Radar01.renderer.material.color.a<0.4f && RadarCheck0==0)
			{
				float a=Radar01.renderer.material.color.a+0.016f;
				Color temp=Radar01.renderer.material.color;
				temp.a=a;
				Radar01.renderer.material.color=temp;
			}
			if(Radar01.renderer.material.color.a>=0.4f) RadarCheck0=1;
			if(RadarCheck0==1) 
			{
				float a=Radar01.renderer.material.color.a-0.016f;
				Color temp=Radar01.renderer.material.color;
				temp.a=a;
				Radar01.renderer.material.color=temp;
			}
			
		}}
		if(Radar1)if(RadarCheck0==1) {
			// Radar1 follows Radar01 the same way, rising 0.012 to 0.3 and falling at 0.005, about
			// 60 frames.
			if(Radar01.renderer.material.color.a<=0){
			if(Radar1.renderer.material.color.a<0.3f && RadarCheck==0)
			{
				float a=Radar1.renderer.material.color.a+0.012f;
				Color temp=Radar1.renderer.material.color;
				temp.a=a;
				Radar1.renderer.material.color=temp;
			}
			if(Radar1.renderer.material.color.a>=0.3f) RadarCheck=1;
			if(RadarCheck==1)
			{
				float a=Radar1.renderer.material.color.a-0.005f;
				Color temp=Radar1.renderer.material.color;
				temp.a=a;
				Radar1.renderer.material.color=temp;
			}
		}
		}
		
		Vechicle=All.ShipVechicle;

         
		
		// With the defaults, 1 drives speed down 0.02 a frame to -0.6 and 2 drives it up to 0.6.
		// 0, which the pause menu sets, coasts it toward 0 by 0.01 a frame: 30 frames to full
		// speed, 60 to stop.
		if(All.ShipVechicle==1) {
			VechicleStart-=DeltaVechicleStart*2;
			if(VechicleStart<=-MaxShipSpeed)VechicleStart=-MaxShipSpeed;}
		if(All.ShipVechicle==2) {
			VechicleStart+=DeltaVechicleStart*2;
			if(VechicleStart>=MaxShipSpeed)VechicleStart=MaxShipSpeed;}
		if(All.ShipVechicle==0) {	if(VechicleStart<0) VechicleStart=VechicleStart+DeltaVechicleStart;
									if(VechicleStart>0) VechicleStart=VechicleStart-DeltaVechicleStart;
										}
		
		
		// After this clamp the check below always passes, so the ship can still step past a border
		// by one frame's travel and is pulled back on the next frame.
		if(Ship1.transform.position.x<LeftBorderFlag)
		{
			Vector3 temp=Ship1.transform.position;
			temp.x=LeftBorderFlag;
			Ship1.transform.position=temp;
		}
		
		if(Ship1.transform.position.x>RigtBorderFlag)
		{
			Vector3 temp=Ship1.transform.position;
			temp.x=RigtBorderFlag;
			Ship1.transform.position=temp;	
		}
		
		
		if(!(Ship1.transform.position.x<LeftBorderFlag) && !(Ship1.transform.position.x>RigtBorderFlag))
		{
			// Moves in local space at VechicleStart units per second; e.g. 0.6 over a 0.02 s frame
			// moves 0.012.
			Ship1.transform.Translate((VechicleStart*Time.deltaTime), 0f, 0f);	
			ShipX = Ship1.transform.position.x;

		}
		
	} //Update ()
} //Ship	
