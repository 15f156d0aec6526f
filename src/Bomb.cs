/*
 * Drops bombs from a three-slot cassette and refills it from a reserve, using static counters that
 * other scripts read and write. Another script sets BombFlag to 1 to request a drop. Update then
 * spawns one BombEmpty instance at the ship's x position, parents it here and clears the flag.
 * When the cassette is empty and the reserve is above zero, two reload bars fill over 80 frames,
 * and then three bombs move from MaxBomb into BombKasette.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{
public GameObject BoombEmpty;
public GameObject BoombEmpty1;
public GameObject BoombEmpty2;
public GameObject BoombEmpty3;
public GameObject DestroyBoombEmpty;
public float BombStartX;
public float BombVehikle = 0.2F;
public float BombZamedlenie = 0.01F;
/// <summary>
/// Set to 1 elsewhere to request one drop. It is cleared here after each drop, or when both
/// counters are zero.
/// </summary>
static public int BombFlag;
static public int BombKasette = 3;
static public int MaxBomb;
public int ReloadFlag = 1;
public int ReloadCountTime;
public GameObject Reload;
public GameObject Reload1;
public GameObject ReloadBar;
public GameObject ReloadBar1;
public GameObject ReloadBar2;
public GameObject DestroyReload;
//********************************************************************
	void Start ()
	{
	// ReloadFlag starts at 1, so the first Update with MaxBomb of 3 or more runs the reload block.
	// That block sets the cassette to 3 and takes 3 from this reserve.
	MaxBomb = All.StartMaxBomb;
	}

//********************************************************************
	void Update () 
	{
if(BombFlag == 1)
{
		if(BombKasette == 0 && MaxBomb == 0) BombFlag = 0;

        if(BombKasette == 3)
	{
        BombStartX = Ship.ShipX;
        BoombEmpty1 = Instantiate(BoombEmpty, new Vector3 (BombStartX, 1.5F, 1), transform.rotation);
		BoombEmpty1.transform.parent = gameObject.transform;
        BoombEmpty1.name = "FirstBombEmpty";
		BombKasette --;
		BombFlag = 0;
	    ReloadFlag = 0;
	}
		// Each later branch also tests BombFlag, which the branch above has just cleared. So at
		// most one bomb drops per frame as BombKasette counts 3, 2, 1.
		if(BombKasette == 2 && BombFlag == 1)
	{
        BombStartX = Ship.ShipX;
        BoombEmpty2 = Instantiate(BoombEmpty, new Vector3 (BombStartX, 1.5F, 1), transform.rotation);
		BoombEmpty2.transform.parent = gameObject.transform;
        BoombEmpty2.name = "SecondBombEmpty";
		BombKasette --;
		BombFlag = 0;
	}

		if(BombKasette == 1 && BombFlag == 1)
	{
        BombStartX = Ship.ShipX;
        BoombEmpty3 = Instantiate(BoombEmpty, new Vector3 (BombStartX, 1.5F, 1), transform.rotation);
		BoombEmpty3.transform.parent = gameObject.transform;
        BoombEmpty3.name = "TherdBombEmpty";
		BombKasette --;
		BombFlag = 0;
	}
}
		if(BombKasette == 0 && MaxBomb > 0)
	{
	   BombFlag = 0;
	   // Reload1 reads as null again after the name-based Destroy below, so the bars are rebuilt
	   // once for each reload.
	   if(Reload1 == null)
	{
       Reload1 = Instantiate(Reload, new Vector3 (0, 0, 1), transform.rotation);
	   Reload1.name = "Reload1";
       ReloadBar1 = Instantiate(ReloadBar, new Vector3 (0, -0.43F, 1), transform.rotation);
	   ReloadBar1.name = "ReloadBar1";
	   Color StartColor1 = ReloadBar1.GetComponent<Renderer>().material.color;
	   StartColor1.a = 0.2F;
	   ReloadBar1.GetComponent<Renderer>().material.color = StartColor1;
       ReloadBar2 = Instantiate(ReloadBar, new Vector3 (0, 0.43F, 1), transform.rotation);
	   ReloadBar2.name = "ReloadBar2";
	   Color StartColor2 = ReloadBar2.GetComponent<Renderer>().material.color;
	   StartColor2.a = 0.2F;
	   ReloadBar2.GetComponent<Renderer>().material.color = StartColor2;
	}
		
	// These are fixed per-frame steps with no deltaTime. Over 80 frames the alpha goes from 0.2 to
	// 1.0 and the x scale grows by 0.8, so reload time depends on frame rate.
	ReloadBar1.transform.localScale += new Vector3(0.01F,0,0);
	Color BarColor1 = ReloadBar1.GetComponent<Renderer>().material.color;
	BarColor1.a = BarColor1.a + 0.01F;
	ReloadBar1.GetComponent<Renderer>().material.color = BarColor1;
	ReloadCountTime++;
	ReloadBar2.transform.localScale += new Vector3(0.01F,0,0);
	Color BarColor2 = ReloadBar2.GetComponent<Renderer>().material.color;
	BarColor2.a = BarColor2.a + 0.01F;
	ReloadBar2.GetComponent<Renderer>().material.color = BarColor2;
	
	
	if(ReloadCountTime == 80) ReloadFlag = 1;
	}
		

if(ReloadFlag  == 1 && MaxBomb >= 3)
{
	DestroyReload = GameObject.Find("ReloadBar1");
	Destroy(DestroyReload);
	DestroyReload = GameObject.Find("ReloadBar2");
	Destroy(DestroyReload);
	DestroyReload = GameObject.Find("Reload1");
	Destroy(DestroyReload);
	
	ReloadCountTime = 0;
	BombKasette = 3;
	MaxBomb = MaxBomb - 3;
	ReloadFlag = 0;
}

if(ReloadFlag  == 1 && MaxBomb == 0)
{
	BombFlag = 0;
}
		
	}

}
