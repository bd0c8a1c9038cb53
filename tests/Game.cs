using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is global, as in a Unity player: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Gives each test an empty engine and its own PlayerPrefs file.
public abstract class GameTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.path = prefs;
	}

	public void Dispose()
	{
		Engine.Reset();
		File.Delete(prefs);
	}
}
