/*
 * Drives one patrolling enemy with the same pattern as the faster, weaker enemy script: a random
 * spawn side and height, a carrier with air and sprite children, and bounces at the borders that
 * pick a new random height. This one moves at 0.5 with 4 health and flips its sprite in steps of
 * 2. It takes a number from ForEnemy.KolEnemy and adds to ForEnemy.killEnemy on death.
 */
using UnityEngine;

[System.Serializable]
public class EnemyTrese : MonoBehaviour {

	public GameObject Enemypic;
	public GameObject EnemyBeck;
	public GameObject EnemyUnoDestroy;
	public GameObject EnemyAir;
	/// <summary>
	/// The sign sets the direction. It is negated for a right-side spawn and again at each border.
	/// </summary>
	public float EnemyUnoVehicle=0.5f;
	/// <summary>
	/// It takes four hits in total, but slows to 0.2 only at the last point of health.
	/// </summary>
	public int EnemyHeals=4;
	public int NumOfThis;
	[System.NonSerialized]
	public static float EnemyDamagex;
	public float LeftBorderFlag=-5;
	public float RigtBorderFlag=5;
	public int StartEnemyBeckX;
	public float StartEnemyBeckY;

	public void Start () {
		// 0 spawns the enemy at x -4 moving right, and 1 spawns it at x 4 moving left.
		StartEnemyBeckX = Mathf.RoundToInt(Random.value);
		StartEnemyBeckY = Random.value + Random.value;
		StartEnemyBeckY *=-1;
		// Reading and then decrementing gives consecutive enemies descending numbers, which suffix
		// the names of their objects.
		NumOfThis=ForEnemy.KolEnemy;
		ForEnemy.KolEnemy--;
		Debug.Log("NumOfThis="+NumOfThis);
		if(StartEnemyBeckX == 1){
			EnemyBeck = Instantiate(EnemyBeck, new Vector3(4, StartEnemyBeckY, 3), transform.rotation);
			EnemyBeck.name = "EnemyBeck" + NumOfThis;
			EnemyBeck.transform.parent = gameObject.transform;
		
			EnemyAir = Instantiate(EnemyAir, new Vector3(4.5f, StartEnemyBeckY, 1), transform.rotation);
			EnemyAir.name = "EnemyAir" + NumOfThis;
			// Turns the air effect -90 degrees about its own x axis before it is parented.
			EnemyAir.transform.Rotate(-90,0,0,Space.Self);
			EnemyAir.transform.parent = EnemyBeck.transform;
		
			Enemypic = Instantiate(Enemypic, new Vector3(4.03f, StartEnemyBeckY -0.25f, 1), transform.rotation);
			Enemypic.name = "Enemypic" + NumOfThis;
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
			// The x scale grows by 2 to face right; the turns step by the same 2.
			Enemypic.transform.localScale += new Vector3(2, 0, 0);
			PovorotFlag=2;
			Enemypic.transform.parent = EnemyBeck.transform;
		}
	}
	public int PovorotFlag;
	
	
	
	public void Update () {
		// For example, 0.5 becomes 0.2 at the last point of health, and the sign is kept.
		if(EnemyHeals == 1 && EnemyUnoVehicle>0) EnemyUnoVehicle = 0.2f;
		if(EnemyHeals == 1 && EnemyUnoVehicle<0) EnemyUnoVehicle = -0.2f;
		if(EnemyHeals == 0) {
			ForEnemy.killEnemy++;
			Destroy(gameObject);
		}
		// The carrier is clamped to -5 and reversed, and the air child moves 1 unit so that it
		// trails again. The sprite widens by 2 to face right.
		if(EnemyBeck.transform.position.x<LeftBorderFlag){
			EnemyUnoVehicle *=-1;
			Vector3 pos=EnemyAir.transform.position;
			pos.x-=1;
			EnemyAir.transform.position=pos;
			
			Vector3 pos1=EnemyBeck.transform.position;
			pos1.x=LeftBorderFlag;
			EnemyBeck.transform.position=pos1;
			
			Enemypic.transform.localScale += new Vector3(2, 0, 0);
			PovorotFlag=2;
			
			StartEnemyBeckY = Random.value + Random.value;
			StartEnemyBeckY *=-1;
			Vector3 pos2=EnemyBeck.transform.position;
			pos2.y=StartEnemyBeckY;
			EnemyBeck.transform.position=pos2;
			}
			

		// Mirrors the left turn: the speed flips negative, the air child moves +1, and the scale
		// shrinks by 2.
		if(EnemyBeck.transform.position.x>RigtBorderFlag){
			EnemyUnoVehicle *=-1;
			Vector3 pos=EnemyAir.transform.position;
			pos.x+=1;
			EnemyAir.transform.position=pos;
		
			Enemypic.transform.localScale += new Vector3(-2, 0, 0);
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
			// Local-space move of speed times frame time. It is skipped while paused, but the
			// border checks still run.
			if(MenuBottomActivate.RoundPause ==0) EnemyBeck.transform.Translate(EnemyUnoVehicle * Time.deltaTime, 0, 0);
		
	}



}
