/*
 * Spawns the enemies of the current round and detects when the round is cleared. Start loads
 * KolEnemy from All.StartRoundEnemy. While KolEnemy is above zero, each Update clones one prefab,
 * chosen by All.RoundFlag and the current KolEnemy value. This class never lowers the count;
 * EnemyUno.Start does, so spawning runs until the spawned enemies have counted it down to 0.
 * EnemyUno raises killEnemy when destroyed. Once killEnemy equals All.StartRoundEnemy, Update sets
 * All.RoundStartFlag to 3 and clears the kill count.
 */
using System;
using UnityEngine;

[Serializable]
public class ForEnemy : MonoBehaviour
{
    /// <summary>
    /// Prefabs for the three enemy kinds. Which kind a slot gets depends on the round.
    /// </summary>
    public GameObject EnemyUno;
    public GameObject EnemyDose;
    public GameObject EnemyTrese;
    
    /// <summary>
    /// Latest clone spawned for slots 1 to 3. Each spawn overwrites the previous reference in its
    /// field.
    /// </summary>
    public GameObject EnemyUno1;
    public GameObject EnemyUno2;
    public GameObject EnemyUno3;
    
    public GameObject EnemyDose1;
    public GameObject EnemyDose2;
    public GameObject EnemyDose3;
    
    public GameObject EnemyTrese1;
    public GameObject EnemyTrese2;
    public GameObject EnemyTrese3;
    
    /// <summary>
    /// Enemies destroyed this round. EnemyUno raises it when its health reaches 0, and Update
    /// resets it once the round is cleared.
    /// </summary>
    [NonSerialized]
    public static int killEnemy;
    public float EnemyY;
    public float EnemyX;
    /// <summary>
    /// Enemies still to spawn this round. Each EnemyUno takes the current value as its number and
    /// lowers it in Start.
    /// </summary>
    [NonSerialized]
    public static int KolEnemy;
    public virtual void Start()
    {
        
        // Reset the spawn counter to the round's enemy total; enemies spawned afterwards number
        // themselves from it.
        KolEnemy = All.StartRoundEnemy;
        
    }

    public virtual void Update()
    {
        UnityEngine.Debug.Log("killEnemy" + killEnemy);
        // Every enemy of the round has been destroyed. Zeroing killEnemy stops this branch from
        // firing again on the next frame.
        if ((killEnemy == All.StartRoundEnemy))
        {
            All.RoundStartFlag = 3;
            killEnemy = 0;
        }

        // Round 1 clones one EnemyUno per frame for any positive count, with no upper limit on the
        // slot number.
        if (((All.RoundFlag == 1) 
                    && (KolEnemy > 0)) && (KolEnemy > 0))
        {
            
            
            EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
            // Clones are named after the count at spawn time, so with KolEnemy = 3 the clone is
            // "EnemyUno3". Every round uses this name, even for EnemyDose and EnemyTrese clones.
            EnemyUno1.name = "EnemyUno" + KolEnemy;
        }
        // RoundFlag holds one value, so at most one round block runs. Within it, at most one slot
        // check matches, so each frame makes at most one clone.
        if (((All.RoundFlag == 2) 
                    && (KolEnemy > 0)))
        {
            // Rounds 2 to 10 handle only slots 1 to 3. A larger count matches no branch here, so
            // nothing spawns for it.
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
        }
        // Round 3 fills three slots, all with EnemyUno.
        if (((All.RoundFlag == 3) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 3))
            {
                EnemyUno3 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno3.name = "EnemyUno" + KolEnemy;
            }
        }
        // Round 4 mixes kinds. Slots fill from the highest count down as KolEnemy falls, so slot 2
        // spawns before slot 1.
        if (((All.RoundFlag == 4) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                // With KolEnemy = 2, the EnemyDose prefab is cloned into the EnemyUno2 field and
                // named "EnemyUno2".
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyDose, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
        }
        // Round 5 uses EnemyUno for slot 1, EnemyDose for slot 2 and EnemyUno again for slot 3.
        if (((All.RoundFlag == 5) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyDose, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 3))
            {
                EnemyUno3 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno3.name = "EnemyUno" + KolEnemy;
            }
        }
        // Round 6 uses EnemyUno for slot 1 and EnemyDose for slots 2 and 3.
        if (((All.RoundFlag == 6) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyDose, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 3))
            {
                EnemyUno3 = UnityEngine.Object.Instantiate(this.EnemyDose, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno3.name = "EnemyUno" + KolEnemy;
            }
        }
        // Rounds 7 and 8 share one layout: EnemyUno, EnemyDose, then EnemyTrese in slot 3.
        if (((All.RoundFlag == 7) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyDose, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 3))
            {
                // Slot 3 is the first one filled, so with a count of 3 the EnemyTrese spawns
                // first.
                EnemyUno3 = UnityEngine.Object.Instantiate(this.EnemyTrese, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno3.name = "EnemyUno" + KolEnemy;
            }
        }
        if (((All.RoundFlag == 8) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyDose, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 3))
            {
                EnemyUno3 = UnityEngine.Object.Instantiate(this.EnemyTrese, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno3.name = "EnemyUno" + KolEnemy;
            }
        }
        // Round 9 uses EnemyUno for slot 1 and EnemyTrese for slots 2 and 3.
        if (((All.RoundFlag == 9) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyUno, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyTrese, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 3))
            {
                EnemyUno3 = UnityEngine.Object.Instantiate(this.EnemyTrese, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno3.name = "EnemyUno" + KolEnemy;
            }
        }
        // Round 10 fills every slot with EnemyTrese. A RoundFlag outside 1 to 10 matches no block,
        // so nothing spawns.
        if (((All.RoundFlag == 10) 
                    && (KolEnemy > 0)))
        {
            if ((KolEnemy == 1))
            {
                EnemyUno1 = UnityEngine.Object.Instantiate(this.EnemyTrese, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno1.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 2))
            {
                EnemyUno2 = UnityEngine.Object.Instantiate(this.EnemyTrese, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno2.name = "EnemyUno" + KolEnemy;
            }
            if ((KolEnemy == 3))
            {
                EnemyUno3 = UnityEngine.Object.Instantiate(this.EnemyTrese, new Vector3(0, 0, 0), this.transform.rotation);
                EnemyUno3.name = "EnemyUno" + KolEnemy;
            }
        }
    }
    public virtual void Main()
    {
    }
}
