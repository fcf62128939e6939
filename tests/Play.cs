using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share static state (score.points, score.transitions, the single instances).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example from a fresh world and fresh saved prefs, types commands into it as a user
// would and gives back what they print.
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		Console.SetOut(output);
		Restart();
	}

	// A new start of the program, as a new process would have it.
	protected void Restart()
	{
		score.points = 0;
		score.transitions = 0;
		Program.Begin();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PlayerPrefs.path);
	}

	protected string Type(string commands)
	{
		int start = output.GetStringBuilder().Length;
		Program.Run(new StringReader(commands));
		return output.ToString().Substring(start);
	}

	protected static T Script<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static string Art(string name) { return GameObject.Find(name).renderer.material.name; }
}
