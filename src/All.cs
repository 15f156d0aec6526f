/*
 * Runs a round-based game from Update, driven by static integer flags. RoundFlag picks the round:
 * 1 to 10 are played, 11 means won and 12 means dead. RoundStartFlag picks the phase: 1 fades in a
 * two-digit round banner and waits for input, 0 spawns the round's objects once, and 3 removes
 * them by name. At the end of phase 3 the game either advances RoundFlag or, after damage, replays
 * the same round. ShipLife and ShipDamageFlag drive the life counter and ship respawn. Objects are
 * found again through GameObject.Find, so each name set after Instantiate must match the name
 * searched for later.
 */
using UnityEngine;

public class All : MonoBehaviour {
	public GameObject Bottom;
	public GameObject Bottom1;
	public GameObject ShipEmpty;
	public GameObject ShipEmpty1;
	public GameObject ForBomb;
	public GameObject ForBomb1;
	public GameObject dno;
	public GameObject dno1;
	public GameObject ForEnemy;
	public GameObject ForEnemy1;
	public GameObject ForBombCount;
	public GameObject ForBombCount1;
	public GameObject RoundNumbVision;
	public GameObject RoundNumbVisionDop;
	/// <summary>
	/// Phase switch checked every frame. Being static, it is shared by all instances and reachable
	/// as All.RoundStartFlag, and NonSerialized keeps it out of the Inspector.
	/// </summary>
	[System.NonSerialized]
	public static int RoundStartFlag=1;
	/// <summary>
	/// Starts at 3 from its initializer, and Start does not reset it. The values 3, 2, 1 and 0 each
	/// select a Life prefab for the counter, and 0 also brings up the death screen.
	/// </summary>
	[System.NonSerialized]
	public static int ShipLife=3;
	public GameObject Life0;
	public GameObject Life1;
	public GameObject Life2;
	public GameObject Life3;
	public GameObject LifeWisualCount;
	/// <summary>
	/// Written every frame by the round table in Update; at RoundFlag 11 or 12 no entry matches, so
	/// it keeps its last value.
	/// </summary>
	[System.NonSerialized]
	public static int StartRoundEnemy;
	/// <summary>
	/// Once-per-round guard: the spawn block runs only while this is 0 and then sets it to 1, so it
	/// does not respawn every frame while RoundStartFlag stays 0.
	/// </summary>
	public int Edinozdy;
	
	/// <summary>
	/// Digit prefabs chosen by digit value when the round number is built, r0 for 0 through r9 for
	/// 9.
	/// </summary>
	public GameObject r1;
	public GameObject r2;
	public GameObject r3;
	public GameObject r4;
	public GameObject r5;
	public GameObject r6;
	public GameObject r7;
	public GameObject r8;
	public GameObject r9;
	public GameObject r0;
	
	public GameObject RDesyatky;
	public GameObject REdinicy;
	/// <summary>
	/// X positions of the tens and units digits on either side of the banner's centre.
	/// </summary>
	public float RDesyatkyX = -0.2f;
	public float REdinicyX = 0.2f;
	
	/// <summary>
	/// Scratch references filled by GameObject.Find just before Destroy; the clear-up phase also
	/// tests Destroyer2's last value.
	/// </summary>
	public GameObject Destroyer;
	public GameObject Destroyer2;
	public GameObject Dead;
	public GameObject Dead1;
	
	public GameObject Win;
	public GameObject Win1;
	public GameObject MenuBeck11;
	public GameObject MenuBeck12;
	/// <summary>
	/// 1 to 10 select the round's enemy and bomb counts, 11 shows the win screen and 12 is set on
	/// death; the banner only appears below 11.
	/// </summary>
	[System.NonSerialized]
	public static int RoundFlag;
	[System.NonSerialized]
	public static int StartMaxBomb;
	[System.NonSerialized]
	public static int ShipVechicle;
	/// <summary>
	/// While 1, the life counter is redrawn every frame and the clear-up replays the round instead
	/// of advancing. The next spawn then creates a new ship and sets this back to 0.
	/// </summary>
	[System.NonSerialized]
	public static int ShipDamageFlag;
	
	/// <summary>
	/// 0 means the next banner must be made transparent on creation; set to 1 once that is done and
	/// back to 0 when the banner is dismissed.
	/// </summary>
	public int RoundNumbVisionDopCheck;
	

	/// <summary>
	/// Starts at round 1 with its banner and creates the first ship. Later ships come only from the
	/// spawn block after damage, so this one needs the name ShipEmpty1 for the clear-up to find it.
	/// </summary>
	void Start () {
		RoundFlag=1;
		RoundStartFlag=1;
		RoundNumbVisionDopCheck =0;
		
		
		
		ShipEmpty1 = Instantiate(ShipEmpty, new Vector3(0, 0, 1), transform.rotation);
		ShipEmpty1.name ="ShipEmpty1";
		
	}
	
