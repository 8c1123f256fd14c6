using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example as its typed commands do, and returns what it printed.</summary>
static class Play {
	public static string Scene(string scene, params string[] commands)
	{
		return Output(() => {
			Program.Start(scene);
			Array.ForEach(commands, Program.Run);
		});
	}

	public static string Run(params string[] commands) { return Output(() => Array.ForEach(commands, Program.Run)); }

	/// <summary>The centre of the active button's screen rect is on screen.</summary>
	public static bool OnScreen(string name)
	{
		Rect rect = GameObject.Find(name).guiTexture.GetScreenRect();
		float x = rect.x + rect.width / 2, y = rect.y + rect.height / 2;
		return x >= 0 && x < Screen.width && y >= 0 && y < Screen.height;
	}

	static string Output(Action run)
	{
		TextWriter standard = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			run();
		} finally {
			Console.SetOut(standard);
		}
		return output.ToString();
	}
}
