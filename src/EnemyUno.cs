/*
 * Spawns one enemy on a random side and at a random height, then moves it back and forth between
 * two x borders. At each border the enemy bounces and its art is flipped. Start clones the
 * EnemyBeck, EnemyAir and Enemypic objects and parents the last two under the EnemyBeck clone. It
 * also takes a number from the shared ForEnemy.KolEnemy counter. Update slows the enemy at one hit
 * point, and at zero it destroys the enemy and raises ForEnemy.killEnemy. It moves the body only
 * while MenuBottomActivate.RoundPause is 0.
 */
using System;
using UnityEngine;
    
[Serializable]
public class EnemyUno : MonoBehaviour
{
  
    public GameObject Enemypic;
    /// <summary>
    /// Speed in units per second along the body's local x axis. The sign gives the direction, so a
    /// negative value moves the enemy left.
    /// </summary>
    public float EnemyUnoVehicle = 0.4f;
    public int EnemyHeals = 2;
    public int NumOfThis;
    /// <summary>
    /// Side marker: 1 after spawning on or bouncing off the right border, 2 for the left.
    /// </summary>
    public int PovorotFlag;
    public GameObject EnemyBeck;
    [NonSerialized]
    public static float EnemyDamagex;
    
    public int StartEnemyBeckX;
    public float StartEnemyBeckY;
    public GameObject EnemyUnoDestroy;
    public float LeftBorderFlag = -5;
    public float RigtBorderFlag = 5;
    public GameObject EnemyAir;
    public virtual void Start()
    {
        // Random.value lies in [0,1], so rounding gives 0 or 1. That value picks the left or right
        // spawn side.
        StartEnemyBeckX = Mathf.RoundToInt(UnityEngine.Random.value);
        // The sum of two values in [0,1] is negated next, giving a height between -2 and 0. For
        // example, 0.3 + 0.9 gives -1.2.
        StartEnemyBeckY = UnityEngine.Random.value + UnityEngine.Random.value;
        StartEnemyBeckY *= -1;
        // Take the current count as this enemy's number, then lower it. ForEnemy keeps spawning
        // while the count is above zero.
        NumOfThis = ForEnemy.KolEnemy;
        ForEnemy.KolEnemy--;
        if ((StartEnemyBeckX == 1))
        {
            // Each Instantiate replaces the prefab reference in its field with the new clone, so
            // every later step moves the clones.
            EnemyBeck = UnityEngine.Object.Instantiate(EnemyBeck, new Vector3(4, StartEnemyBeckY, 3), this.transform.rotation);
            EnemyBeck.name = "EnemyBeck" + NumOfThis;
            EnemyBeck.transform.parent = this.gameObject.transform;
            // EnemyAir sits 0.5 beyond the body on the spawn side. The border bounces shift it by
            // 1 to mirror that offset.
            EnemyAir = UnityEngine.Object.Instantiate(EnemyAir, new Vector3(4.5f, StartEnemyBeckY, 1), this.transform.rotation);
            EnemyAir.name = "EnemyAir" + NumOfThis;
            EnemyAir.transform.Rotate(-90, 0, 0, Space.World);
            EnemyAir.transform.parent = EnemyBeck.transform;
            Enemypic = UnityEngine.Object.Instantiate(Enemypic, new Vector3(4.03f, (StartEnemyBeckY - 0.25f), 1), this.transform.rotation);
            Enemypic.name = "Enemypic" + NumOfThis;
            // Spawned on the right at x=4, so reverse the speed to head left toward
            // LeftBorderFlag.
            EnemyUnoVehicle *= -1;
            PovorotFlag = 1;
            Enemypic.transform.parent = EnemyBeck.transform;
        }
        if ((StartEnemyBeckX == 0))
        {
            EnemyBeck = UnityEngine.Object.Instantiate(EnemyBeck, new Vector3(-4, StartEnemyBeckY, 3), this.transform.rotation);
            EnemyBeck.name = "EnemyBeck" + NumOfThis;
            EnemyBeck.transform.parent = this.gameObject.transform;
            EnemyAir = UnityEngine.Object.Instantiate(EnemyAir, new Vector3(-4.5f, StartEnemyBeckY, 1), this.transform.rotation);
            EnemyAir.name = "EnemyAir" + NumOfThis;
            EnemyAir.transform.Rotate(-90, 0, 0, Space.World);
            EnemyAir.transform.parent = EnemyBeck.transform;
            Enemypic = UnityEngine.Object.Instantiate(Enemypic, new Vector3(-4.03f, (StartEnemyBeckY - 0.25f), 1), this.transform.rotation);
            Enemypic.name = "Enemypic" + NumOfThis;
            // Subtracting 2 from the x scale mirrors the picture when the scale starts at 1 (1
            // becomes -1). The border bounces add or subtract 2 to flip it again.
            Enemypic.transform.localScale = (Enemypic.transform.localScale + new Vector3(-2, 0, 0));
            PovorotFlag = 2;
            Enemypic.transform.parent = EnemyBeck.transform;
        }
    }

