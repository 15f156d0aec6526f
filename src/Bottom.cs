/*
 * Creates the on-screen control buttons as children of this object and turns keyboard and touch
 * input into shared static state: All.ShipVechicle for steering and Bomb.BombFlag for bombs. A
 * touch is matched by the name of the collider that a 2D raycast hits, so the names set in Start
 * must stay equal to the strings tested in Update. Highlight sprites are later found again by name
 * so they can be destroyed. FlagLigt keeps one press from spawning more than one highlight.
 */
using UnityEngine;

[System.Serializable]
public class Bottom : MonoBehaviour {
	/// <summary>
	/// Start replaces these prefab references with the spawned instances, so after Start they point
	/// at scene objects.
	/// </summary>
	public GameObject BottonLeft;
	public GameObject BottonRight;
	public GameObject BottonLeft2;
	/// <summary>
	/// Holds the spawned left highlight, while BottonLeft2 stays the prefab it is cloned from; the
	/// right pair works the same way.
	/// </summary>
	public GameObject BottonLeft22;
	public GameObject BottonRight2;
	public GameObject BottonRight22;
	public GameObject BottomDestroy;
	public GameObject BottomDestroy2;
	public GameObject BottonBomb;
	public GameObject BottonBomb1;
	public GameObject BottonBombLight;
	public GameObject BottonBombLight1;
	public GameObject BottonBombLight2;
	public GameObject MenuBeck;
	public int XToch1;
	public int YToch1;
	public int XToch2;
	public int YToch2;
	public int dlyaKlavy1;
	public int dlyaKlavy2;
	public int FlagPl;
	/// <summary>
	/// 1 once the current press has spawned a highlight. It is reset to 0 on release or when no
	/// touch is present.
	/// </summary>
	public int FlagLigt;

