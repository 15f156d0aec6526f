/*
 * Pins the numeric rules that the job tests rely on: each round's boats and bomb reserve, the
 * reload time, a damaged boat's speed, border turns for every boat kind, what a restart costs, and
 * the touch lock during the intro fade. It uses the same Play helpers, reading state from object
 * names, art and script statics.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules the jobs rest on.
public class RuleTests
{
	[Fact]
	public void EachRoundHasItsBoatsAndBombSupply()
	{
		// Row r-1 lists round r's boats in spawn order, then its reserve digits. Every round
		// starts with three bombs loaded, hence the /c3 added to each row.
		var table = new[]
		{
			"EnemyUno c0c3", "EnemyUno EnemyUno c0c3", "EnemyUno EnemyUno EnemyUno c0c6", "EnemyUno EnemyDose c0c6",
			"EnemyUno EnemyDose EnemyUno c0c6", "EnemyUno EnemyDose EnemyDose c0c6", "EnemyUno EnemyDose EnemyTrese c0c9",
			"EnemyUno EnemyDose EnemyTrese c0c9", "EnemyUno EnemyTrese EnemyTrese c0c9", "EnemyTrese EnemyTrese EnemyTrese c0c9",
		};
		for (var round = 1; round <= 10; round++)
		{
			Game().Round(round);
			Assert.Equal(table[round - 1] + "/c3", Boats() + " " + Counter());
		}
	}

	[Fact]
	public void ReloadTakesEightyFramesAndNoneOnceTheSupplyIsSpent()
	{
		// Three drops plus 77 frames still leave the magazine empty; the very next frame refills
		// it.
		var play = Game().StartRound().Do("key down\nkey down\nkey down\nwait 77");
		Assert.Equal("c0c3/c0", Counter());
		play.Do("wait 1");
		Assert.Equal("c0c0/c3", Counter());
		play.Do("key down\nkey down\nkey down\nwait 100");
		Assert.Equal("c0c0/c0", Counter());
		// With the reserve at zero no reload starts, so a further press drops nothing.
		Assert.Null(Find("Reload1"));
		var bombs = Bombs();
		play.Do("key down");
		Assert.Equal(bombs, Bombs());
	}

	[Fact]
	public void ABoatAtOneHealthSlowsAndKeepsItsHeading()
	{
		var play = Game().StartRound().BombAHull();
		var hull = Find("EnemyBeck1").transform;
		var hit = hull.position.x;
		play.Do("wait 60");
		// Over 60 frames the hit boat moves 0.2 in its heading's direction, to within 0.01.
		Assert.Equal(0.2f * Math.Sign(play.Heading), hull.position.x - hit, 0.01f);
	}

	[Fact]
	public void EveryKindOfBoatTurnsBackFromBothBorders()
	{
		var play = Game().Round(7);
		var hulls = Hulls().Select(h => h.transform).ToArray();
		var last = hulls.Select(h => h.position.x).ToArray();
		var step = new float[3];
		var turns = new int[3];
		play.Until(() =>
		{
			play.Do("wait 1");
			for (var i = 0; i < 3; i++)
			{
				var now = hulls[i].position.x - last[i];
				if (now * step[i] < 0)
				{
					// Every turn happens with the hull between 4.9 and 5.01 from the centre.
					Assert.InRange(Math.Abs(last[i]), 4.9f, 5.01f);
					turns[i]++;
				}
				(step[i], last[i]) = (now, hulls[i].position.x);
			}
			return turns.All(t => t >= 2);
		}, 8000);
	}

	[Fact]
	public void RestartCostsALifeAndReplaysTheRound()
	{
		var play = Game().Round(10).Do("tap 0 -2.1\nwait 1\ntap 0 -0.42\nwait 2");
		Assert.Equal(2, All.ShipLife);
		Assert.Equal(("r1", "r0"), (Art("RDesyatky"), Art("REdinicy")));
		// After a restart from round 10 the lives drop to 2, the intro shows r1 r0, and no boats
		// exist until the round starts.
		Assert.Equal("", Boats());
		play.StartRound().Do("wait 5");
		Assert.Equal("EnemyTrese EnemyTrese EnemyTrese", Boats());
		Assert.NotNull(Find("ShipEmpty1"));
	}

	[Fact]
	public void ATouchDuringTheIntroFadeIsIgnored()
	{
		var play = Game().Do("wait 5\ntap 0 0");
		Assert.Null(Find("Bottom1"));
		play.Do("wait 20\ntap 0 0");
		Assert.NotNull(Find("Bottom1"));
	}
}
