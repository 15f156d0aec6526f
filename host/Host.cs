// The start: does the Unity player's part. It builds the three scenes (Scenes.cs), loads "00",
// runs the frames, feeds the keys and touches typed on standard input and prints what the screen
// holds. An optional argument seeds Random.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public class Host
{
	readonly TextWriter output;

	public Host(TextWriter output, int seed)
	{
		this.output = output;
		FreshStatics();
		UnityEngine.Random.InitState(seed);
		Scenes.Register();
		Player.loaded = name => output.WriteLine("scene " + name);
		Player.Begin("00");
	}

	public static int Main(string[] args)
	{
		var host = new Host(Console.Out, args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount);
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null) host.Do(line);
		return 0;
	}

	// A run starts as a newly launched player does, with the scripts' static fields at their first
	// values.
	static void FreshStatics()
	{
		foreach (var type in typeof(All).Assembly.GetTypes())
		{
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			type.TypeInitializer?.Invoke(null, null);
		}
	}

	// Runs command lines, one a line; after a quit the rest is ignored.
	public void Do(string commands)
	{
		foreach (var line in commands.Split('\n'))
		{
			var word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (Player.quit || word.Length == 0 || word[0].StartsWith("#")) continue;
			switch (word[0])
			{
				case "key": Frame(word[1]); Frame(); break;
				case "hold": for (var i = Count(word[2]); i > 0; i--) Frame(word[1]); Frame(); break;
				case "tap": Touch(word, 2); break;
				case "touch": Touch(word, Count(word[3])); break;
				case "wait": for (var i = Count(word[1]); i > 0; i--) Frame(); break;
				case "show": Show(); break;
				default: output.WriteLine("unknown command: " + line.Trim()); break;
			}
		}
	}

	static int Count(string word) => int.Parse(word, CultureInfo.InvariantCulture);

	// Began on the first frame, Stationary between, Ended on the last; lifted at (X2, Y2) when given.
	void Touch(string[] word, int frames)
	{
		var at = ScreenPoint(word, 1);
		var lifted = word.Length > 5 ? ScreenPoint(word, 4) : at;
		frames = Math.Max(frames, 2);
		for (var i = 0; i < frames; i++)
			Frame(null, new Touch { position = i == frames - 1 ? lifted : at, phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary });
	}

	static Vector3 ScreenPoint(string[] word, int x) => Camera.main.WorldToScreenPoint(new Vector3(
		float.Parse(word[x], CultureInfo.InvariantCulture), float.Parse(word[x + 1], CultureInfo.InvariantCulture), 0));

	void Frame(string key = null, Touch? touch = null)
	{
		if (Player.quit) return;
		Input.keys.Clear();
		if (key != null) Input.keys.Add(key);
		Input.touches.Clear();
		if (touch.HasValue) Input.touches.Add(touch.Value);
		Player.Frame();
		if (Player.quit) output.WriteLine("quit");
	}

	// The scene and frame, then each live object with art: name, art, x, y, z, alpha.
	void Show()
	{
		output.WriteLine($"show {Player.scene} frame {Player.frame}");
		foreach (var o in Player.Objects)
		{
			var art = o.renderer;
			if (art == null) continue;
			var at = o.transform.position;
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.00} {3:0.00} {4:0.00} {5:0.00}",
				o.name, art.material.name, at.x, at.y, at.z, art.material.color.a));
		}
	}
}
