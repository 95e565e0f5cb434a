using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static World;

// The match (issue 5): each level played from the menu as the host does, on the snake-shaped levels of
// src/Resources/Map (odd rows are open, the wall rows between them open at alternate ends; the hero
// starts at row 1, column 1, the first enemy at the far end, row 9, column 11).
public class MatchTests
{
	static void Do(params string[] lines)
	{
		foreach (string line in lines) Program.Command(line);
	}

	static PlayerNPC Hero()
	{
		return GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerNPC>();
	}

	static bool Open(string field)
	{
		return Get<GameObject>(GUIInGame.ins, field).activeInHierarchy;
	}

	// The hero walks the whole snake from row 1, through every cell the exit can open on.
	static readonly string[] Sweep = { "key A 5", "key D 5", "key W 1", "key A 5", "key W 1", "key D 5", "key W 1", "key A 5", "key W 1", "key D 5" };

	// Three bombs beside the boss of a boss level (row 5, column 6), stepping back two cells from each.
	static void BombTheBoss()
	{
		Do("key D 5", "key W 1", "key A 5", "key W 1", "key D 1.75");
		for (int i = 0; i < 3; i++) Do("key Space", "key A 0.85", "wait 2.5", "key D 0.85");
	}

	// What the shop or a box would have given the player.
	static void Own(string item, int amount)
	{
		if (item.Contains("INCREASE"))
		{
			Card card = new Card { code = item };
			card.init();
			card.addQuantity(amount);
			return;
		}
		Item owned = new Item { type = "ITEMSPECIAL", code = item };
		owned.init();
		owned.addAmount(amount);
	}

	// What earlier matches leave: the item guide seen and the levels up to this one unlocked.
	static Action Played(int map, int level)
	{
		return () =>
		{
			PlayerPrefs.SetString("GUIDEITEM", "YES");
			PlayerPrefs.SetInt("NUMLEVELOFMAP_" + map, level);
		};
	}

	[Fact]
	public void ALevelOfEachThemeBuildsItsTilesHeroAndEnemies()
	{
		foreach ((int level, string world, int floor, string enemy) in new[] { (1, "MAP SNOW", 7, "P_8"), (61, "MAP HALLOWEEN", 1, "P_2"), (121, "MAP UFO", 30, "P_8") })
		{
			Play(level);
			Assert.True(Shows("GUIInGame.txtNameMap: " + world));
			Assert.Equal(44, GameSetup.listBg.Count);
			Assert.Equal(40, GameSetup.listWall.Count);
			Assert.Equal(floor, GameSetup.mapLoader[1, 5]);
			Assert.Equal(new Vector2(128, 128), (Vector2)Hero().transform.localPosition);
			Assert.Equal(enemy + "|9|11", GameSave.ins.listDetailsEnemy.Single());
		}
	}

