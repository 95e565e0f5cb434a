/*
 * Runs the menu against the GameServer class, whose Reset, Today, Latency and AnswerEmpty settings
 * fix the server's day, delay and replies for one test. MenuOn resets the server and pins the day
 * before bringing the menu up, so day-based rewards are known. Tests that change Latency or
 * Debug.isDebugBuild set them back in a finally block, since these are static settings later tests
 * share. Backup and Restore tap through the gold screen's backup dialog, and Amount and Shown read
 * back a saved item count and a controller's GameObject field to check what the server round trip
 * changed.
 */
using System;
using Server;
using UnityEngine;
using Xunit;
using static World;

// The jobs that talk to the game's web server (issue 6): backup and restore, the new day, the daily
// gift, the lucky wheel and the cross-promotion icon, each driven from the menu as the host does.
public class ServerTests
{
	// The menu started on that server day, the server knowing nothing of this device yet.
	static void MenuOn(int year, int month, int day)
	{
		GameServer.Reset();
		GameServer.Today = () => new DateTime(year, month, day);
		World.Menu();
	}

	/// <summary>
	/// Takes the script Program.Find returns for className, reads the named field through
	/// Scene.Field reflection and casts it to GameObject.
	/// </summary>
	static GameObject Shown(string className, string field)
	{
		MonoBehaviour script = Program.Find(className);
		return (GameObject)Scene.Field(script.GetType(), field).GetValue(script);
	}

	static int Amount(string type, string code)
	{
		// Builds an Item for the given type and code and returns its amount after init.
		Item item = new Item { type = type, code = code };
		item.init();
		return item.amount;
	}

	/// <summary>
	/// Opens the gold screen and its write dialog, then starts a backup and confirms it.
	/// </summary>
	static void Backup()
	{
		Tap("UIController.openGold");
		Tap("GoldDiamondController.write");
		Tap("BackupUI.showBackUp");
		Tap("BackupUI.confirmBackup");
	}

	static void Restore()
	{
		Tap("UIController.openGold");
		Tap("BackupUI.showRestore");
		Tap("BackupUI.confirmRestore");
	}

	[Fact]
	public void BackupComesBackAfterAWipeAndAgainFromABackupTakenAfterTheRestore()
	{
		// The save below covers a hero, a pet, a box, special items, a power card, a skin, an
		// effect, a map's level count and 15 diamonds, so the restore is checked for each kind.
		MenuOn(2026, 3, 2);
		Tap("UIController.getRewardFirst");
		Player hero = new Player { name = "SPAIDEY" };
		hero.init();
		hero.unLock = true;
		hero.saveData();
		UIController.ins.addHero(1, "SPAIDEY");
		UIController.ins.addCollectPET(1, "PET_TURTLE");
		Own("BOX", "BOX_WOOD", 2);
		Own("ITEMSPECIAL", "CARD_HP", 3);
		Card power = new Card { code = "INCREASE_SPEED_COMMON" };
		power.init();
		power.addQuantity(4);
		Own("TYPEBOOM", "BOOM_FOX", 1);
		Own("EFFECTBOOM", "TYPE_STAR", 1);
		PlayerPrefs.SetInt("NUMLEVELOFMAP_1", 7);
		UIController.ins.setDiamond(15);
		Backup();
		Assert.Contains("BackupUI.txtSuccessDialog: Backup data success !", Program.Screen());

		// K wipes the save in a debug build. Restoring, waiting 5 seconds, backing up again and
		// wiping once more checks that a backup taken after a restore still carries everything.
		Program.Command("key K");
		Restore();
		Program.Command("wait 5");
		Backup();
		Program.Command("key K");
		Restore();
		Assert.Contains("BackupUI.txtSuccessDialog: Restore data success !", Program.Screen());
		hero = new Player { name = "SPAIDEY" };
		hero.init();
		Assert.True(hero.unLock);
		Assert.Equal(1, Amount("PET", "PET_TURTLE"));
		// The 10 starter cards come from the gift claimed at the start.
		Assert.Equal(10, Amount("HEROCARD", "CARD_ROCKY"));
		Assert.Equal(2, Amount("BOX", "BOX_WOOD"));
		Assert.Equal(3, Amount("ITEMSPECIAL", "CARD_HP"));
		power = new Card { code = "INCREASE_SPEED_COMMON" };
		power.init();
		Assert.Equal(4, power.quantity);
		Assert.Equal(1, Amount("TYPEBOOM", "BOOM_FOX"));
		Assert.Equal(1, Amount("EFFECTBOOM", "TYPE_STAR"));
		Assert.Equal(7, PlayerPrefs.GetInt("NUMLEVELOFMAP_1"));
		Assert.Contains("UIController.txtGold: 2000", Program.Screen());
		Assert.Contains("UIController.txtDiamond: 15", Program.Screen());
	}

