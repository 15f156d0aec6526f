/*
 * Runs the touch pause menu as a state machine in the static RoundPause: 0 is play, 1 is the
 * MenuBeck button held, 2 builds the menu, and 3 waits for a choice. Each frame Update raycasts
 * the first touch into the 2D scene and matches the hit collider by object name. It swaps button
 * prefabs by creating objects and later destroying them by those same names. Pausing zeroes
 * All.ShipVechicle and moves Dead1 and Win1 to z -3. Resume puts them back at z 1, Restart costs a
 * ship life, Main loads level 01 and Exit quits.
 */
using UnityEngine;

public class MenuBottomActivate : MonoBehaviour {
	static MenuBottomActivate () {}
	/// <summary>
	/// Static, so every instance of this component shares one pause state.
	/// </summary>
	[System.NonSerialized]public static int RoundPause;
	public int XTochMenu;
	public int YTochMenu;
	public GameObject MenuBottomDeactivate ;
	public GameObject MenuBottomDeactivate1;
	public GameObject d;
	public GameObject MenuBottomActivate1 ;
	public GameObject MenuBotDestroy;
	public GameObject Kartinka;
	public GameObject MainBot ;
	public GameObject MainBot2 ;
	public GameObject ResumeBot ;
	public GameObject ResumeBot2 ;
	public GameObject RestBot ;
	public GameObject RestBot2 ;
	public GameObject ScoreBot ;
	public GameObject ScoreBot2 ;
	public GameObject ExitBot ;
	public GameObject ExitBot2 ;
	