	[Fact]
	public void ALevelFileWithWindowsLineEndsAndBlankLinesLoads()
	{
		// Level 1 as a Windows editor may save it: \r\n line ends, a blank line after each line.
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", "Map");
		string file = Path.Combine(dir, "1001.txt");
		File.WriteAllText(file, File.ReadAllText(Path.Combine(dir, "1.txt")).Replace("\n", "\r\n\r\n"));
		try
		{
			Level level = GameMap.loadMapFromResources(1001);
			Assert.Equal(11, level.map.Length);
			Assert.Equal(13, level.map[10].Length);
			Assert.Equal("P_8", level.players[1].name);
			Assert.Equal(4, level.bonusMap.Count);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void TheHeroMovesByKeysAndDPadAndWallsStopIt()
	{
		Play(1);
		PlayerNPC hero = Hero();
		Do("key W 0.5");
		Assert.True(hero.y < 150);
		Do("key D 0.85");
		Assert.Equal(3, hero.colt);
		Do("tap GUIInGame.showSettting", "tap SettingController.controlTouch", "tap GUIInGame.closeSetting");
		Assert.True(Open("dPard"));
		Do("tap DPard.left", "wait 0.3", "tap DPard.endLeft", "wait 0.5");
		Assert.Equal(1, hero.colt);
		Do("tap DPard.left", "wait 0.5", "tap DPard.endLeft");
		Assert.True(hero.x > 100);
	}

	[Fact]
	public void ABombExplodesAfterItsFuseBreaksWoodNotTreesAndSetsOffTheBombBesideIt()
	{
		// A power card in the ready screen's slot gives the hero two more bombs.
		Play(1, () => Own("INCREASE_BOOM_MYTHICAL", 1), "ReadyPlayController.openPower", "ReadyPlayController.onSelectedPower 4");
		PlayerNPC hero = Hero();
		Do("wait 1", "key D 2.55");
		Assert.Equal(7, hero.colt);
		Do("key Space", "key D 0.45", "key Space", "key D 0.85", "wait 0.3");
		Assert.Equal(2, hero.countBomb);
		Do("wait 0.3");
		Assert.Equal(0, hero.countBomb);
		Do("wait 1");
		Assert.Equal(7, GameSetup.mapLoader[2, 7]);
		Assert.Equal(12, GameSetup.mapLoader[2, 8]);
		Assert.Equal(3, hero.totalLife);
	}

	[Fact]
	public void ABrokenBlockDropsItsBonusAndTheHeroPicksItUp()
	{
		Play(1);
		Do("key D 0.85", "key Space", "key D 0.9", "wait 2.5");
		Assert.Equal(2, GameObject.FindGameObjectWithTag("Bonus").GetComponent<BonusScripts>().idBonus);
		Do("key A 0.85", "key W 0.5");
		Assert.True(Shows("GUIInGame.txtFire: 2"));
		Assert.Equal(2, Hero().boomLength);
		Assert.Null(GameObject.FindGameObjectWithTag("Bonus"));
	}

	[Fact]
	public void APetTakesAHitForTheHeroAndTakesBackOnlyTheSpeedItGave()
	{
		// The saved pet adds its speed; lost to the hero's own bomb, it takes it back.
		Play(1, () => PlayerPrefs.SetString("SAVE_PET", "PET_TURTLE"));
		PlayerNPC hero = Hero();
		float speedDefault = hero.speedDefault;
		Do("key Space", "wait 3");
		Assert.False(hero.usePet);
		Assert.Equal(3, hero.totalLife);
		Assert.Equal(speedDefault - 5, hero.speedDefault);
		Assert.Equal(hero.speedDefault * (1f + hero.increaseSpeed * hero.speedCount), hero.speed);

		// A pet from a bonus (a level whose bonus line puts id 5 under the block at row 2, column 3)
		// adds none and takes none.
		Play(1);
		hero = Hero();
		speedDefault = hero.speedDefault;
		GameSetup.listWall.Select(w => w.GetComponent<objItemScripts>()).Single(b => b.row == 2 && b.col == 3).idBonus = 5;
		Do("key D 0.85", "key Space", "key D 0.9", "wait 2.5", "key A 0.85", "key W 0.5");
		Assert.True(hero.usePet);
		Do("key Space", "wait 3");
		Assert.False(hero.usePet);
		Assert.Equal(3, hero.totalLife);
		Assert.Equal(speedDefault, hero.speedDefault);
	}

	[Fact]
	public void ItemSkillsAndPowerCardsWorkInTheMatch()
	{
		Play(1, () => { Own("POWER_GHOST", 1); Own("CARD_HP", 1); Own("INCREASE_SPEED_MYTHICAL", 1); },
			"ReadyPlayController.onSelectedSlotItem 1", "ReadyPlayController.openItem", "ReadyPlayController.onSelectedItem 2",
			"ReadyPlayController.onSelectedSlotItem 2", "ReadyPlayController.openItem", "ReadyPlayController.onSelectedItem 6",
			"ReadyPlayController.openPower", "ReadyPlayController.onSelectedPower 1");
		Assert.Equal("1,2,6", PlayerPrefs.GetString("SLOTITEM"));
		PlayerNPC hero = Hero();
		Do("wait 1");
		Assert.Equal(275f, hero.speedDefault);
		Assert.Contains("\"quantity\":0,", PlayerPrefs.GetString("INCREASE_SPEED_MYTHICAL"));

		// The alarm bomb (the hero's own skill, not charged) waits for the second press.
		Do("tap GUIInGame.BOOM_ARLARM", "tap GUIInGame.pickBoom", "key D 0.9", "wait 3");
		Assert.Equal(1, hero.countBomb);
		Do("tap GUIInGame.pickBoom");
		Assert.Equal(0, hero.countBomb);
		Do("tap GUIInGame.CARD_HP");
		Assert.True(Shows("GUIInGame.txtLife: 4"));
		Do("tap GUIInGame.POWER_GHOST");
		Assert.Empty(GameSave.ins.listEnemy);
		Assert.Contains("\"amount\":0,", PlayerPrefs.GetString("POWER_GHOST"));
		Assert.Contains("\"amount\":0,", PlayerPrefs.GetString("CARD_HP"));
	}

	[Fact]
	public void EnemiesWalkTheGridAndKeepOutOfABombsReachOrDieInItsBlast()
	{
		// The hero waits at the end of row 1 and bombs it as the enemy comes round from row 3.
		foreach ((int level, bool careful) in new[] { (7, true), (1, false) })
		{
			Play(level, () => PlayerPrefs.SetInt("NUMLEVELOFMAP_1", level));
			Enemy enemy = GameSave.ins.listEnemy.Single();
			// It keeps its pace after each turn: row 5 (ten cells at 150 a second) takes it under 11 s.
			int inRow5 = 0;
			Do("key D 5");
			for (int i = 0; i < 330; i++)
			{
				Do("wait 0.1");
				if (enemy.row == 5) inRow5++;
			}
			Assert.InRange(inRow5, 1, 110);
			Assert.Equal(3, enemy.row);
			Do("key Space", "key A 1");
			bool reached = false;
			for (int i = 0; i < 20; i++)
			{
				Do("wait 0.1");
				reached |= enemy.row == 2;
			}
			Do("wait 1");
			Assert.Equal(careful, !reached);
			Assert.Equal(careful, GameSave.ins.listEnemy.Contains(enemy));
		}
	}

	[Fact]
	public void ABossSpawnsFromTheLevelsBossLineAndShootsAlongItsRow()
	{
		Play(10, Played(1, 10));
		GameObject boss = GameSave.ins.listBoss.Single();
		Assert.Equal("BOSS_SNOW", boss.name);
		Assert.Equal(new Vector2(768, 640), (Vector2)boss.transform.localPosition);
		Do("key D 5", "key W 1", "key A 5", "wait 1");
		Assert.Equal(3, Hero().totalLife);
		Do("key W 1", "wait 2");
		Assert.Equal(2, Hero().totalLife);
	}

	// The game's sound on, as the player's setting keeps it, with what Played gives.
	static Action Heard(int map, int level)
	{
		return () =>
		{
			Played(map, level)();
			PlayerPrefs.SetString("AUDIO_SOUND", "ON");
		};
	}

	// Waits for the enemy's next attack (its sound), then pauses and resumes the match before the one after.
	static void PauseAfterAnAttack(AudioSource sound)
	{
		int plays = sound.playCount;
		for (int i = 0; i < 100 && sound.playCount == plays; i++) Do("wait 0.1");
		Assert.NotEqual(plays, sound.playCount);
		Do("tap GUIInGame.showSettting", "tap GUIInGame.closeSetting");
	}

	// How many attacks (sounds) and teleports the enemy makes in that many seconds.
	static int Attacks(AudioSource sound, Enemy enemy, int seconds, out int jumps)
	{
		int plays = sound.playCount;
		jumps = 0;
		for (int i = 0, was = 0; i < seconds * 10; i++)
		{
			Do("wait 0.1");
			if (enemy.isGetPosWhenRandom && was == 0) jumps++;
			was = enemy.isGetPosWhenRandom ? 1 : 0;
		}
		return sound.playCount - plays;
	}

	[Fact]
	public void APauseBetweenAttacksLeavesEachEnemyItsOwnPaceAndAPausedVolleyIsNotTheSnowBossesLast()
	{
		// Zombie levels 2, 3, 5 and 30: a fire zombie (a shot every 4 s), a spider (an attack every 4 s,
		// a teleport every 6 s), a poison zombie (a cloud every 3 s) and the boss (a throw every 4 s); snow
		// level 3: a snowman (a hazard every 7 s), level 2: a snowman (a shot every 5 s), level 5: a reindeer (an
		// attack every 4 s). Each is paused twice just after an attack (the boss,
		// whose throws soon end the hero, once), and then keeps its own pace.
		foreach ((int level, string script, int most) in new[] { (62, "AI_Zombie_Fire", 3), (63, "AI_Zombie_Spider", 3), (65, "ZombiePoison", 4), (90, "ZombieBoss", 2), (3, "AI_SnowMan2", 2), (2, "AI_SnowMan", 3), (5, "AI_TuanLoc", 3) })
		{
			Play(level, level < 30 ? Heard(1, level) : Heard(3, level - 60));
			MonoBehaviour attacker = Program.Find(script);
			Enemy enemy = attacker.GetComponent<Enemy>() ?? attacker.transform.parent.GetComponent<Enemy>();
			AudioSource sound = enemy.GetComponent<AudioSource>();
			PauseAfterAnAttack(sound);
			if (level != 90) PauseAfterAnAttack(sound);
			int jumps;
			Assert.InRange(Attacks(sound, enemy, level == 90 ? 8 : 12, out jumps), 1, most);
			Assert.InRange(jumps, 0, 2);
		}

		// Snow level 10: the hero steps into the boss's row, and the match is paused while its volley is queued.
		Play(10, Heard(1, 10));
		Enemy boss = GameSave.ins.listBoss.Single().GetComponent<Enemy>();
		Do("key D 5", "key W 1", "key A 5");
		for (int i = 0; i < 50 && boss.isAlive; i++) Do("key W 0.04");
		Assert.False(boss.isAlive);
		Do("tap GUIInGame.showSettting", "wait 1", "tap GUIInGame.closeSetting");
		int ignored;
		Assert.InRange(Attacks(boss.GetComponent<AudioSource>(), boss, 3, out ignored), 1, 2);
	}

	[Fact]
	public void AShieldPausedAsItWouldDropGoesOnRisingAndDroppingAfterTheResume()
	{
		// Zombie level 4: the shielded zombie raises its shield, drops it timeAlive seconds later, and so on;
		// the match is paused over a drop.
		Play(64, Played(3, 4));
		AI_Zombie_Rounf shield = (AI_Zombie_Rounf)Program.Find("AI_Zombie_Rounf");
		Enemy zombie = shield.GetComponent<Enemy>();
		for (int i = 0; i < 150 && zombie.countLife != 2; i++) Do("wait 0.1");
		Do("wait " + (shield.timeAlive - 0.6f), "tap GUIInGame.showSettting", "wait 0.5", "tap GUIInGame.closeSetting");
		Assert.Equal(2, zombie.countLife);
		bool dropped = false;
		for (int i = 0; i < 20 * shield.timeAlive + 10 && !dropped; i++)
		{
			Do("wait 0.1");
			dropped = zombie.countLife == 1;
		}
		Assert.True(dropped);
	}

	[Fact]
	public void TheHeroLosesLivesDiesAndContinuesAndTheClockRunsOutAndContinues()
	{
		// A boss level: the boss stands in row 5, far from the hero's own bombs at row 1.
		Play(20, Played(1, 20));
		Do("key Space", "wait 3");
		Assert.True(Shows("GUIInGame.txtLife: 2"));
		Do("wait 3", "key Space", "wait 6", "key Space", "wait 6");
		Assert.True(Open("continuePopup"));
		// Its six seconds count down on screen.
		Assert.True(Shows("Continue.txtTime: 5"));
		Do("wait 1");
		Assert.True(Shows("Continue.txtTime: 4"));
		Do("tap GUIInGame.useWatchVideo", "wait 1");
		Assert.False(Open("continuePopup"));
		Assert.True(Shows("GUIInGame.txtLife: 1"));
		Do("wait 180");
		Assert.True(Shows("GUIInGame.txtTime: 00:00"));
		Assert.True(Open("continueTimePopup"));
		Do("tap GUIInGame.useWatchVideoTime", "wait 2");
		Assert.True(Shows("GUIInGame.txtTime: 00:13"));
	}

	[Fact]
	public void KillingTheLastEnemyOpensTheExitAndReachingItWinsTheLevel()
	{
		Play(1);
		// The enemy comes round the end of row 1 into the blast of the hero's bomb.
		Do("key D 5", "wait 33", "key Space", "key A 1", "wait 3");
		Assert.Empty(GameSave.ins.listEnemy);
		Assert.NotNull(GameObject.FindGameObjectWithTag("EndGame"));
		Do(Sweep);
		Assert.True(Shows("Win.txtNameScene: MAP SNOW - 1"));
		Assert.Equal(120, PlayerPrefs.GetInt("GOLD"));
		Assert.Equal(2, PlayerPrefs.GetInt("NUMLEVELOFMAP_1"));
		Assert.Equal(2, PlayerPrefs.GetInt("LEVEL"));
		Assert.Contains("\"quantity\":1,", PlayerPrefs.GetString("INCREASE_BOOM_COMMON"));
		Assert.True(Shows("DropUI2.amount: x1"));
		// The drop panel shown again credits nothing more.
		DropController drops = (DropController)Program.Find("DropController");
		drops.enabled = false;
		drops.enabled = true;
		Assert.Contains("\"quantity\":1,", PlayerPrefs.GetString("INCREASE_BOOM_COMMON"));
		Card exp = new Card { code = "INCREASE_EXP_COMMON" };
		exp.init();
		Assert.Equal(0, exp.quantity);
	}

	[Fact]
	public void WinningLevel30CompletesTheWorld()
	{
		Play(30, Played(1, 30));
		BombTheBoss();
		Assert.Empty(GameSave.ins.listBoss);
		// The first bomb broke the block below it (row 4), so the exit may open there too.
		Do("key S 1", "key D 5", "key S 1");
		Do(Sweep);
		Assert.True(Open("objPassMap"));
		Assert.Equal(300, PlayerPrefs.GetInt("GOLD"));
		Assert.Equal("YES", PlayerPrefs.GetString("FIRST_PASSMAP_SNOW"));
		Assert.Equal("OK", PlayerPrefs.GetString("PASS_SNOW"));
		Assert.Equal(30, PlayerPrefs.GetInt("LEVEL"));
		// The boss is counted once, at its death.
		Assert.Equal(1, PlayerPrefs.GetInt("KILL_BOSS"));
	}

	[Fact]
	public void ReplayingAWonLevel30PlaysLevel30Again()
	{
		// The world was passed before, so the win shows the win popup, whose replay plays level 30 again.
		Play(30, () => { Played(1, 30)(); PlayerPrefs.SetString("FIRST_PASSMAP_SNOW", "YES"); });
		BombTheBoss();
		Do("key S 1", "key D 5", "key S 1");
		Do(Sweep);
		Assert.True(Open("winPopup"));
		Do("tap Win.replay", "wait 2");
		Assert.Equal(30, PlayerPrefs.GetInt("LEVEL"));
		Assert.Equal("BOSS_SNOWMAN2", GameSave.ins.listBoss.Single().name);
	}

	[Fact]
	public void ThePoisonBossDiesToItsThirdBlastAndOpensTheExit()
	{
		// Zombie level 10: the poison boss in row 5, as level 30's boss.
		Play(70, Played(3, 10));
		BombTheBoss();
		Assert.Empty(GameSave.ins.listBoss);
		Assert.Equal(1, PlayerPrefs.GetInt("KILL_BOSS"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("EndGame"));
	}

	[Fact]
	public void TheZombieBossSpawnsTheEnemyItNamesWhereItStands()
	{
		// Zombie level 30: the boss's turn (ZombieBoss.delayShow) calls up a zombie for row 5, column 7.
		Play(90, Played(3, 30));
		GameObject boss = GameSave.ins.listBoss.Single();
		GameSetup.ins.loadEnemyFromBoss("P_2", boss.transform.localPosition, 5, 7);
		Enemy zombie = GameSetup.listEnemy.Last();
		Assert.Equal("P_2", zombie.name);
		Assert.Equal((Vector2)boss.transform.localPosition, (Vector2)zombie.transform.localPosition);
		Assert.Equal(7, zombie.colt);
	}

	[Fact]
	public void TheZombieBossStaysDeadAfterTheBlastThatKillsIt()
	{
		// Zombie level 30: the boss in row 5, shielded 3 s of every 8, may win a life back after a hit
		// (one roll in three). A bomb is laid beside it each time its shield is down. Random is seeded
		// so each run rolls alike; some of these seeds roll a win-back on the killing blast.
		for (int seed = 1; seed <= 4; seed++)
		{
			Play(90, () => { Played(3, 30)(); UnityEngine.Random.InitState(seed); });
			ZombieBoss boss = (ZombieBoss)Program.Find("ZombieBoss");
			Do("key D 5", "key W 1", "key A 5", "key W 1", "key D 1.75");
			for (int i = 0; i < 10 && PlayerPrefs.GetInt("KILL_BOSS") == 0; i++)
			{
				for (int k = 0; k < 100 && Get<bool>(boss, "isProtect"); k++) Do("wait 0.1");
				Do("key Space", "key A 0.85", "wait 2.5", "key D 0.85");
			}
			Assert.Equal(1, PlayerPrefs.GetInt("KILL_BOSS"));
			Assert.Equal(0, boss.lifeCurrent);
			Assert.Empty(GameSave.ins.listBoss);
		}
	}

	[Fact]
	public void LosingShowsTheLoseScreenWhichReplaysOrGoesHome()
	{
		Play(1);
		for (int life = 0; life < 3; life++) Do("key Space", "wait 6");
		Do("tap GUIInGame.closeContinue GUIInGame.continuePopup");
		Assert.True(Shows("Lose.txtNameScene: MAP SNOW - 1"));
		Assert.Equal(50, PlayerPrefs.GetInt("GOLD"));
		Assert.Equal(1, PlayerPrefs.GetInt("LOSE"));

		Do("tap Lose.replay", "wait 2");
		Assert.Equal(3, Hero().totalLife);
		Assert.True(Shows("GUIInGame.txtNameMap: MAP SNOW"));
		for (int life = 0; life < 3; life++) Do("key Space", "wait 6");
		Do("wait 7");
		Assert.True(Open("losePopup"));
		Do("tap Lose.home");
		Assert.Equal(Scene.Menu, Application.loadedLevelName);
		Assert.True(Shows("UIController.txtGold: 100"));
	}

	[Fact]
	public void PauseStopsTheMatchAndResumeRestartsItsEnemiesThenReplayAndQuit()
	{
		// UFO level 2: a spider, whose attack repeats every 4 s.
		Play(122, Played(5, 2));
		AI_UFO_Spider spider = (AI_UFO_Spider)Program.Find("AI_UFO_Spider");
		Animator look = Get<Animator>(spider, "thisAnimator");
		Do("wait 2");
		Assert.Equal("attack", look.currentState);

		Do("tap GUIInGame.showSettting");
		Assert.True(Open("settingPopup"));
		look.currentState = null;
		Do("wait 12");
		Assert.Null(look.currentState);
		Do("tap GUIInGame.closeSetting", "wait 1.5");
		Assert.Equal("attack", look.currentState);

		// Settings opened and closed again before the next tick: the clock still loses one second a second.
		int left = GUIInGame.ins.timePlay;
		while (GUIInGame.ins.timePlay == left) Do("wait 0.1");
		Do("tap GUIInGame.showSettting", "tap GUIInGame.closeSetting");
		left = GUIInGame.ins.timePlay;
		Do("wait 10");
		Assert.InRange(left - GUIInGame.ins.timePlay, 9, 10);

		Do("key D 1", "tap GUIInGame.showSettting", "tap SettingController.replay", "wait 2");
		Assert.Equal(1, Hero().colt);
		Assert.Equal(122, PlayerPrefs.GetInt("LEVEL"));
		Do("tap GUIInGame.showSettting", "tap SettingController.home");
		Assert.Equal(Scene.Menu, Application.loadedLevelName);
		Assert.Equal("0,0,0", PlayerPrefs.GetString("SLOTITEM"));
	}
}
