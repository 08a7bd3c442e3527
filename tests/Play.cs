/*
 * Loads a scene afresh and replays text actions on it, returning the console output written
 * meanwhile so tests can assert on it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene of the example afresh and plays actions on it, as `dotnet run --project example` does.</summary>
public static class Play {
	static bool registered;

	public static string Run(string scene, params string[] actions) {
		// Scenes are registered once per process.
		if (!registered) Scenes.Register();
		registered = true;
		Host.Reset();
		// Static fields that tests change are put back so an earlier test's value doesn't carry
		// over.
		menupos.loading_on = false;
		SmartWaterBrain.statusunderwater = false;
		return Capture(() => Host.Load(scene)) + More(actions);
	}

	public static string More(params string[] actions) {
		return Capture(() => { foreach (string action in actions) Program.Act(action); });
	}

	static string Capture(Action action) {
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			action();
		} finally {
			// Console output is restored even when an action throws.
			Console.SetOut(stdout);
		}
		return output.ToString();
	}

	public static T Get<T>(string name) { return Host.Find(name).GetComponent<T>(); }
	public static Vector3 Position(string name) { return Host.Find(name).transform.position; }
	public static string Screen() { return string.Join("\n", Host.screen); }
}