	[Fact]
	public void TheKKeyWipesTheSaveOnlyInADebugBuild()
	{
		MenuOn(2026, 3, 2);
		Tap("UIController.getRewardFirst");
		// Turned off only for this one wipe attempt and set back in finally, so the other tests
		// keep the debug wipe.
		Debug.isDebugBuild = false;
		try
		{
			Program.Command("key K");
			Assert.Equal(2000, PlayerPrefs.GetInt("GOLD"));
		}
		finally
		{
			Debug.isDebugBuild = true;
		}
		Program.Command("key K");
		// With the flag back on, the same key drops gold from 2000 to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("GOLD"));
	}

	[Fact]
	public void RestoreFailsWithNothingSavedAndTakesBackWhatWasGainedSinceTheSave()
	{
		MenuOn(2026, 3, 2);
		// A device the server has never saved has nothing to restore.
		Restore();
		Assert.Contains("BackupUI.txtSuccessDialog: Restore data failed !", Program.Screen());

		// A save with cards and an effect, restored; then a fresh save's backup, without them.
		Tap("UIController.getRewardFirst");
		Own("EFFECTBOOM", "TYPE_STAR", 1);
		Backup();
		Restore();
		World.Menu();
		// The cards and the effect from the first save are restored, then World.Menu brings up a
		// save without them, and its backup replaces the first. Gaining them again and restoring
		// must take them back to 0, along with the gold.
		Backup();
		Tap("UIController.getRewardFirst");
		Own("EFFECTBOOM", "TYPE_STAR", 1);
		Restore();
		Assert.Equal(0, Amount("HEROCARD", "CARD_ROCKY"));
		Assert.Equal(0, Amount("EFFECTBOOM", "TYPE_STAR"));
		Assert.Contains("UIController.txtGold: 0", Program.Screen());
	}

	[Fact]
	public void RestoreOfAnEmptyReplyFailsAndKeepsTheSave()
	{
		MenuOn(2026, 3, 2);
		Tap("UIController.getRewardFirst");
		// The server answers getData.php with an empty reply. The restore must fail, hide its
		// loading panel and leave the 2000 gold.
		GameServer.AnswerEmpty = "getData.php";
		Restore();
		Assert.Contains("BackupUI.txtSuccessDialog: Restore data failed !", Program.Screen());
		Assert.False(Shown("BackupUI", "loadingRestore").activeSelf);
		Assert.Contains("UIController.txtGold: 2000", Program.Screen());
	}

	[Fact]
	public void ANewServerDayGivesTheSpinAndResetsTheDailyCountersOnce()
	{
		MenuOn(2026, 3, 2);
		// The first menu on a server day records the day-gift check-in and gives one spin.
		Assert.Equal(1, PlayerPrefs.GetInt("CHECKIN_DAYGIFT"));
		Assert.Contains("UIController.txtTotalRotate: 1", Program.Screen());
		Tap("UIController.openVQMM");
		Tap("VQMM.actionStart");
		PlayerPrefs.SetInt("DAY_PLAY_10_MATCH", 4);

		// Reloading on the same day gives no second spin and keeps the daily match counter at 4.
		// The next server day gives a spin again and sets the counter to 0.
		Program.Command("scene menu");
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_ROTATE"));
		Assert.Equal(4, PlayerPrefs.GetInt("DAY_PLAY_10_MATCH"));

		GameServer.Today = () => new DateTime(2026, 3, 3);
		Program.Command("scene menu");
		Assert.Contains("UIController.txtTotalRotate: 1", Program.Screen());
		Assert.Equal(0, PlayerPrefs.GetInt("DAY_PLAY_10_MATCH"));
	}

	[Fact]
	public void DailyGiftShowsTheWeekGivesTodayOnceAndAPastDayForAVideo()
	{
		MenuOn(2026, 3, 8);
		Tap("UIController.openGift");
		Assert.Contains("GiftDailyUI.txtAmount: x 1", Program.Screen());
		Tap("DailyGiftController.onSelected 2");
		Assert.Contains("GiftDailyUI.txtAmount: x 1000", Program.Screen());

		// Claiming day 6 clears CHECKIN_DAYGIFT. After a reload the received button shows and the
		// get button stays hidden.
		Tap("DailyGiftController.onSelected 6");
		Tap("DailyGiftController.btnGet");
		Assert.Equal(0, PlayerPrefs.GetInt("CHECKIN_DAYGIFT"));
		Program.Command("scene menu");
		Tap("UIController.openGift");
		Assert.True(Shown("DailyGiftController", "btnReceived").activeSelf);
		Assert.False(Shown("DailyGiftController", "objbtnGet").activeSelf);

		// Saturday's gift again for a video: 3 special items, 6 hero cards, 2 power cards.
		Tap("DailyGiftController.onSelected 5");
		// The video path credits the gift through the box reveal, whose amount texts show the 6
		// and the 2.
		Tap("DailyGiftController.WatchVideo");
		Assert.Contains("OpenBoxUI.txtAmount: 6", Program.Screen());
		Assert.Contains("OpenBoxUI.txtAmount: 2", Program.Screen());
	}

