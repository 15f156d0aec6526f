/*
 * Moves one dropped bomb. Start spawns its parts at the ship's x position, and Update moves them
 * down until BombBeck is gone. Then the air object is removed after half a second and this object
 * at once. BombPic hangs under BombBeck and Bomb_Light under BombPic, so moving BombBeck carries
 * both.
 */
using UnityEngine;

public class BombEmpty : MonoBehaviour
{
public float StartVertikalSpeed;
public float Zamedlenye;
public float RelativeVertikalSpeed;
public GameObject BombPic;
public Transform Bomb_Air;
public Transform Bomb_Air_this;
public GameObject BombBeck;
public GameObject Bomb_Light;
public GameObject DestroyObj;
public	int LightFlag;
/// <summary>
/// Static, so every live bomb overwrites this each frame from its own BombBeck.
/// </summary>
static public int ExplosionFlag = 0;
static public int ShotDamage = 1;
static public int isEnemyShot = 0;
//********************************************************************
	void Start ()
	{
	StartVertikalSpeed = 1;
	RelativeVertikalSpeed = 0.4F;
    // The prefab field is replaced by its instance, and BombPic and Bomb_Light below work the same
    // way.
    BombBeck = Instantiate(BombBeck, new Vector3 (Ship.ShipX, 1.5F, 3), transform.rotation);
	BombBeck.name = "BombBeck";
	BombBeck.transform.parent = gameObject.transform;
    Bomb_Air_this = Instantiate(Bomb_Air, new Vector3 (Ship.ShipX, 1.5F, -1), transform.rotation);
	Bomb_Air_this.name = "Bomb_Air_this";
	// After this turn, translating along local -z follows BombBeck's fall.
	Bomb_Air_this.transform.Rotate (-90 , 0 , 0 , Space.Self);
    BombPic = Instantiate(BombPic, new Vector3 (Ship.ShipX, 1.5F, 1), transform.rotation);
	BombPic.name = "Bomb";
	BombPic.transform.parent = BombBeck.transform;
    Bomb_Light = Instantiate(Bomb_Light, new Vector3 (Ship.ShipX + 0.025F, 1.47F, 1), transform.rotation);
	Bomb_Light.name = "BombLight";
	Bomb_Light.transform.parent = BombPic.transform;
	}
	
//********************************************************************

	void Update () 
	{
	if(BombBeck) ExplosionFlag = 0;
	if(BombBeck == null) ExplosionFlag = 1;

        if (ExplosionFlag == 0 && MenuBottomActivate.RoundPause == 0)
	{

		LightFlag ++;
		// With Zamedlenye starting at 0, the speed goes 1, then 0.5, then 0.25, which is raised to
		// 0.4, and it stays at 0.4 from then on.
		StartVertikalSpeed -= Zamedlenye;
		if(StartVertikalSpeed >= RelativeVertikalSpeed){}
		else {StartVertikalSpeed = RelativeVertikalSpeed;	}
	BombBeck.transform.Translate(0 , - StartVertikalSpeed * Time.deltaTime , 0);	
	Bomb_Air_this.transform.Translate(0 , 0 , - StartVertikalSpeed * Time.deltaTime);
	BombPic.transform.Rotate(0 , 0, Time.deltaTime * 10 , Space.Self);

		if(LightFlag == 40)
		{
          Vector3 LightPosition;
        LightPosition = Bomb_Light.transform.position;
        LightPosition.z = -1;
        Bomb_Light.transform.position = LightPosition;
		}
		
		if(LightFlag == 80)
		{
          Vector3 LightPosition;
        LightPosition = Bomb_Light.transform.position;
        LightPosition.z = 4;
        Bomb_Light.transform.position = LightPosition;
			LightFlag = 0;
		}

	Zamedlenye = StartVertikalSpeed / 2;
	}

if(ExplosionFlag == 1)
	{
	Destroy(Bomb_Air_this.gameObject , 0.5F);
	Destroy(gameObject);
	}
	}	
}