	public void Start () {
		// The buttons mirror each other at x = ±3.23: the movement pair sits at y -1.48 and the
		// bomb pair at y -0.28.
		BottonLeft = Instantiate(BottonLeft, new Vector3(-3.23f, -1.48f, 0), transform.rotation);
		BottonLeft.transform.parent = gameObject.transform;
		// This name is the key Update compares against the raycast hit, so renaming it here breaks
		// touch steering.
		BottonLeft.name = "BottonLeft";
		BottonRight = Instantiate(BottonRight, new Vector3(3.23f, -1.48f, 0), transform.rotation);
		BottonRight.transform.parent = gameObject.transform;
		BottonRight.name = "BottonRight";
		BottonBomb = Instantiate(BottonBomb, new Vector3(-3.23f, -0.28f, 0), transform.rotation);
		BottonBomb.transform.parent = gameObject.transform;
		BottonBomb.name = "BottonBomb";
		// Clones the bomb button just spawned. Both copies set the same flag.
		BottonBomb1 = Instantiate(BottonBomb, new Vector3(3.23f, -0.28f, 0), transform.rotation);
		BottonBomb1.transform.parent = gameObject.transform;
		BottonBomb1.name = "BottonBomb1";
		MenuBeck = Instantiate(MenuBeck, new Vector3(0, -2.1f, 3), transform.rotation);
		MenuBeck.transform.parent = gameObject.transform;
		MenuBeck.name = "MenuBeck";
	}
	//**************************************KEYBORD***********
	public void Update () {
		// Keyboard input is read even during a pause, though the reset at the end of Update stops
		// the ship then; only touch is gated by RoundPause.
		if(Input.GetKeyDown("down") && Bomb.BombFlag==0) Bomb.BombFlag=1;
			
		// Codes: 0 stop, 1 left, 2 right. Left is checked last, so holding both keys gives 1.
		if(Input.GetKey("right"))	All.ShipVechicle=2;
		if(Input.GetKeyUp("right"))	All.ShipVechicle=0;
		if(Input.GetKey("left"))	All.ShipVechicle=1;
		if(Input.GetKeyUp("left"))	All.ShipVechicle=0;
		//*************************TOUCH************************
		if(Input.touchCount>0 && MenuBottomActivate.RoundPause ==0){
			
			// Only the first touch is read. Its screen point becomes a world ray, and Physics2D
			// reports the collider under it.
			if(Input.GetTouch(0).phase == TouchPhase.Began ){
			Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit2D hit=Physics2D.Raycast(ray.origin, ray.direction);
				if(hit.collider !=null){
					if(hit.collider.name == "BottonLeft"){			
						if(FlagLigt==0)	{
						BottonLeft22 = Instantiate(BottonLeft2, new Vector3(-3.23f, -1.48f, 1), transform.rotation);
						BottonLeft22.name = "LiteLeft";
						FlagLigt=1;
						}
						All.ShipVechicle =1;
						// Unity's object truth test is false once the object is destroyed. A live
						// right highlight is removed so that only one direction stays lit.
						if(BottonRight22) {
                                BottomDestroy = GameObject.Find("LiteRight");
                                Destroy(BottomDestroy);
						}
					}
					if(hit.collider.name == "BottonRight"){
						if(FlagLigt==0)	{
						BottonRight22 = Instantiate(BottonRight2, new Vector3(3.23f, -1.48f, 1), transform.rotation);
						BottonRight22.name = "LiteRight";
						FlagLigt=1;
						}
						All.ShipVechicle =2;	
						if(BottonLeft22) {
                                BottomDestroy = GameObject.Find("LiteLeft");
                                Destroy(BottomDestroy);
						}
					}
					if(hit.collider.name =="BottonBomb" || hit.collider.name =="BottonBomb1") {
						Bomb.BombFlag=1;
						
						}
				}
			}
			
			// Releasing over a button clears FlagLigt. On the following frame touchCount is 0, and
			// the reset at the end of Update destroys both highlights.
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit2D hit=Physics2D.Raycast(ray.origin, ray.direction);
				if(hit.collider !=null){
					if(hit.collider.name == "BottonRight"){
						BottomDestroy = GameObject.Find("LiteLeft");
                        Destroy(BottomDestroy);
						FlagLigt=0;
						}
					if(hit.collider.name == "BottonLeft"){
						BottomDestroy = GameObject.Find("LiteRight");
                        Destroy(BottomDestroy);
						FlagLigt=0;
						}
				}
			}
			
			
			
		}
		// Lights both bomb buttons while a bomb is pending. Once the flag returns to 0, they are
		// looked up by name and destroyed.
		if(Bomb.BombFlag==1){
			BottonBombLight1 = Instantiate(BottonBombLight, new Vector3(-3.23f, -0.28f, 1), transform.rotation);
			BottonBombLight1.name = "BombBottom1";
			BottonBombLight2 = Instantiate(BottonBombLight, new Vector3(3.23f, -0.28f, 1), transform.rotation);
			BottonBombLight2.name = "BombBottom2";
			}
		if(Bomb.BombFlag==0){
			BottomDestroy = GameObject.Find("BombBottom1");
            Destroy(BottomDestroy);
			BottomDestroy2 = GameObject.Find("BombBottom2");
            Destroy(BottomDestroy2);
			}
		// With no touch or while paused, movement and highlights are reset; a held left or right
		// key keeps steering unless paused.
		if(Input.touchCount==0 || MenuBottomActivate.RoundPause !=0){
			if(MenuBottomActivate.RoundPause !=0 || !(Input.GetKey("left") || Input.GetKey("right"))) All.ShipVechicle =0;
			FlagLigt=0;
			BottomDestroy = GameObject.Find("LiteLeft");
			if(BottomDestroy!=null) Destroy(BottomDestroy);
			BottomDestroy = GameObject.Find("LiteRight");
			if(BottomDestroy!=null)  Destroy(BottomDestroy);
			}
			
				
		}
}
