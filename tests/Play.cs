// Starts the example's scenes afresh and drives them with the commands a user types.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		Console.SetOut(output);
		Program.Begin(0);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Printed { get { return output.ToString(); } }

	// The gameplay scene of that time of day, on a saved level, as the level button leaves it.
	protected static GameStats Level(int level, int scene = 1)
	{
		PlayerPrefs.SetInt("SelectScene", scene);
		PlayerPrefs.SetInt("level", level);
		StandIn.Load(scene);
		StandIn.Frame();
		return Get<GameStats>("GameStats");
	}

	// The level's objective closed and the controls handed over.
	protected static GameStats Playing(int level, int scene = 1)
	{
		GameStats stats = Level(level, scene);
		Do("press OK", "press Skip");
		return stats;
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Run(command);
	}

	protected static GameObject Find(string name)
	{
		return StandIn.Objects.FirstOrDefault(o => o.name == name);
	}

	protected static T Get<T>(string name)
	{
		return Find(name).GetComponent<T>();
	}

	protected static bool Up(string name)
	{
		GameObject go = Find(name);
		return go != null && go.activeInHierarchy;
	}

	protected static Vector3 Boat { get { return Find("Player").transform.position; } }
}
