// Stand-in for the match scene main_<MAP> (the Unity editor's scene file is not here): the game's match
// classes at its root, one map parent for the tiles and actors, GameSetup's tile prefabs and GameSave's
// effect prefabs (MatchPrefabs.cs), and the popups of GUIInGame, each carrying its controller.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
	static Func<string, GameObject> matchResolver;

	static partial void BuildMatch(string name)
	{
		if (matchResolver == null || Resources.PrefabResolver != matchResolver)
		{
			Func<string, GameObject> before = Resources.PrefabResolver;
			matchResolver = path => MatchResolve(path) ?? (before == null ? null : before(path));
			Resources.PrefabResolver = matchResolver;
		}
		Dictionary<string, GameObject> a = MatchAssets();
		GameObject map = new GameObject("mapParent");

		Root<GameAudio>();
		Root<AdsManager>();
		Root<UnityAds>();
		Root<GameSave>(save =>
		{
			save.objBonus = a["Scene/objBonus"];
			save.effectEndGame = a["Scene/effectEndGame"];
			save.effectEndGame_First = a["Scene/effectEndGame_First"];
			save.effectEnemyDie = a["Scene/effectEnemyDie"];
			save.effectPoison = a["Scene/effectPoison"];
			save.prefabsPosBoomAuto = a["Scene/prefabsPosBoomAuto"];
			save.prefabsBoomAuto = a["Scene/prefabsBoomAuto"];
			save.listObject_Snow = new List<GameObject> { a["Scene/objSpecial"] };
			save.listObject_Zombie = new List<GameObject> { a["Scene/objSpecial"] };
			save.listObjecr_UFO = new List<GameObject> { a["Scene/objSpecial"] };
		});
		Root<GameSetup>(setup =>
		{
			setup.mapParent = map;
			foreach (KeyValuePair<string, GameObject> tile in a)
				if (tile.Key.StartsWith("Tile/")) Field(typeof(GameSetup), tile.Key.Substring(5)).SetValue(setup, tile.Value);
		});
		Root<GUIInGame>(gui =>
		{
			gui.timePlay = 180;
			gui.listSaveItem = new List<string>();
			MatchSet(gui, "mapParent", map);
			List<GameObject> support = new List<GameObject>();
			for (int i = 0; i < 9; i++) support.Add(MatchChild<Image>(gui.gameObject, "GUIInGame.support" + i).gameObject);
			MatchSet(gui, "listSupport1vs2", support);
			Continue saveMe = Screen<Continue>(gui, "continuePopup");
			saveMe.isStart = true;
			MatchSet(gui, "continueSaveMe", saveMe);
			DPard dPard = Screen<DPard>(gui, "dPard");
			MatchSet(gui, "joystick", new GameObject("GUIInGame.joystick"));
			Screen<LoadScene>(gui, "loading").nameScene = Menu;
			SettingController setting = Screen<SettingController>(gui, "settingPopup");
			MatchSet(setting, "joystick", Field(typeof(GUIInGame), "joystick").GetValue(gui));
			MatchSet(setting, "dPart", dPard.gameObject);
			MatchWin(gui);
			MatchLose(Screen<Lose>(gui, "losePopup"));
			MatchPassMap(Screen<PassMapController>(gui, "objPassMap"));
			ServiceMatch(gui);
		});
	}

	// Counters that run up to a score, each showing it in a Text named for the screen and the amount.
	static List<runScore> MatchScores(MonoBehaviour screen, params string[] names)
	{
		List<runScore> scores = new List<runScore>();
		foreach (string n in names)
		{
			runScore score = MatchChild<runScore>(screen.gameObject, screen.GetType().Name + "." + n + "Score");
			MatchSet(score, "text", MatchChild<Text>(score.gameObject, screen.GetType().Name + "." + n));
			MatchSet(score, "isDiamond", n.Contains("diamond"));
			scores.Add(score);
		}
		// The first counter enables the screen's buttons when it has run up.
		MatchSet(scores[0], "isShowBtn", true);
		return scores;
	}

	// The win popup: the level's drops (DropController, woken before Win moves LEVEL on), stars named
	// 1..4, three gifts named gift1..gift3 and the counters.
	static void MatchWin(GUIInGame gui)
	{
		GameObject popup = new GameObject("GUIInGame.winPopup");
		popup.SetActive(false);
		DropController drop = popup.AddComponent<DropController>();
		popup.AddComponent<AudioSource>();
		Win win = popup.AddComponent<Win>();
		FillBlanks(win);
		Field(typeof(GUIInGame), "winPopup").SetValue(gui, popup);
		MatchSet(win, "objWin", popup);
		Transform stars = (Transform)Field(typeof(Win), "activeStar").GetValue(win);
		for (int i = 1; i <= 4; i++) MatchChild<Image>(stars.gameObject, i.ToString());
		List<GameObject> gifts = new List<GameObject>();
		for (int i = 1; i <= 3; i++)
		{
			GameObject gift = MatchChild<Animator>(win.gameObject, "gift" + i).gameObject;
			gift.AddComponent<Image>();
			foreach (string part in new[] { "effect", "GOLD", "DIAMOND" })
			{
				GameObject shown = new GameObject(part);
				shown.SetActive(false);
				shown.transform.SetParent(gift.transform);
			}
			gifts.Add(gift);
		}
		MatchSet(win, "listGift", gifts);
		MatchSet(win, "listRunScore", MatchScores(win, "gold", "exp", "diamond"));
		MatchSet(win, "listRunScoreX2", MatchScores(win, "goldX2", "expX2", "diamondX2"));

		drop.drops = new DropUI[8];
		drop.dropItems = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			DropUI ui = MatchChild<DropUI>(drop.gameObject, "DropUI" + (i + 1));
			ui.icons = MatchChild<Image>(ui.gameObject, "DropUI" + (i + 1) + ".icons");
			ui.typeBg = MatchChild<Image>(ui.gameObject, "DropUI" + (i + 1) + ".typeBg");
			MatchSet(ui, "txtAmount", MatchChild<Text>(ui.gameObject, "DropUI" + (i + 1) + ".amount"));
			drop.drops[i] = ui;
			drop.dropItems[i] = ui.gameObject;
		}
		drop.imgType = MatchSprites("type_", 3);
	}

	static void MatchLose(Lose lose)
	{
		MatchSet(lose, "objLose", lose.gameObject);
		MatchSet(lose, "listRunScore", MatchScores(lose, "gold", "exp"));
	}

	static void MatchPassMap(PassMapController pass)
	{
		MatchSet(pass, "objPassMap", pass.gameObject);
		MatchSet(pass, "listRunScore", MatchScores(pass, "gold", "exp", "diamond"));
		MatchSet(pass, "listRunScoreX2", MatchScores(pass, "goldX2", "expX2", "diamondX2"));
	}
}