	[Fact]
	public void DailyGiftOnASlowServerShowsTheErrorAndNotTheGiftBehindIt()
	{
		MenuOn(2026, 3, 8);
		// Each reply takes 12 seconds, so the error shows within the first 10. The two replies,
		// sent one after the other, finish by second 24, inside the 26 waited, and the gift panel
		// must still stay closed.
		GameServer.Latency = 12;
		try
		{
			Tap("UIController.openGift");
			Program.Command("wait 10");
			Assert.True(Open("DailyGiftController", "networkErrorDialog"));
			// Both requests answered (one after the other) well after the error was shown.
			Program.Command("wait 16");
			Assert.False(Open("DailyGiftController", "objChild"));
		}
		finally
		{
			// Set back to 0 so later tests run without the delay.
			GameServer.Latency = 0;
		}
	}

	[Fact]
	public void WheelSpinsForASpinAndPaysTheSegmentUnderThePointer()
	{
		MenuOn(2026, 3, 2);
		Tap("UIController.openVQMM");
		Tap("VQMM.actionStart");
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_ROTATE"));
		Program.Command("wait 11");
		VQMM wheel = (VQMM)Program.Find("VQMM");
		// _val is 1-based. Each gift entry splits on '_' into an amount and a PlayerPrefs key, and
		// a RANDOM key opens the gift dialog instead of adding to a key.
		string[] prize = wheel.listGift[wheel.targetVQMM._val - 1].Split('_');
		if (prize[1] == "RANDOM")
			Assert.True(Shown("VQMM", "openGiftDialog").activeSelf);
		else
			Assert.Equal(int.Parse(prize[0]), PlayerPrefs.GetInt(prize[1]));

		// setDiamond adds to the balance, so this brings DIAMOND to exactly 30. Buying a spin then
		// leaves 0 diamonds and adds one spin.
		UIController.ins.setDiamond(30 - PlayerPrefs.GetInt("DIAMOND"));
		Tap("VQMM.ConfirmBuySpin");
		Assert.Equal(1, PlayerPrefs.GetInt("TOTAL_ROTATE"));
		Assert.Contains("UIController.txtDiamond: 0", Program.Screen());
	}

	[Fact]
	public void WheelPressedWhileItShowsThePrizeKeepsTheSpin()
	{
		MenuOn(2026, 3, 2);
		// The first of the two spins is used at once. The loop waits up to 200 steps of 0.1 s,
		// about 20 s, for the wheel to stop. A press while the prize shows must not use the second
		// spin, and a press 2 seconds later must.
		PlayerPrefs.SetInt("TOTAL_ROTATE", 2);
		Tap("UIController.openVQMM");
		Tap("VQMM.actionStart");
		VQMM wheel = (VQMM)Program.Find("VQMM");
		for (int i = 0; i < 200 && wheel.isRotateNext; i++) Program.Command("wait 0.1");
		Tap("VQMM.actionStart");
		Assert.Equal(1, PlayerPrefs.GetInt("TOTAL_ROTATE"));
		Program.Command("wait 2");
		Tap("VQMM.actionStart");
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_ROTATE"));
		Assert.True(wheel.isStart);
	}

	[Fact]
	public void WheelRefusesASpinWithNoneAndASpinBoughtWithoutDiamonds()
	{
		MenuOn(2026, 3, 2);
		// With no spins the wheel offers to buy one. Without the diamonds for it, that buy is
		// refused and no spin is added.
		PlayerPrefs.SetInt("TOTAL_ROTATE", 0);
		Tap("UIController.openVQMM");
		Tap("VQMM.actionStart");
		Assert.True(Shown("VQMM", "notEnoughSpinPopup").activeSelf);
		Tap("VQMM.ConfirmBuySpin");
		Assert.True(Shown("VQMM", "notEnoughtDiamondPopup").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_ROTATE"));
	}

	[Fact]
	public void CrossPromotionIconShowsAndOpensThePromotedGame()
	{
		MenuOn(2026, 3, 2);
		AWAds icon = (AWAds)Program.Find("AWAds");
		// The promotion icon's holder shows on the menu, and a tap opens the store page recorded
		// in lastOpenedURL.
		Assert.True(icon.holder.activeSelf);
		Tap("AWAds.iconOnClick");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.promo", Application.lastOpenedURL);
	}
}
