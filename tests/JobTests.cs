/*
 * Drives the game through Play's text commands (taps and touches at world coordinates, key
 * presses, holds and frame waits) and checks the scene key, script statics, and the art and alpha
 * of objects found by name. Each test starts a run with new Play() or Game() and then chains Do,
 * Until, StartRound, Round and BombAHull, each of which returns the Play, so the steps read in
 * order. Objects are looked up with a numeric suffix, as in Bottom1 or MainBot2.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// One test a job of ../shared/JOBS.md, each through the start.
public class JobTests
{
	[Fact]
	public void TitleButtonOpensTheMainMenu()
	{
		// Lifted off the button, on open water, the press is cancelled and the button stays dim.
		var play = new Play().Do("touch -2.46 -1.88 3 1 1");
		Assert.Equal("00", Player.scene);
		Assert.Equal(0.5f, Alpha("MainBot2"));
		// A tap at the same point completes the press: scene 01 loads and is written to the
		// output.
		play.Do("tap -2.46 -1.88");
		Assert.Equal("01", Player.scene);
		Assert.Contains("scene 01", play.Output.ToString());
	}

	[Fact]
	public void MainMenuStartsAFreshGameAndExitQuits()
	{
		var play = Game().StartRound();
		// Restart from the pause menu costs a life, Main goes back to the menu.
		play.Do("tap 0 -2.1\nwait 1\ntap 0 -0.42").StartRound().Do("tap 0 -2.1\nwait 1\ntap 0 1.11");
		Assert.Equal("01", Player.scene);
		// The life spent on the restart is still counted after returning to the menu.
		Assert.Equal(2, All.ShipLife);
		play.Do("tap 2.36 -0.14");
		Assert.Equal("02", Player.scene);
		// Start on the main menu resets the game to round 1 with three lives.
		Assert.Equal((1, 3), (All.RoundFlag, All.ShipLife));

		// From the title, the main menu's Exit at 2.36 -0.85 ends the output with quit.
		play = new Play().Do("tap -2.46 -1.88\ntap 2.36 -0.85");
		Assert.EndsWith("quit", play.Output.ToString().Trim());
	}

	[Fact]
	public void RoundIntroFadesInAndWaitsForAPress()
	{
		var play = Game().Do("wait 5");
		// The intro shows the round as two digits, so round 1 is r0 then r1.
		Assert.Equal(("r0", "r1"), (Art("RDesyatky"), Art("REdinicy")));
		Assert.Equal("Life3", Art("LifeWisualCount"));
		var faint = Alpha("REdinicy");
		// A press during the fade doesn't start the round: the fade goes on and there is no
		// Bottom1 yet.
		play.Do("key down");
		Assert.True(Alpha("REdinicy") > faint && Alpha("REdinicy") < 1);
		Assert.Null(Find("Bottom1"));
		// Once the fade is over, a press starts the round: the five play prefabs appear and the
		// round digits go away.
		play.Do("wait 20\nkey down");
		Assert.All(new[] { "Bottom1", "ForBomb1", "ForEnemy1", "ForBombCount1", "dno1" }, name => Assert.NotNull(Find(name)));
		Assert.Null(Find("REdinicy"));
	}

	[Fact]
	public void KeysAndButtonsSteerTheShipWithinTheBorders()
	{
		var play = Game().StartRound().Do("hold right 30");
		var held = Ship.ShipX;
		Assert.True(held > 0);
		// After the key is released, the ship keeps drifting for a while and then stops within 60
		// frames, to within 0.005.
		play.Do("wait 10");
		var coasting = Ship.ShipX;
		Assert.True(coasting > held);
		play.Do("wait 60");
		var stopped = Ship.ShipX;
		play.Do("wait 10");
		Assert.Equal(stopped, Ship.ShipX, 0.005f);

		// This point is the left button. A long hold stops the ship at the left border, near
		// -2.98.
		play.Do("touch -3.23 -1.48 60");
		Assert.True(Ship.ShipX < stopped);
		play.Do("touch -3.23 -1.48 400");
		Assert.InRange(Ship.ShipX, -3.01f, -2.95f);
	}

	[Fact]
	public void BombsDropFromTheMagazineAndReload()
	{
		var play = Game().StartRound();
		// c0c3/c3 means three bombs in reserve and three loaded. After the reload below, three
		// move out of reserve, leaving c0c0/c3.
		Assert.Equal("c0c3/c3", Counter());
		play.Do("key down\nkey down\nkey down");
		Assert.Equal("c0c3/c0", Counter());
		Assert.Equal(3, Bombs());
		Assert.Equal(Ship.ShipX, X("TherdBombEmpty"));
		Assert.NotNull(Find("ReloadBar1"));
		play.Do("wait 80");
		Assert.Equal("c0c0/c3", Counter());
		// Four presses with only three bombs loaded: the fourth drops nothing, so six bombs in
		// all.
		play.Do("key down\nkey down\nkey down\nkey down");
		Assert.Equal("c0c0/c0", Counter());
		Assert.Equal(6, Bombs());
	}

	[Fact]
	public void EachRoundSpawnsItsBoatsWhichTurnAtTheBorders()
	{
		var play = Game().StartRound().Do("wait 5");
		Assert.Equal("EnemyUno", Boats());
		var hull = Find("EnemyBeck1").transform;
		float step = 0, depth = 0;
		play.Until(() =>
		{
			var was = hull.position;
			play.Do("wait 1");
			// A turn is a change of sign in the hull's per-frame x step. depth keeps the y from
			// the frame before the move that turned.
			var turned = (hull.position.x - was.x) * step < 0;
			(step, depth) = (hull.position.x - was.x, was.y);
			return turned;
		});
		Assert.InRange(System.Math.Abs(hull.position.x), 4.9f, 5f);
		// The boat changes depth as it turns, staying between -2 and 0.
		Assert.NotEqual(depth, hull.position.y);
		Assert.InRange(hull.position.y, -2f, 0f);

		play = Game().Round(4);
		Assert.Equal("EnemyUno EnemyDose", Boats());
		// A turn flips the EnemyDose's picture by the 2.4 that its Start adds on a left start.
		var picture = Find("Enemypic2").transform;
		var before = picture.localScale.x;
		play.Until(() => picture.localScale.x != before);
		Assert.Equal(2.4f, System.Math.Abs(picture.localScale.x - before), 3);
	}

	[Fact]
	public void BombsHitBoatsOrSinkToTheBottom()
	{
		// Dropped at once, the bomb reaches the bottom before the boat comes under the ship.
		var play = Game().StartRound().Do("key down").Until(() => !Find("BombBeck"));
		// An explosion below -2 shows that the bomb burst on the bottom, leaving the boat's health
		// untouched.
		Assert.True(Find("BigBeckLigtExplosion").transform.position.y < -2);
		var boat = Find("EnemyUno1").GetComponent<EnemyUno>();
		Assert.Equal(2, boat.EnemyHeals);
		play.Do("wait 60");
		Assert.Null(Find("Bomb_Air_this"));

		play.BombAHull();
		// A hull hit takes one health, bursts above the bottom and spills oil. The second hit
		// destroys the boat.
		Assert.Equal(1, boat.EnemyHeals);
		Assert.True(Find("BeckLigtEhplosion").transform.position.y > -2);
		Assert.NotNull(Find("OilEcran"));
		play.BombAHull();
		Assert.False(boat);
		Assert.NotNull(Find("ExplosionBoat1"));
	}

	[Fact]
	public void ClearingARoundBringsTheNextAndRoundTenTheWin()
	{
		// Round 1's single EnemyUno has two health, so two hits clear it, and the next intro shows
		// r0 r2.
		var play = Game().StartRound().BombAHull().BombAHull().Do("wait 5");
		Assert.Equal(("r0", "r2"), (Art("RDesyatky"), Art("REdinicy")));
		play.Round(10);
		while (!Find("Win1")) play.BombAHull().Do("wait 5");
		Assert.NotNull(Find("Win1"));
		Assert.NotNull(Find("MenuBeck"));
	}

	[Fact]
	public void RocketsOnTheShipCostLivesUntilTheGameIsOver()
	{
		var play = Game().StartRound();
		GameObject rocket = null;
		// The chosen rocket is more than 1 away from the ship in x, so it can't hit the ship.
		play.Until(() => (rocket = Rockets().FirstOrDefault(r => System.Math.Abs(r.transform.position.x - Ship.ShipX) > 1)) != null);
		play.Until(() => rocket.transform.position.y >= 1.57f);
		// The rocket stops at exactly 1.57, is gone 205 frames later, and has cost no life.
		Assert.Equal(1.57f, rocket.transform.position.y);
		play.Do("wait 205");
		Assert.False(rocket);
		Assert.Equal(3, All.ShipLife);

		// Each pass loses one life under a rocket. The intro returns to round 01 showing the
		// remaining lives, with no ship until the round starts again. At zero lives, Dead1 and
		// MenuBeck appear instead.
		for (var lives = 2; lives >= 0; lives--)
		{
			while (All.ShipLife > lives) play.SteerUnderARocket();
			play.Do("wait 2");
			if (lives == 0) break;
			Assert.Equal("Life" + lives, Art("LifeWisualCount"));
			Assert.Equal(("r0", "r1"), (Art("RDesyatky"), Art("REdinicy")));
			Assert.Null(Find("ShipEmpty1"));
			play.StartRound();
			Assert.NotNull(Find("ShipEmpty1"));
		}
		Assert.NotNull(Find("Dead1"));
		Assert.NotNull(Find("MenuBeck"));

		// Three boats fire in turn, and no two live rockets share a name.
		play = Game().Round(3);
		for (var frame = 0; frame < 1200; frame++, play.Do("wait 1"))
		{
			var names = Player.Objects.Select(o => o.name).Where(name => name.StartsWith("RoketBec")).ToList();
			Assert.Equal(names.Count, names.Distinct().Count());
		}
	}

	[Fact]
	public void PauseMenuStopsPlayAndOffersMainResumeAndExit()
	{
		// Waiting for a rocket below 1 and then dropping a bomb means a rocket, a bomb and a hull
		// are all moving when the pause is tapped.
		var play = Game().StartRound().Until(() => Rockets().Any(r => r.transform.position.y < 1)).Do("key down\nwait 5");
		var rocket = Rockets()[0].transform;
		var bomb = Find("BombBeck").transform;
		var hull = Find("EnemyBeck1").transform;
		play.Do("tap 0 -2.1\nwait 1");
		Assert.All(new[] { "MainBot2", "ResumeBot2", "RestBot2", "ExitBot2" }, name => Assert.NotNull(Find(name)));
		var still = (rocket.position.y, bomb.position.y, hull.position.x);
		play.Do("wait 30");
		Assert.Equal(still, (rocket.position.y, bomb.position.y, hull.position.x));

		// Resume is at 0 0.33. Once it is tapped, all three positions change again.
		play.Do("tap 0 0.33\nwait 5");
		Assert.Null(Find("ResumeBot2"));
		Assert.NotEqual(still, (rocket.position.y, bomb.position.y, hull.position.x));
		play.Do("tap 0 -2.1\nwait 1\ntap 0 1.11");
		Assert.Equal("01", Player.scene);

		// Exit on the pause menu, at 0 -1.2, quits just as the main menu's does.
		play = Game().StartRound().Do("tap 0 -2.1\nwait 1\ntap 0 -1.2");
		Assert.EndsWith("quit", play.Output.ToString().Trim());
	}

	[Fact]
	public void RadarRingsPulseInTurnUntilTheNextIntro()
	{
		var play = Game().StartRound();
		var rings = new[] { "RadarP1", "Radar01", "Radar1" };
		var peaks = new[] { 0.45f, 0.35f, 0.25f };
		play.Until(() => Alpha(rings[0]) >= peaks[0]);
		for (var i = 1; i < 3; i++)
		{
			var ring = i;
			play.Until(() => Alpha(rings[ring]) > 0);
			// Each ring begins to show only after the one before it has faded to zero.
			Assert.True(Alpha(rings[ring - 1]) <= 0);
			play.Until(() => Alpha(rings[ring]) >= peaks[ring]);
		}
		play.Until(() => Alpha(rings[2]) <= 0.1f);
		// Restarting takes all three rings away.
		play.Do("tap 0 -2.1\nwait 1\ntap 0 -0.42\nwait 2");
		Assert.All(rings, name => Assert.Null(Find(name)));
	}
}
