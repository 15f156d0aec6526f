/*
 * Shows the bomb reserve as two digits and the cassette count as a third digit, with a divider
 * between them. Each digit is made by instantiating one of the prefabs c0 to c9 as a child of this
 * object. Start reads the static counters on Bomb and builds every digit once. Update polls the
 * same counters each frame, and only when a value differs from OldMaxBomb or OldKasetteBomb does
 * it destroy the old digit objects, found by name, and build new ones. The names Desyatky, Edinicy
 * and kaset are the only link between a shown digit and the code that later removes it.
 */
using UnityEngine;

public class BombCountEkran : MonoBehaviour
{
    /// <summary>
    /// Copies of Bomb.MaxBomb and Bomb.BombKasette, refreshed at the top of each Update.
    /// </summary>
    public int MaxBomb;
    public int KasetteBomb;
	
	/// <summary>
	/// The if chains pick one of these by the digit's value, with c0 to c9 standing for 0 to 9.
	/// </summary>
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject c5;
	public GameObject c6;
	public GameObject c7;
	public GameObject c8;
	public GameObject c9;
	public GameObject c0;

	public GameObject Razd;

	public GameObject Desyatky;
	public GameObject Edinicy;

	public GameObject Razd1;
	
	public GameObject kaset;

    /// <summary>
    /// The values last drawn. A difference from the current copies triggers a rebuild of that part
    /// of the display.
    /// </summary>
    public int OldMaxBomb;
    public int OldKasetteBomb;

	/// <summary>
	/// World x positions from left to right: tens, units, divider, cassette. Every piece also uses
	/// y 2.16 and z 0.
	/// </summary>
	public float DesyatkyX = 1.97F;
	public float EdinicyX = 2.13F;
	public float Razd1X = 2.27F;
	public float kasetX = 2.4F;
	 
