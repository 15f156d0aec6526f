using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the start, with command text as a player would type it.
class Play
{
	public readonly StringWriter Output = new StringWriter();
	readonly Host host;

	// Seeded, so that runs repeat.
	public Play() { host = new Host(Output, 7); }

	public Play Do(string commands) { host.Do(commands); return this; }

	// Title, main menu, and the game's first intro.
	public static Play Game() => new Play().Do("tap -2.46 -1.88\ntap 2.36 -0.14");

	// Waits out the intro's fade and starts the round.
	public Play StartRound() => Do("wait 25\nkey down\nwait 2");

	public static GameObject Find(string name) => GameObject.Find(name);
	public static string Art(string name) => Find(name).renderer.material.name;
	public static float Alpha(string name) => Find(name).renderer.material.color.a;
	public static float X(string name) => Find(name).transform.position.x;
	public static string Counter() => Art("Desyatky") + Art("Edinicy") + "/" + Art("kaset");
	public static GameObject[] Hulls() => new[] { "EnemyBeck1", "EnemyBeck2", "EnemyBeck3" }.Select(Find).Where(h => h).ToArray();

	// The boats on screen, by their script: "EnemyUno EnemyDose" for EnemyUno1 and EnemyUno2.
	public static string Boats() => string.Join(" ", Player.Objects.Where(o => o.name.StartsWith("EnemyUno")).OrderBy(o => o.name)
		.Select(o => o.GetComponent<MonoBehaviour>().GetType().Name));

	// Sets the round during its intro, as the menu does when it resets it.
	public Play Round(int round)
	{
		Do("wait 1");
		All.RoundFlag = round;
		return StartRound().Do("wait 5");
	}

	public static int Bombs() => Player.Objects.Count(o => o.GetComponent<BombEmpty>() != null);

	public static GameObject[] Rockets() => new[] { "RoketBec10", "RoketBec11", "RoketBec12" }.Select(Find).Where(r => r).ToArray();

	public Play Until(Func<bool> done, int frames = 3000)
	{
		for (var i = 0; !done(); i++)
		{
			Assert.True(i < frames, "timed out");
			Do("wait 1");
		}
		return this;
	}

	// The step a frame of the hull last aimed at, as the bomb dropped.
	public float Heading;

	// Drops a bomb when a hull's track on screen says it will be under the ship as the bomb
	// arrives (the bomb sinks from y 1.5 at about 0.4 a second, 150 frames a unit), then waits
	// until that bomb is gone.
	public Play BombAHull()
	{
		Until(() =>
		{
			// A rocket on the ship replays the round.
			if (Find("REdinicy")) StartRound();
			var before = Hulls().Select(h => (h, h.transform.position)).ToList();
			Do("wait 1");
			foreach (var (hull, was) in before.Where(b => b.h))
			{
				var at = hull.transform.position;
				var step = at.x - was.x;
				var frames = (1.37f - at.y) * 150;
				var then = at.x + step * frames;
				if (Art("kaset") != "c0" && step * (Ship.ShipX - at.x) > 0 && Math.Abs(then - Ship.ShipX) < 0.1f && Math.Abs(then) < 4.8f) return (Heading = step) != 0;
			}
			return false;
		});
		Do("key down");
		return Until(() => !Find("BombBeck"));
	}

	// Steers under a rising rocket until it hits the ship or is gone.
	public Play SteerUnderARocket()
	{
		GameObject rocket = null;
		Until(() => (rocket = Rockets().FirstOrDefault(r => Math.Abs(r.transform.position.x) < 3.3f)) != null);
		return Until(() =>
		{
			var off = rocket.transform.position.x - Ship.ShipX;
			Do(Math.Abs(off) < 0.2f ? "wait 1" : (off > 0 ? "hold right " : "hold left ") + (Math.Abs(off) > 1 ? 10 : 1));
			return !rocket;
		});
	}
}