	void Update () {
		// The Dead1 null check limits this to one death screen and menu button; RoundFlag 12 then
		// falls outside both the round table and the banner.
		if(ShipLife==0 && Dead1 == null){
			RoundFlag=12;
			Dead1 = Instantiate(Dead, new Vector3(0, 0, 1), transform.rotation);
			Dead1.name ="Dead1";
			
			MenuBeck12 = Instantiate(MenuBeck11, new Vector3(0f, -2.1f, 3), transform.rotation);
			MenuBeck12.name ="MenuBeck";
		}
		
		// Reached when the clear-up advances past round 10. RoundStartFlag is then 1, but the
		// RoundFlag<11 guard skips the banner, so nothing spawns again.
		if(RoundFlag==11 && Win1 == null){
			Win1 = Instantiate(Win, new Vector3(0, 0, 1), transform.rotation);
			Win1.name ="Win1";
			
			MenuBeck12 = Instantiate(MenuBeck11, new Vector3(0f, -2.1f, 3), transform.rotation);
			MenuBeck12.name ="MenuBeck";
		}
		
		
		
		
		
		// ShipDamageFlag stays 1 until the next spawn, so the counter is destroyed and re-created
		// every frame until then.
		if(ShipLife==2 && ShipDamageFlag==1){
			Destroyer = GameObject.Find("LifeWisualCount");
			Destroy(Destroyer);
			
			LifeWisualCount = Instantiate(Life2, new Vector3(-1.56f, 2.18f, 1), transform.rotation);
			LifeWisualCount.name ="LifeWisualCount";
		}
		
		if(ShipLife==1 && ShipDamageFlag==1){
			Destroyer = GameObject.Find("LifeWisualCount");
			Destroy(Destroyer);
			
			LifeWisualCount = Instantiate(Life1, new Vector3(-1.56f, 2.18f, 1), transform.rotation);
			LifeWisualCount.name ="LifeWisualCount";
		}
		
		// At full life the counter is rebuilt every frame while a banner phase lasts, and the same
		// holds for zero lives below.
		if(ShipLife==3 && RoundStartFlag==1){
			Destroyer = GameObject.Find("LifeWisualCount");
			Destroy(Destroyer);
			
			LifeWisualCount = Instantiate(Life3, new Vector3(-1.56f, 2.18f, 1), transform.rotation);
			LifeWisualCount.name ="LifeWisualCount";
		}
		
		if(ShipLife==0 && RoundStartFlag==1){
			Destroyer = GameObject.Find("LifeWisualCount");
			Destroy(Destroyer);
			
			LifeWisualCount = Instantiate(Life0, new Vector3(-1.56f, 2.18f, 1), transform.rotation);
			LifeWisualCount.name ="LifeWisualCount";
		}
		
		
		
		// Enemy and bomb counts per round; for example round 3 gives 3 enemies and 9 bombs, and
		// round 7 gives 3 and 12.
		if(RoundFlag==1){
			StartRoundEnemy=1;
			StartMaxBomb=6;
		}if(RoundFlag==2){
			StartRoundEnemy=2;
			StartMaxBomb=6;
		}if(RoundFlag==3){
			StartRoundEnemy=3;
			StartMaxBomb=9;
		}if(RoundFlag==4){
			StartRoundEnemy=2;
			StartMaxBomb=9;
		}if(RoundFlag==5){
			StartRoundEnemy=3;
			StartMaxBomb=9;
		}if(RoundFlag==6){
			StartRoundEnemy=3;
			StartMaxBomb=9;
		}if(RoundFlag==7){
			StartRoundEnemy=3;
			StartMaxBomb=12;
		}if(RoundFlag==8){
			StartRoundEnemy=3;
			StartMaxBomb=12;
		}if(RoundFlag==9){
			StartRoundEnemy=3;
			StartMaxBomb=12;
		}if(RoundFlag==10){
			StartRoundEnemy=3;
			StartMaxBomb=12;
		}
		
		
		// The banner is created only while RoundNumbVisionDop is null, so its digits are made once
		// per round and then fade in across frames.
		if(RoundStartFlag == 1 && RoundFlag<11){
			if(RoundNumbVisionDop == null){
				RoundNumbVisionDop = Instantiate(RoundNumbVision, transform.position, transform.rotation);
				RoundNumbVisionDop.name = "RoundNumbVisionDop";
				
				if(RoundNumbVisionDopCheck==0){
					Color c_Transparent = RoundNumbVisionDop.renderer.material.color;
					c_Transparent.a = 0;
					RoundNumbVisionDop.renderer.material.color = c_Transparent;
					RoundNumbVisionDopCheck =1;
				}
				
				
				// Tens digit by integer division: RoundFlag 7 gives 0 and so r0, RoundFlag 10
				// gives 1 and so r1. Each digit starts at alpha 0 so it fades in with the banner.
				if(RoundFlag/10==0){
					RDesyatky = Instantiate(r0, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
					RDesyatky.name = "RDesyatky";
				}
				if(RoundFlag/10==1){
					RDesyatky = Instantiate(r1, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==2){
					RDesyatky = Instantiate(r2, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==3){
					RDesyatky = Instantiate(r3, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==4){
					RDesyatky = Instantiate(r4, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==5){
					RDesyatky = Instantiate(r5, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==6){
					RDesyatky = Instantiate(r6, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==7){
					RDesyatky = Instantiate(r7, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==8){
					RDesyatky = Instantiate(r8, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				if(RoundFlag/10==9){
					RDesyatky = Instantiate(r9, new Vector3(RDesyatkyX, 0, 0), transform.rotation);
					RDesyatky.name = "RDesyatky";
					Color c_Transparent = RDesyatky.renderer.material.color;
					c_Transparent.a = 0;
					RDesyatky.renderer.material.color = c_Transparent;
				}
				// Units digit as RoundFlag minus its tens times ten, i.e. RoundFlag % 10: 7 gives
				// 7 and so r7, 10 gives 0 and so r0.
				if(RoundFlag-RoundFlag/10*10==1){
					REdinicy = Instantiate(r1, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==2){
					REdinicy = Instantiate(r2, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==3){
					REdinicy = Instantiate(r3, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==4){
					REdinicy = Instantiate(r4, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==5){
					REdinicy = Instantiate(r5, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==6){
					REdinicy = Instantiate(r6, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==7){
					REdinicy = Instantiate(r7, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==8){
					REdinicy = Instantiate(r8, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==9){
					REdinicy = Instantiate(r9, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				if(RoundFlag-RoundFlag/10*10==0){
					REdinicy = Instantiate(r0, new Vector3(REdinicyX, 0, 0), transform.rotation);
					REdinicy.name = "REdinicy";
					Color c_Transparent = REdinicy.renderer.material.color;
					c_Transparent.a = 0;
					REdinicy.renderer.material.color = c_Transparent;
				}
				
				
			}
			
			
			// Runs every frame of the banner phase, adding 0.05 to each alpha, so starting from 0
			// the parts become fully opaque after about 20 frames.
			float Proz1=RoundNumbVisionDop.renderer.material.color.a +0.05f;
			Color c_Prog1 = RoundNumbVisionDop.renderer.material.color;
			c_Prog1.a = Proz1;
			RoundNumbVisionDop.renderer.material.color = c_Prog1;
			
			float Proz3=RDesyatky.renderer.material.color.a +0.05f;
			Color c_RDesyatky = RDesyatky.renderer.material.color;
			c_RDesyatky.a = Proz3;
			RDesyatky.renderer.material.color = c_RDesyatky;
			
			float Proz2=REdinicy.renderer.material.color.a +0.05f;
			Color c_REdinicy = REdinicy.renderer.material.color;
			c_REdinicy.a = Proz2;
			REdinicy.renderer.material.color = c_REdinicy;
			
			
			// A down-arrow press only counts once the units digit is fully opaque. Dismissing
			// switches to the spawn phase, with Edinozdy at 0 so the spawn runs once.
			if (Input.GetKeyDown("down")){
				if(REdinicy.renderer.material.color.a>=1) {
					RoundStartFlag=0;
					Edinozdy=0;
					
					
					Destroyer = GameObject.Find("RoundNumbVisionDop");
					Destroy(Destroyer);
					Destroyer = GameObject.Find("REdinicy");
					Destroy(Destroyer);
					Destroyer = GameObject.Find("RDesyatky");
					Destroy(Destroyer);	
					
					RoundNumbVisionDopCheck =0;
				}
				
			};
			// Any touch dismisses the banner under the same opacity rule as the down-arrow key.
			if(Input.touchCount > 0){ 
				if(REdinicy.renderer.material.color.a >= 1) {
					RoundNumbVisionDopCheck =0;
					Edinozdy=0;
					RoundStartFlag=0;
					
					
					Destroyer = GameObject.Find("RoundNumbVisionDop");
					Destroy(Destroyer);
					Destroyer = GameObject.Find("REdinicy");
					Destroy(Destroyer);
					Destroyer = GameObject.Find("RDesyatky");
					Destroy(Destroyer);	
				}
			}
		}
		
		// Creates the round's objects under the fixed names that the phase 3 clear-up looks up.
		if(RoundStartFlag == 0 && Edinozdy==0){
			Bottom1 = Instantiate(Bottom, new Vector3(0, 0, 1), transform.rotation);
			Bottom1.name ="Bottom1";
			
			// The ship is re-created only after damage, because only the damaged path of the
			// clear-up destroys ShipEmpty1.
			if(ShipDamageFlag==1){
			ShipEmpty1 = Instantiate(ShipEmpty, new Vector3(0, 0, 1), transform.rotation);
			ShipEmpty1.name ="ShipEmpty1";
			ShipDamageFlag=0;
			}
			
			ForBomb1 = Instantiate(ForBomb, new Vector3(0, 0, 1), transform.rotation);
			ForBomb1.name ="ForBomb1";
			
			
			// The clear-up below removes dno1 by name, so each round has one.
			dno1 = Instantiate(dno, new Vector3(0, -2.35f, 3), transform.rotation);
			dno1.name ="dno1";
			
			
			
			ForEnemy1 = Instantiate(ForEnemy, transform.position, transform.rotation);
			ForEnemy1.name = "ForEnemy1";
			
			ForBombCount1 = Instantiate(ForBombCount, transform.position, transform.rotation);
			ForBombCount1.name = "ForBombCount1";
			
			Edinozdy=1;
		}
		
		// This branch repeats every frame while RoundStartFlag stays 3, removing the round's
		// objects by name; GameObject.Find returns one match per call.
		if(RoundStartFlag==3){
			Destroyer = GameObject.Find("Bottom1");
			Destroy(Destroyer);
			
			Destroyer = GameObject.Find("ForBomb1");
			Destroy(Destroyer);
			
			Destroyer = GameObject.Find("ForEnemy1");
			Destroy(Destroyer);
			
			Destroyer = GameObject.Find("ForBombCount1");
			Destroy(Destroyer);
			
			Destroyer = GameObject.Find("dno1");
			Destroy(Destroyer);
			
			
			
			
			
			Destroyer2 = GameObject.Find("RoketBec10");
			Destroy(Destroyer2);
			Destroyer2 = GameObject.Find("RoketBec11");
			Destroy(Destroyer2);
			Destroyer2 = GameObject.Find("RoketBec12");
			Destroy(Destroyer2);
			
			// Destroy only takes effect at the end of the frame. Destroyer2 therefore stays
			// non-null in any frame where Bomb_Air_this was found, so the step below waits for a
			// frame with no such object.
			Destroyer2 = GameObject.Find("Bomb_Air_this");
			Destroy(Destroyer2);
			
			
			
			
			if(Destroyer2 == null){
				
				// Undamaged: clear the enemies and go to the next round's banner, e.g. RoundFlag 4
				// becomes 5.
				if(ShipDamageFlag==0){
					
					
					Destroyer2 = GameObject.Find("EnemyUno1");
					Destroy(Destroyer2);
					Destroyer2 = GameObject.Find("EnemyUno2");
					Destroy(Destroyer2);
					Destroyer2 = GameObject.Find("EnemyUno3");
					Destroy(Destroyer2);
					
					
					
					RoundFlag=RoundFlag+1;
					RoundStartFlag=1;
				}
				
				// Damaged: remove the ship and enemies but leave RoundFlag unchanged, so the same
				// round's banner shows again. ShipDamageFlag stays 1 until the next spawn
				// re-creates the ship.
				if(ShipDamageFlag==1){
					
					Destroyer = GameObject.Find("ShipEmpty1");
					Destroy(Destroyer);
					
					Destroyer2 = GameObject.Find("EnemyUno1");
					Destroy(Destroyer2);
					Destroyer2 = GameObject.Find("EnemyUno2");
					Destroy(Destroyer2);
					Destroyer2 = GameObject.Find("EnemyUno3");
					Destroy(Destroyer2);
					
					
					Destroyer2 = GameObject.Find("Bomb_Air_this");
					Destroy(Destroyer2);
					
					
					
					
					
					Destroyer2 = GameObject.Find("EnemyUno1");
					Destroy(Destroyer2);
					Destroyer2 = GameObject.Find("EnemyUno2");
					Destroy(Destroyer2);
					Destroyer2 = GameObject.Find("EnemyUno3");
					Destroy(Destroyer2);
					
					
					Destroyer2 = GameObject.Find("Bomb_Air_this");
					Destroy(Destroyer2);
					
					
					
					
					// Returning to phase 1 stops this clear-up and shows the banner for the
					// current RoundFlag again.
					RoundStartFlag=1;
				}
				
				
			
				
				
			}
			
			
			
			
			
			
			
			
			
			
		}
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
	
	
	}
}
