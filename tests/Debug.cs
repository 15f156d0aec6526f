using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
public class DebugTests
{
	readonly ITestOutputHelper o; public DebugTests(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Dbg()
	{
		var p = Play.Game();
		All.RoundFlag = 4;
		p.Do("wait 25\nkey down");
		for (int i = 0; i < 8; i++) { p.Do("wait 1"); o.WriteLine($"{Player.frame} Kol={ForEnemy.KolEnemy} SRE={All.StartRoundEnemy} RF={All.RoundFlag} " + string.Join(",", Player.Objects.Select(x => x.name))); }
	}
}
