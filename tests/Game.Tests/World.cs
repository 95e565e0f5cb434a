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

	public static void Tap(string line)
	{
		Program.Command("tap " + line);
	}

	// A text shown on the screen, as the host's `screen` prints it.
	public static bool Shows(string text)
	{
		return Program.Screen().Contains(text);
	}

	public static T Get<T>(object owner, string field)
	{
		return (T)Scene.Field(owner.GetType(), field).GetValue(owner);
	}

	// Whether the scene object of that class shows the GameObject held in that field.
	public static bool Open(string className, string field)
	{
		return Get<GameObject>(Program.Find(className), field).activeInHierarchy;
	}

	// What the shop or a box would have given the player.
	public static void Own(string type, string code, int amount)
	{
		Item item = new Item { type = type, code = code };
		item.init();
		item.addAmount(amount);
	}

	// The starter gift taken and ROCKY unlocked with it, as a new player does first.
	public static void UnlockRocky()
	{
		Tap("UIController.getRewardFirst");
		Tap("UIController.openHero");
		Tap("SelectHeroUI.unlock SelectHeroUI.txtName");
		Tap("SelectHeroController.confirmUnlock");
		Tap("SelectHeroController.back");
	}

	// A fresh game taken from the menu into the level: ROCKY unlocked, the level chosen on its world's
	// button (unlocked by what seed gives), the ready-screen taps, play; then the item guide shown on a
	// first match is closed and the hero appears.
	public static void Play(int level, Action seed = null, params string[] ready)
	{
		Menu();
		if (seed != null) seed();
		UnlockRocky();
		Tap("UIController.openCampain");
		Tap("MapUI:" + (level <= 30 ? "snow" : level <= 90 ? "zombie" : "ufo") + "/" + ((level - 1) % 30 + 1) + ".register");
		Tap("SelectMapController.onSelected " + level);
		foreach (string line in ready) Tap(line);
		Tap("ReadyPlayController.checkUnlockPlayer");
		Program.Command("wait 1");
		if (Get<GameObject>(GUIInGame.ins, "guideItem").activeInHierarchy) Tap("GUIInGame.showGuiItemSuccess");
		Program.Command("wait 2");
	}
}
