using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh engine and an empty save for each test, in a folder of the test run's own.
static class World
{
	static World()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dir);
	}

	public static void Fresh()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		GameSave.pauseGame = false;
	}

	// The game started as the player starts it: a fresh save, the menu scene, its first frames.
	public static void Menu()
	{
		Fresh();
		Program.Start();
	}
}
