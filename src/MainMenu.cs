/// <summary>
/// Shows a two-button main menu that reacts only to the first touch. Start clones a Start button
/// and an Exit button from prefabs and renames the clones so they can be found by name. Update
/// raycasts the touch into the 2D scene when it begins and when it ends. A press over a button
/// fades that button to half opacity and restores the other one. A release over Start loads scene
/// "02", a release over Exit quits, and any button not under the finger is restored to full
/// opacity.
/// </summary>
[System.Serializable]
public class MainMenu : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Prefab cloned as the Start button; StartBot2 holds the clone.
	/// </summary>
	public UnityEngine.GameObject StartBot;

	public UnityEngine.GameObject StartBot2;

	public UnityEngine.GameObject StartBotDestroy;

	/// <summary>
	/// Prefab cloned as the Exit button; ExitBot2 holds the clone.
	/// </summary>
	public UnityEngine.GameObject ExitBot;

	public UnityEngine.GameObject ExitBot2;

	public UnityEngine.GameObject ExitBot2Destroy;

	public MainMenu()
	{
	}

	public virtual void Start()
	{
		// Instantiate appends "(Clone)" to the name, so the clones are renamed because every later
		// name comparison and GameObject.Find call expects exactly "StartBot2" and "ExitBot2".
		StartBot2 = UnityEngine.Object.Instantiate(StartBot, new UnityEngine.Vector3(2.36f, -0.14f, 0), transform.rotation);
		StartBot2.name = "StartBot2";
		ExitBot2 = UnityEngine.Object.Instantiate(ExitBot, new UnityEngine.Vector3(2.36f, -0.85f, 0), transform.rotation);
		ExitBot2.name = "ExitBot2";
	}

	public virtual void Update()
	{
		// These three static values are set every frame, not just once, so they stay at 1, 3 and 0
		// while this menu runs.
		All.RoundFlag = 1;
		All.ShipLife = 3;
		All.ShipDamageFlag = 0;
		if (UnityEngine.Input.touchCount > 0)
		{
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
			{
				UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
				UnityEngine.RaycastHit2D raycastHit2D = UnityEngine.Physics2D.Raycast(ray.origin, ray.direction);
				// A touch over no collider changes nothing, so a button dimmed on press stays at
				// alpha 0.5 if the finger is lifted over empty space.
				if (raycastHit2D.collider != null)
				{
					if (raycastHit2D.collider.name == "StartBot2")
					{
						StartBotDestroy = UnityEngine.GameObject.Find("StartBot2");
						// Color is a struct, so it is copied, changed and written back; alpha 0.5
						// marks the button as pressed.
						UnityEngine.Color color = StartBotDestroy.renderer.material.color;
						color.a = 0.5f;
						StartBotDestroy.renderer.material.color = color;
					}
					if (raycastHit2D.collider.name != "StartBot2")
					{
						StartBotDestroy = UnityEngine.GameObject.Find("StartBot2");
						UnityEngine.Color color2 = StartBotDestroy.renderer.material.color;
						color2.a = 1f;
						StartBotDestroy.renderer.material.color = color2;
					}
					if (raycastHit2D.collider.name == "ExitBot2")
					{
						ExitBot2Destroy = UnityEngine.GameObject.Find("ExitBot2");
						UnityEngine.Color color3 = ExitBot2Destroy.renderer.material.color;
						color3.a = 0.5f;
						ExitBot2Destroy.renderer.material.color = color3;
					}
					if (raycastHit2D.collider.name != "ExitBot2")
					{
						ExitBot2Destroy = UnityEngine.GameObject.Find("ExitBot2");
						UnityEngine.Color color4 = ExitBot2Destroy.renderer.material.color;
						color4.a = 1f;
						ExitBot2Destroy.renderer.material.color = color4;
					}
				}
			}
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended)
			{
				UnityEngine.Ray ray2 = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
				UnityEngine.RaycastHit2D raycastHit2D2 = UnityEngine.Physics2D.Raycast(ray2.origin, ray2.direction);
				if (raycastHit2D2.collider != null)
				{
					if (raycastHit2D2.collider.name == "StartBot2")
					{
						// The checks below still run in this frame after LoadLevel, so the Exit
						// button is also set back to full alpha.
						UnityEngine.Application.LoadLevel("02");
					}
					if (raycastHit2D2.collider.name != "StartBot2")
					{
						StartBotDestroy = UnityEngine.GameObject.Find("StartBot2");
						UnityEngine.Color color5 = StartBotDestroy.renderer.material.color;
						color5.a = 1f;
						StartBotDestroy.renderer.material.color = color5;
					}
					if (raycastHit2D2.collider.name == "ExitBot2")
					{
						UnityEngine.Application.Quit();
					}
					if (raycastHit2D2.collider.name != "ExitBot2")
					{
						ExitBot2Destroy = UnityEngine.GameObject.Find("ExitBot2");
						UnityEngine.Color color6 = ExitBot2Destroy.renderer.material.color;
						color6.a = 1f;
						ExitBot2Destroy.renderer.material.color = color6;
					}
				}
			}
		}
	}
}
