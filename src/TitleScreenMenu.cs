/// <summary>
/// Shows one title-screen button and follows the first touch with a 2D raycast each frame. The
/// button is cloned from the MainBot prefab and the clone is named "MainBot2". A press over the
/// button fades it to half opacity, and a press over any other collider restores it. A release over
/// the button loads scene "01".
/// </summary>
[System.Serializable]
public class TitleScreenMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainBot;

	public UnityEngine.GameObject MainBot2;

	public UnityEngine.GameObject MenuBotDestroy;

	public TitleScreenMenu()
	{
	}

	public virtual void Start()
	{
		MainBot2 = UnityEngine.Object.Instantiate(MainBot, new UnityEngine.Vector3(-2.46f, -1.88f, 0), transform.rotation);
		// Without this the clone's name would carry a "(Clone)" suffix, and the raycast
		// comparisons and GameObject.Find call rely on this exact name.
		MainBot2.name = "MainBot2";
	}

	public virtual void Update()
	{
		// Only touch 0 is read, so other fingers are ignored.
		if (UnityEngine.Input.touchCount > 0)
		{
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
			{
				UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
				UnityEngine.RaycastHit2D raycastHit2D = UnityEngine.Physics2D.Raycast(ray.origin, ray.direction);
				if (raycastHit2D.collider != null)
				{
					if (raycastHit2D.collider.name == "MainBot2")
					{
						MenuBotDestroy = UnityEngine.GameObject.Find("MainBot2");
						UnityEngine.Color color = MenuBotDestroy.renderer.material.color;
						color.a = 0.5f;
						MenuBotDestroy.renderer.material.color = color;
					}
					if (raycastHit2D.collider.name != "MainBot2")
					{
						MenuBotDestroy = UnityEngine.GameObject.Find("MainBot2");
						UnityEngine.Color color2 = MenuBotDestroy.renderer.material.color;
						color2.a = 1f;
						MenuBotDestroy.renderer.material.color = color2;
					}
				}
			}
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended)
			{
				UnityEngine.Ray ray2 = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(0).position);
				UnityEngine.RaycastHit2D raycastHit2D2 = UnityEngine.Physics2D.Raycast(ray2.origin, ray2.direction);
				// A release over no collider leaves the alpha as it was, so the button can stay at
				// 0.5.
				if (raycastHit2D2.collider != null)
				{
					if (raycastHit2D2.collider.name == "MainBot2")
					{
						UnityEngine.Application.LoadLevel("01");
					}
					if (raycastHit2D2.collider.name != "MainBot2")
					{
						MenuBotDestroy = UnityEngine.GameObject.Find("MainBot2");
						UnityEngine.Color color3 = MenuBotDestroy.renderer.material.color;
						color3.a = 1f;
						MenuBotDestroy.renderer.material.color = color3;
					}
				}
			}
		}
	}
}