	public GameObject ObjectDestroyer;
	//********************************************************************
	void Start ()
	{

        // If Bomb.Start has not yet copied All.StartMaxBomb, this reads whatever MaxBomb holds at
        // that moment. Update then sees the later value differ from OldMaxBomb and redraws.
        MaxBomb = Bomb.MaxBomb;
        KasetteBomb = Bomb.BombKasette;
        OldMaxBomb = MaxBomb;
        OldKasetteBomb = KasetteBomb;

        // cifry
        if (MaxBomb / 10 == 0)
	{
	// Integer division gives the tens digit; for example, 27 / 10 = 2. Branches exist only for
	// tens 0 through 4, so the display covers 0 to 49, and a larger reserve gets no tens object.
	Desyatky = Instantiate(c0, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
	// Setting transform.parent keeps the world position just given, so the digit stays at
	// DesyatkyX under this object.
	Desyatky.transform.parent = gameObject.transform;
	Desyatky.name = "Desyatky";
	}

        if (MaxBomb / 10 == 1)
	{
	Desyatky = Instantiate(c1, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
        Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}
        if (MaxBomb / 10 == 2)
	{
	Desyatky = Instantiate(c2, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
        Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}
        if (MaxBomb / 10 == 3)
	{
	Desyatky = Instantiate(c3, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
        Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}
        if (MaxBomb / 10 == 4)
	{
	Desyatky = Instantiate(c4, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
        Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}

        // For a non-negative reserve this is the remainder after dividing by 10. For example, 27 -
        // (27 / 10) * 10 = 27 - 20 = 7, which selects c7.
        if (MaxBomb - (MaxBomb / 10) * 10 == 1)
	{
	Edinicy = Instantiate(c1, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 2)
	{
	Edinicy = Instantiate(c2, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 3)
	{
	Edinicy = Instantiate(c3, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 4)
	{
	Edinicy = Instantiate(c4, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 5)
	{
	Edinicy = Instantiate(c5, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 6)
	{
	Edinicy = Instantiate(c6, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 7)
	{
	Edinicy = Instantiate(c7, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 8)
	{
	Edinicy = Instantiate(c8, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 9)
	{
	Edinicy = Instantiate(c9, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 0)
	{
	Edinicy = Instantiate(c0, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}

// razdelitel
	Razd1 = Instantiate(Razd, new Vector3 (Razd1X, 2.16F, 0), transform.rotation);
	// The divider is built only here. Update never destroys or redraws it.
	Razd1.name = "Razd1";
	Razd1.transform.parent = gameObject.transform;

// kasseta
        if (KasetteBomb == 0)
	{
	// The cassette holds 0 to 3, so only prefabs c0 to c3 are used for it.
	kaset = Instantiate(c0, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}

        if (KasetteBomb == 1)
	{
	kaset = Instantiate(c1, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}
        if (KasetteBomb == 2)
	{
	kaset = Instantiate(c2, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}
        if (KasetteBomb == 3)
	{
	kaset = Instantiate(c3, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}

	}
	
//********************************************************************
	void Update () 
	{
		// Both counters are static on Bomb. A change made by Bomb.Update shows either this frame
		// or the next, depending on which script runs first.
		MaxBomb = Bomb.MaxBomb;
        KasetteBomb = Bomb.BombKasette;

        // cifry
        if (OldMaxBomb != MaxBomb)
	{
	// GameObject.Find searches the whole scene, not only this object's children, so the name must
	// belong to one object. Destroy takes effect at the end of the frame. Because the search runs
	// before the new digit is named, the old digit is the one removed.
	ObjectDestroyer = GameObject.Find("Desyatky");
	Destroy(ObjectDestroyer);
        if (MaxBomb / 10 == 0)
	{
	Desyatky = Instantiate(c0, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
            Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}

        if (MaxBomb / 10 == 1)
	{
	Desyatky = Instantiate(c1, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
            Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}
        if (MaxBomb / 10 == 2)
	{
	Desyatky = Instantiate(c2, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
            Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}
        if (MaxBomb / 10 == 3)
	{
	Desyatky = Instantiate(c3, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
            Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}
        if (MaxBomb / 10 == 4)
	{
	Desyatky = Instantiate(c4, new Vector3 (DesyatkyX, 2.16F, 0), transform.rotation);
            Desyatky.name = "Desyatky";
	Desyatky.transform.parent = gameObject.transform;
	}

	// The units digit is rebuilt whenever the reserve changes, even if only the tens digit moved.
	// For example, going from 12 to 9 replaces 1 with 0 and 2 with 9.
	ObjectDestroyer = GameObject.Find("Edinicy");
	Destroy(ObjectDestroyer);
        if (MaxBomb - (MaxBomb / 10) * 10 == 1)
	{
	Edinicy = Instantiate(c1, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 2)
	{
	Edinicy = Instantiate(c2, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 3)
	{
	Edinicy = Instantiate(c3, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 4)
	{
	Edinicy = Instantiate(c4, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 5)
	{
	Edinicy = Instantiate(c5, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 6)
	{
	Edinicy = Instantiate(c6, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 7)
	{
	Edinicy = Instantiate(c7, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 8)
	{
	Edinicy = Instantiate(c8, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 9)
	{
	Edinicy = Instantiate(c9, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}
        if (MaxBomb - (MaxBomb / 10) * 10 == 0)
	{
	Edinicy = Instantiate(c0, new Vector3 (EdinicyX, 2.16F, 0), transform.rotation);
	Edinicy.name = "Edinicy";
	Edinicy.transform.parent = gameObject.transform;
	}

        // Updated after the rebuild, so the rebuild happens once per change rather than every
        // frame.
        OldMaxBomb = MaxBomb; 
	}

// kasseta

        if (OldKasetteBomb != KasetteBomb)
	{
	// The cassette count changes on its own at every drop, for example 3 to 2, so it has a
	// separate check and its own stored old value.
	ObjectDestroyer = GameObject.Find("kaset");
	Destroy(ObjectDestroyer);
        if (KasetteBomb == 0)
	{
	kaset = Instantiate(c0, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}

        if (KasetteBomb == 1)
	{
	kaset = Instantiate(c1, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}
        if (KasetteBomb == 2)
	{
	kaset = Instantiate(c2, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}
        if (KasetteBomb == 3)
	{
	kaset = Instantiate(c3, new Vector3 (kasetX, 2.16F, 0), transform.rotation);
	kaset.name = "kaset";
	kaset.transform.parent = gameObject.transform;
	}
	// Without this update, the cassette digit would be destroyed and rebuilt every frame.
	OldKasetteBomb = KasetteBomb;
}
	}	
}
