/*
 * Spawns one patrolling enemy: a carrier object, with an air effect and a sprite as its children,
 * starts on a random side and moves horizontally. At each border it turns back and jumps to a new
 * random height. Its number comes from the shared ForEnemy.KolEnemy counter, and
 * ForEnemy.killEnemy counts it when its health reaches 0. Movement halts while
 * MenuBottomActivate.RoundPause is nonzero.
 */
using UnityEngine;

[System.Serializable]
public class EnemyDose : MonoBehaviour {

	public GameObject Enemypic;
	public GameObject EnemyBeck;
	public GameObject EnemyUnoDestroy;
	public GameObject EnemyAir;
	/// <summary>
	/// World units per second; the sign gives the direction, and negative means left.
	/// </summary>
	public float EnemyUnoVehicle=0.6f;
	/// <summary>
	/// At 1 the speed drops to 0.2 and keeps its sign. At 0 the enemy is counted and destroyed.
	/// </summary>
	public int EnemyHeals=3;
	public int NumOfThis;
	[System.NonSerialized]
	public static float EnemyDamagex;
	/// <summary>
	/// Once the carrier passes either x limit, it is clamped back to that limit and reversed.
	/// </summary>
	public float LeftBorderFlag=-5;
	public float RigtBorderFlag=5;
	public int StartEnemyBeckX;
	public float StartEnemyBeckY;

	public void Start () {
		// Rounding a value in [0,1] gives 0 (spawn at x -4) or 1 (spawn at x 4).
		StartEnemyBeckX = Mathf.RoundToInt(Random.value);
		// The sum lies in [0,2] and is then negated. For example, 0.3 + 0.9 gives y = -1.2.
		StartEnemyBeckY = Random.value + Random.value;
		StartEnemyBeckY *=-1;
		// The counter is read before it is decremented, so each enemy gets the current number.
		// That number suffixes its object names.
		NumOfThis=ForEnemy.KolEnemy;
		ForEnemy.KolEnemy--;
		Debug.Log("NumOfThis="+NumOfThis);
		if(StartEnemyBeckX == 1){
			EnemyBeck = Instantiate(EnemyBeck, new Vector3(4, StartEnemyBeckY, 3), transform.rotation);
			EnemyBeck.name = "EnemyBeck" + NumOfThis;
			EnemyBeck.transform.parent = gameObject.transform;
		
			EnemyAir = Instantiate(EnemyAir, new Vector3(4.5f, StartEnemyBeckY, 1), transform.rotation);
			EnemyAir.name = "EnemyAir" + NumOfThis;
			EnemyAir.transform.Rotate(-90,0,0,Space.Self);
			EnemyAir.transform.parent = EnemyBeck.transform;
		
			Enemypic = Instantiate(Enemypic, new Vector3(4.03f, StartEnemyBeckY -0.25f, 1), transform.rotation);
			Enemypic.name = "Enemypic" + NumOfThis;
			// An enemy that starts on the right moves left. PovorotFlag 1 means it is heading left
			// and 2 means it is heading right.
			EnemyUnoVehicle*=-1;
			PovorotFlag=1;
			Enemypic.transform.parent = EnemyBeck.transform;
		}
		if(StartEnemyBeckX == 0){
			EnemyBeck = Instantiate(EnemyBeck, new Vector3(-4, StartEnemyBeckY, 3), transform.rotation);
			EnemyBeck.name = "EnemyBeck" + NumOfThis;
			EnemyBeck.transform.parent = gameObject.transform;
		
			EnemyAir = Instantiate(EnemyAir, new Vector3(-4.5f, StartEnemyBeckY, 1), transform.rotation);
			EnemyAir.name = "EnemyAir" + NumOfThis;
			EnemyAir.transform.Rotate(-90,0,0,Space.Self);
			EnemyAir.transform.parent = EnemyBeck.transform;
		
			Enemypic = Instantiate(Enemypic, new Vector3(-4.03f, StartEnemyBeckY -0.25f, 1), transform.rotation);
			Enemypic.name = "Enemypic" + NumOfThis;
			// Widens the sprite's x scale so it faces right. The turn steps of 2.4 later change
			// it back and forth between the two facings.
			Enemypic.transform.localScale += new Vector3(2.4f, 0, 0);
			PovorotFlag=2;
			Enemypic.transform.parent = EnemyBeck.transform;
		}
	}
	public int PovorotFlag;
	
	
	
	public void Update () {
		// For example, at 1 health a speed of -0.6 becomes -0.2.
		if(EnemyHeals == 1 && EnemyUnoVehicle>0) EnemyUnoVehicle = 0.2f;
		if(EnemyHeals == 1 && EnemyUnoVehicle<0) EnemyUnoVehicle = -0.2f;
		if(EnemyHeals == 0) {
			ForEnemy.killEnemy++;
			Destroy(gameObject);
		}
		// The air child sits 0.5 behind the carrier. Shifting it by 1 moves it to the new trailing
		// side, for example from +0.5 to -0.5 when the enemy turns right.
		if(EnemyBeck.transform.position.x<LeftBorderFlag){
			EnemyUnoVehicle *=-1;
			Vector3 pos=EnemyAir.transform.position;
			pos.x-=1;
			EnemyAir.transform.position=pos;
			
			Vector3 pos1=EnemyBeck.transform.position;
			pos1.x=LeftBorderFlag;
			EnemyBeck.transform.position=pos1;
			
			Enemypic.transform.localScale += new Vector3(2.4f, 0, 0);
			PovorotFlag=2;
			
			StartEnemyBeckY = Random.value + Random.value;
			StartEnemyBeckY *=-1;
			Vector3 pos2=EnemyBeck.transform.position;
			pos2.y=StartEnemyBeckY;
			EnemyBeck.transform.position=pos2;
			}
			

		if(EnemyBeck.transform.position.x>RigtBorderFlag){
			EnemyUnoVehicle *=-1;
			Vector3 pos=EnemyAir.transform.position;
			pos.x+=1;
			EnemyAir.transform.position=pos;
		
			Enemypic.transform.localScale += new Vector3(-2.4f, 0, 0);
			PovorotFlag=1;
			
			Vector3 pos1=EnemyBeck.transform.position;
			pos1.x=RigtBorderFlag;
			EnemyBeck.transform.position=pos1;
			StartEnemyBeckY = Random.value + Random.value;
			StartEnemyBeckY *=-1;
			Vector3 pos2=EnemyBeck.transform.position;
			pos2.y=StartEnemyBeckY;
			EnemyBeck.transform.position=pos2;
			}
			// The move runs after the border checks, so an overshoot is corrected on the next
			// frame. At 0.6 units per second and 60 fps, each step is 0.01.
			if(MenuBottomActivate.RoundPause ==0) EnemyBeck.transform.Translate(EnemyUnoVehicle * Time.deltaTime, 0, 0);
		
	}



}