    public virtual void Update()
    {
        // At one hit point keep the direction but cut the speed to 0.2. The two checks cover
        // positive and negative speeds, and a speed of 0 stays 0.
        if (((EnemyHeals == 1) 
                    && !(EnemyUnoVehicle <= 0)))
        {
            EnemyUnoVehicle = 0.2f;
        }
        if (((EnemyHeals == 1) 
                    && !(EnemyUnoVehicle >= 0)))
        {
            EnemyUnoVehicle = -0.2f;
        }
        if ((EnemyHeals == 0))
        {
            // Destroy takes effect at the end of the frame, so the border and move steps below
            // still run this frame.
            ForEnemy.killEnemy = (ForEnemy.killEnemy + 1);
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // Past the left border: reverse the speed, mirror the picture and the EnemyAir offset,
        // clamp x to the border and pick a new height in [-2,0].
        if (!(EnemyBeck.transform.position.x >= LeftBorderFlag))
        {
            EnemyUnoVehicle *= -1;
            EnemyAir.transform.position = new Vector3(EnemyAir.transform.position.x - 1, EnemyAir.transform.position.y, EnemyAir.transform.position.z);
            EnemyBeck.transform.position = new Vector3(LeftBorderFlag, EnemyBeck.transform.position.y, EnemyBeck.transform.position.z);
            Enemypic.transform.localScale = (Enemypic.transform.localScale + new Vector3(-2, 0, 0));
            PovorotFlag = 2;
            StartEnemyBeckY = UnityEngine.Random.value + UnityEngine.Random.value;
            StartEnemyBeckY *= -1;
            EnemyBeck.transform.position = new Vector3(EnemyBeck.transform.position.x, StartEnemyBeckY, EnemyBeck.transform.position.z);
        }
        // Mirror of the left case. The x scale gains 2 to flip the picture back, and EnemyAir
        // moves 1 to the right.
        if (!(EnemyBeck.transform.position.x <= RigtBorderFlag))
        {
            EnemyUnoVehicle *= -1;
            EnemyAir.transform.position = new Vector3(EnemyAir.transform.position.x + 1, EnemyAir.transform.position.y, EnemyAir.transform.position.z);
            Enemypic.transform.localScale = (Enemypic.transform.localScale + new Vector3(2, 0, 0));
            PovorotFlag = 1;
            EnemyBeck.transform.position = new Vector3(RigtBorderFlag, EnemyBeck.transform.position.y, EnemyBeck.transform.position.z);
            StartEnemyBeckY = UnityEngine.Random.value + UnityEngine.Random.value;
            StartEnemyBeckY *= -1;
            EnemyBeck.transform.position = new Vector3(EnemyBeck.transform.position.x, StartEnemyBeckY, EnemyBeck.transform.position.z);
        }
        if ((MenuBottomActivate.RoundPause == 0))
        {
            // Scaling by deltaTime ties movement to time rather than frames, so at 0.4 the body
            // covers 0.4 units per second.
            EnemyBeck.transform.Translate((EnemyUnoVehicle * Time.deltaTime), 0, 0);
        }
    }
    public virtual void Main()
    {
    }
}
