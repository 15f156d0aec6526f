// The three scenes and their prefabs, built in code with blank placeholder art: a sprite is an
// object whose renderer's material is named after its prefab, a button a sprite with a box
// collider. Collider sizes fit the places the scripts put them.
using UnityEngine;

/// <summary>
/// Registers one builder per scene key in Player.scenes, and for the game scene builds every prefab
/// from the inside out: a script is added to a prefab object, its art and collider objects are
/// made, and these are stored in the script's fields before the finished prefab goes into its
/// parent's field. Most fields are filled through Set, which finds a public field by name with
/// reflection. Each string passed to Sprites, Buttons or Set must therefore match a field of that
/// script exactly, and it also becomes the new prefab's name. Register builds nothing itself;
/// objects are only made when a stored delegate is invoked.
/// </summary>
static class Scenes
{
	public static void Register()
	{
		Player.scenes["00"] = () => Scene<TitleScreenMenu>("TitleScreenMenu").MainBot = Button("MainBot");
		Player.scenes["01"] = () =>
		{
			var menu = Scene<MainMenu>("MainMenu");
			menu.StartBot = Button("StartBot");
			menu.ExitBot = Button("ExitBot");
		};
		// Game is stored as a method group. Like the two lambdas, it makes all of its objects
		// again each time it is invoked.
		Player.scenes["02"] = Game;
	}

	static void Game()
	{
		var all = Scene<All>("All");
		Sprites(all, "RoundNumbVision", "r0", "r1", "r2", "r3", "r4", "r5", "r6", "r7", "r8", "r9",
			"Life0", "Life1", "Life2", "Life3", "Dead", "Win");
		all.MenuBeck11 = Button("MenuBeck11");

		var bottom = Prefab<Bottom>("Bottom");
		Buttons(bottom, "BottonLeft", "BottonRight", "BottonBomb", "MenuBeck");
		Sprites(bottom, "BottonLeft2", "BottonRight2", "BottonBombLight");
		all.Bottom = bottom.gameObject;

		var ship = Prefab<Ship>("ShipEmpty");
		Sprites(ship, "e", "RadarP0", "Radar0", "Radar");
		// The ship's collider is a separate box with its own ForExplosionShip script. It is
		// assigned directly rather than through Set, because the field's type is known here.
		var shipBec = Box("ShipBec", 1, 0.2f).AddComponent<ForExplosionShip>();
		Sprites(shipBec, "Rocet_Light", "Rocet_Light02");
		ship.ShipBec = shipBec.gameObject;
		all.ShipEmpty = ship.gameObject;

		var bomb = Prefab<Bomb>("ForBomb");
		Sprites(bomb, "Reload", "ReloadBar");
		var falling = Prefab<BombEmpty>("BoombEmpty");
		Sprites(falling, "BombPic", "Bomb_Light", "Bomb_Air");
		// The falling bomb's collider is tagged dno, while the bottom box built below keeps the
		// default Untagged.
		falling.BombBeck = Box("BombBeck", 0.2f, 0.2f, "dno");
		bomb.BoombEmpty = falling.gameObject;
		all.ForBomb = bomb.gameObject;

		var bottomOfSea = Box("dno", 12, 0.06f).AddComponent<ForDno>();
		Sprites(bottomOfSea, "Bomb_Light", "Bomb_Light02");
		all.dno = bottomOfSea.gameObject;

		var enemies = Prefab<ForEnemy>("ForEnemy");
		enemies.EnemyUno = Boat<EnemyUno, ForEnemyBeck>("EnemyUno");
		enemies.EnemyDose = Boat<EnemyDose, ForEnemyBeck2>("EnemyDose");
		enemies.EnemyTrese = Boat<EnemyTrese, ForEnemyBeck3>("EnemyTrese");
		all.ForEnemy = enemies.gameObject;

		var counter = Prefab<BombCountEkran>("ForBombCount");
		Sprites(counter, "c0", "c1", "c2", "c3", "c4", "c5", "c6", "c7", "c8", "c9", "Razd");
		all.ForBombCount = counter.gameObject;

		var pause = Scene<MenuBottomActivate>("PauseMenu");
		Sprites(pause, "MenuBottomDeactivate", "d");
		Buttons(pause, "MainBot", "ResumeBot", "RestBot", "ExitBot");
	}

	// A boat: its script with its art, and its hull collider, which is hit by bombs and fires rockets.
	static GameObject Boat<TBoat, THull>(string name) where TBoat : MonoBehaviour, new() where THull : MonoBehaviour, new()
	{
		var boat = Prefab<TBoat>(name);
		Sprites(boat, "Enemypic", "EnemyAir");
		// Each call makes its own hull and rocket objects, so the three boat kinds share none of
		// them. The rocket is handed to RoketFire on the hull, not to the boat script.
		var hull = Box("EnemyBeck", 0.9f, 0.4f);
		Sprites(hull.AddComponent<THull>(), "Bomb_Light", "Bomb_Light02", "Oil", "ExplosionBoat", "ExplosionBoat0");
		var rocket = Box("RoketBec", 0.1f, 0.1f, "Roket");
		Sprites(rocket.AddComponent<ForRoketBec>(), "Roketpic", "Rocet_Air", "Roket_Light");
		hull.AddComponent<RoketFire>().RoketBec = rocket;
		// This uses reflection because TBoat is a type parameter, so its field can't be named at
		// compile time. Each boat class passed in needs a public field called EnemyBeck.
		Set(boat, "EnemyBeck", hull);
		return boat.gameObject;
	}

	static T Scene<T>(string name) where T : MonoBehaviour, new() => new GameObject(name).AddComponent<T>();

	static T Prefab<T>(string name) where T : MonoBehaviour, new() => Player.Prefab(name).AddComponent<T>();

	static GameObject Sprite(string name)
	{
		var sprite = Player.Prefab(name);
		sprite.AddComponent<Renderer>().material.name = name;
		return sprite;
	}

	static GameObject Button(string name)
	{
		var button = Sprite(name);
		// Every button gets the same 1.2 by 0.4 collider, whatever its art.
		button.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 0.4f);
		return button;
	}

	static GameObject Box(string name, float width, float height, string tag = "Untagged")
	{
		var box = Player.Prefab(name);
		box.tag = tag;
		box.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return box;
	}

	// Fills each named field of a script with a prefab of that name.
	static void Sprites(MonoBehaviour script, params string[] fields)
	{
		foreach (var field in fields) Set(script, field, Sprite(field));
	}

	static void Buttons(MonoBehaviour script, params string[] fields)
	{
		foreach (var field in fields) Set(script, field, Button(field));
	}

	static void Set(MonoBehaviour script, string field, GameObject prefab)
	{
		// GetField with only a name finds public fields, instance or static. A name with no such
		// field gives null, and the next line then throws, so a misspelt name fails as soon as the
		// scene is built.
		var info = script.GetType().GetField(field);
		// Transform fields get the prefab's transform and all others get the GameObject itself, so
		// a field whose type can't hold a GameObject makes SetValue throw.
		info.SetValue(script, info.FieldType == typeof(Transform) ? prefab.transform : prefab);
	}
}