	public void Start()
	{
		// The name given here is the only way Update later finds and destroys this idle button.
		MenuBottomDeactivate1 = Instantiate(MenuBottomDeactivate, new Vector3(0f,-2.1f,0f), transform.rotation);
		MenuBottomDeactivate1.name="MenuBottomDeactivate";
		MenuBottomDeactivate1.transform.parent=gameObject.transform; 
	}
	public void Update () {


		if ((Input.touchCount>0) && (RoundPause==0))
		{
			
			// Only the first touch is read; the ray finds the 2D collider under that finger, if
			// any.
			Ray rayToScan = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit2D hit = Physics2D.Raycast(rayToScan.origin,rayToScan.direction);
			if( (hit.collider!=null) && (hit.collider.name=="MenuBeck") )
			{
				RoundPause=1;
				// Swaps the idle button for the pressed prefab d at the same spot; the pressed
				// copy is not parented and is found again only by its name.
				MenuBotDestroy = GameObject.Find("MenuBottomDeactivate");
				Destroy(MenuBotDestroy);
				MenuBottomActivate1 = Instantiate(d, new Vector3(0f,-2.1f,0f), transform.rotation);
				MenuBottomActivate1.name="MenuBottomActivate";
				// Either picture may be absent, hence the null checks; both stay at z -3 until
				// Resume.
				Kartinka = GameObject.Find("Dead1");
				if(Kartinka!=null)
				{
					Vector3 temp = Kartinka.transform.position;
					temp.z = -3;
					Kartinka.transform.position = temp;
				} //if(Kartinka!=null)
				Kartinka = GameObject.Find("Win1");
				if(Kartinka!=null)
				{
					Vector3 temp = Kartinka.transform.position;
					temp.z = -3;
					Kartinka.transform.position = temp;
				} //if(Kartinka!=null)
			}									
		} //if (touchCount>0)
		// Runs on every frame with no touch while d is assigned; only a press that started a pause
		// (state 1) rebuilds the idle button and advances.
		if ((Input.touchCount==0) && (d))
		{
			MenuBotDestroy = GameObject.Find("MenuBottomActivate");
			Destroy(MenuBotDestroy);
			if (RoundPause==1)
			{
				MenuBottomDeactivate1 = Instantiate(MenuBottomDeactivate, new Vector3(0f,-2.1f,0f), transform.rotation);
				MenuBottomDeactivate1.name="MenuBottomDeactivate";
				MenuBottomDeactivate1.transform.parent=gameObject.transform;
				// Because 2 is set here, the block below builds the menu in the same frame the
				// finger lifts.
				RoundPause=2;
			}
		} //if ((Input.touchCount==0)
		
		// Lays the four buttons out at y 1.11, 0.33, -0.42 and -1.2; moving to 3 at once keeps
		// them from being built twice.
		if (RoundPause==2)
		{
			
			All.ShipVechicle=0;
			MainBot2 = Instantiate(MainBot, new Vector3(0f,1.11f,0f), transform.rotation);
			MainBot2.name="MainBot2";
			ResumeBot2 = Instantiate(ResumeBot, new Vector3(0f,0.33f,0f), transform.rotation);
			ResumeBot2.name="ResumeBot2";
			RestBot2 = Instantiate(RestBot, new Vector3(0f,-0.42f,0f), transform.rotation);
			RestBot2.name="RestBot2";
			ExitBot2 = Instantiate(ExitBot, new Vector3(0f,-1.2f,0f), transform.rotation);
			ExitBot2.name="ExitBot2";
			RoundPause=3;
		} //if (RoundPause==2)
		
		if ((Input.touchCount>0)&&(RoundPause==3))
		{
			// On touch down the pressed button is dimmed to half alpha; only Resume acts now, the
			// others act on release.
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Ray rayToScan = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit2D hit = Physics2D.Raycast(rayToScan.origin,rayToScan.direction);
				if(hit.collider!=null)
				{
					if(hit.collider.name=="MainBot2")
					{
						MenuBotDestroy = GameObject.Find("MainBot2");
						Color temp=MenuBotDestroy.renderer.material.color;
						temp.a=0.5f;
						MenuBotDestroy.renderer.material.color=temp;
					}
					
					// Resume returns to state 0 before the finger lifts, so the release no longer
					// reaches this block, which needs state 3.
					if(hit.collider.name=="ResumeBot2")
					{
						
						Kartinka = GameObject.Find("Dead1");
						if(Kartinka!=null)
						{
							Vector3 temp = Kartinka.transform.position;
							temp.z = 1;
							Kartinka.transform.position = temp;
						} //if(Kartinka!=null)
						Kartinka = GameObject.Find("Win1");
						if(Kartinka!=null)
						{
							Vector3 temp = Kartinka.transform.position;
							temp.z = 1;
							Kartinka.transform.position = temp;
						} //if(Kartinka!=null)
						
						MenuBotDestroy = GameObject.Find("ResumeBot2");
						Color color=MenuBotDestroy.renderer.material.color;
						color.a=0.5f;
						MenuBotDestroy.renderer.material.color=color;
						//MainBot
						MenuBotDestroy = GameObject.Find("MainBot2");
						Destroy(MenuBotDestroy);
						MenuBotDestroy = GameObject.Find("RestBot2");
						Destroy(MenuBotDestroy);
						MenuBotDestroy = GameObject.Find("ExitBot2");
						Destroy(MenuBotDestroy);
						MenuBotDestroy = GameObject.Find("ResumeBot2");
						Destroy(MenuBotDestroy);
						RoundPause=0;
					} //if(hit.collider.name=="ResumeBot2")
					
					// Rest
					if(hit.collider.name=="RestBot2")
					{
						MenuBotDestroy = GameObject.Find("RestBot2");
						Color temp=MenuBotDestroy.renderer.material.color;
						temp.a=0.5f;
						MenuBotDestroy.renderer.material.color=temp;
					}
					//-Rest
					if(hit.collider.name=="ExitBot2")
					{	
						ExitBot2 = GameObject.Find("ExitBot2");
						Color temp=ExitBot2.renderer.material.color;
						temp.a=0.5f;
						ExitBot2.renderer.material.color=temp;
					}
				} //if(hit.collider!=null)
			} //if(Input.GetTouch(0).phase == TouchPhase.Began)
			
			// When the release lands on a collider, the Exit, Main and Restart buttons not under
			// the finger get alpha 1 back, undoing a dim from a press that slid off.
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				Ray rayToScan = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit2D hit = Physics2D.Raycast(rayToScan.origin,rayToScan.direction);
				
				if(hit.collider!=null)
				{
					if (!(hit.collider.name=="ExitBot2"))
					{
						ExitBot2 = GameObject.Find("ExitBot2");
						Color temp=ExitBot2.renderer.material.color;
						temp.a=1;
						ExitBot2.renderer.material.color=temp;
					}
					
					if(hit.collider.name=="ExitBot2")Application.Quit();
					
					if(hit.collider.name=="MainBot2")
					{
						// Cleared first because the static value would otherwise carry into the
						// loaded level and keep it paused.
						RoundPause=0;
						Application.LoadLevel("01");
					}
					if (!(hit.collider.name=="MainBot2"))
					{
						ExitBot2 = GameObject.Find("MainBot2");
						Color temp=ExitBot2.renderer.material.color;
						temp.a=1;
						ExitBot2.renderer.material.color=temp;
					}
					
					if(hit.collider.name=="RestBot2")
					{
						MenuBotDestroy = GameObject.Find("MainBot2");
						Destroy(MenuBotDestroy);
						MenuBotDestroy = GameObject.Find("RestBot2");
						Destroy(MenuBotDestroy);
						MenuBotDestroy = GameObject.Find("ExitBot2");
						Destroy(MenuBotDestroy);
						MenuBotDestroy = GameObject.Find("ResumeBot2");
						Destroy(MenuBotDestroy);
						// Restart removes the menu, takes one life, sets the damage flag and
						// All.RoundStartFlag 3, then unpauses.
						All.ShipLife--;
						All.ShipDamageFlag=1;
						All.RoundStartFlag=3;
						RoundPause=0;
					} //if(hit.collider.name=="RestBot2")
					if (!(hit.collider.name=="RestBot2"))
					{
						ExitBot2 = GameObject.Find("RestBot2");
						Color temp=ExitBot2.renderer.material.color;
						temp.a=1;
						ExitBot2.renderer.material.color=temp;
					}
				}//(hit.collider!=null)
			} //if(Input.GetTouch(0).phase == TouchPhase.Ended)
		}
	}
}
