/*
 * Drives each outside service through the host's text commands and checks what it leaves behind:
 * saved PlayerPrefs values, lines printed by the screen command, analytics hits, opened URLs and
 * shown dialogs. Every test starts from a fresh save through World, either at the menu or, through
 * Win, at a won match. The stub store, login and video services are steered by flags set before
 * the tap that uses them.
 */
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static World;

// The outside services (issue 7): rewarded videos, ads, in-app purchases, Facebook, rating and
// analytics, each driven from the menu (and on into a match) as the host does.
public class ServicesTests
{
	// A fresh game (with the matches finished before) taken from the menu into a level of the snow
	// world, its item guide closed, then won (GUIInGame.WIN, what reaching the exit calls).
	static void Win(int level, int finished = 0)
	{
		Play(level, () =>
		{
			// The seed runs after the save is wiped and before the map is opened, so the snow
			// world already has this many levels unlocked when its button is tapped.
			PlayerPrefs.SetInt("NUMLEVELOFMAP_1", level);
			// Stores how many matches count as finished before this one; the rating test sets nine
			// so that this win is the tenth.
			PlayerPrefs.SetInt("NUM_RATE", finished);
		});
		Tap("GUIInGame.WIN");
		// Lets the host run on after the win before the test reads the gold and the dialogs.
		Program.Command("wait 3");
	}

	[Fact]
	public void VideosGiveGoldAndDiamondsThreeFreeCoinVideosADay()
	{
		World.Menu();
		// Back in the menu as after a match: the earlier menu's AdsManager must not reward again.
		Program.Command("scene menu");
		Tap("UIController.openGold");
		Tap("GoldDiamondController.Free FREEGOLD");
		Tap("GoldDiamondController.getGold");
		Assert.Contains("UIController.txtGold: 200", Program.Screen());
		Assert.Equal(200, PlayerPrefs.GetInt("COLLECT_GOLD"));

		Tap("UIController.openFreeCoins");
		for (int i = 0; i < 3; i++)
		{
			Tap("FreeCoinsController.WatchVideo");
			Tap("FreeCoinsController.getGift");
		}
		// Three watched videos give 30 diamonds, so each gives 10.
		Assert.Equal(3, PlayerPrefs.GetInt("FREECOIN_WATCH"));
		Assert.Contains("UIController.txtDiamond: 30", Program.Screen());
		Tap("FreeCoinsController.WatchVideo");
		// A fourth free-coin video in the same day is refused with the new-day dialog rather than
		// paid.
		Assert.True(Open("FreeCoinsController", "waitNewDayDialog"));
		Assert.Equal(4, PlayerPrefs.GetInt("WATCH_VIDEO"));
	}

	[Fact]
	public void WheelAndDailyGiftVideosRewardByTheContinueKey()
	{
		World.Menu();
		Tap("UIController.openVQMM");
		// The count is read first because the save may already hold spins; only the one added by
		// the video is checked.
		int spins = PlayerPrefs.GetInt("TOTAL_ROTATE");
		Tap("VQMM.watchVideo");
		Assert.Equal(spins + 1, PlayerPrefs.GetInt("TOTAL_ROTATE"));

		Tap("UIController.openGift");
		Program.Command("wait 1");
		// The gift dialog stays closed until the video is watched; the CONTINUE key then tells the
		// video callback which reward to give.
		Assert.False(Open("DailyGiftController", "randomGiftDialog"));
		Tap("DailyGiftController.WatchVideo");
		Assert.Equal("DAILY", PlayerPrefs.GetString("CONTINUE"));
		Assert.True(Open("DailyGiftController", "randomGiftDialog"));
	}

	[Fact]
	public void AWinIsDoubledByAVideoAndNextGoesThroughAnInterstitial()
	{
		Win(1);
		Assert.Equal(120, PlayerPrefs.GetInt("GOLD"));
		Tap("Win.watchVideo");
		Program.Command("wait 2");
		// Winning level 1 pays 120 gold, and the video pays the same amount again (240), which
		// goldX2 shows as the extra 120.
		Assert.Equal(240, PlayerPrefs.GetInt("GOLD"));
		Assert.Contains("Win.goldX2: 120", Program.Screen());

		Tap("Win.saveNavigate WIN_NEXT");
		Tap("Win.showAds true");
		// Right after the tap the match scene is still loaded; the menu only comes up a frame
		// later, with NAVIGATE_CONTROLMAP telling it to show the map.
		Assert.Equal("main_1", Application.loadedLevelName);
		Program.Command("wait 1");
		Assert.Equal(Scene.Menu, Application.loadedLevelName);
		Assert.Equal("MAP", PlayerPrefs.GetString("NAVIGATE_CONTROLMAP"));
	}

	[Fact]
	public void PurchasesAreUnpaidUnlessTheStoreIsPaid()
	{
		World.Menu();
		Tap("UIController.openDiamond");
		Tap("Purchaser.BuyConsumable1");
		Tap("Purchaser.BuyConsumable5");
		Assert.Equal(0, PlayerPrefs.GetInt("DIAMOND"));
		Assert.Equal(0, PlayerPrefs.GetInt("GOLD"));

		// Set again before the second purchase, since the test treats the flag as covering one
		// purchase.
		UnityPurchasing.NextPurchasePaid = true;
		// Sets 250 as the amount, so the first pack gives 250 diamonds on both the counter and the
		// shop label.
		Tap("GoldDiamondController.saveVal 250");
		Tap("Purchaser.BuyConsumable1");
		Assert.Contains("UIController.txtDiamond: 250", Program.Screen());
		Assert.Contains("GoldDiamondController.txtBuyDiamond: 250", Program.Screen());
		Assert.Equal("event Purchase/Buy/DIAMOND/250", GoogleAnalyticsV4.getInstance().hits.Last());
		UnityPurchasing.NextPurchasePaid = true;
		Tap("Purchaser.BuyConsumable8");
		Assert.Equal(350000, PlayerPrefs.GetInt("GOLD"));
	}

	[Fact]
	public void FacebookLoginShareInviteAndFriendsScores()
	{
		World.Menu();
		Tap("FBScripts.FBlogin");
		Assert.Contains("FBScripts.UIFBUsername: Local Player", Program.Screen());

		Tap("UIController.openFreeCoins");
		Tap("FreeCoinsController.ShareFB");
		Tap("UIController.shareFreeCoin");
		Tap("FBScripts.Share");
		Tap("FreeCoinsController.getGift");
		Assert.Equal(10, PlayerPrefs.GetInt("DIAMOND"));
		Assert.Equal(1, PlayerPrefs.GetInt("SHARE"));
		Tap("FBScripts.LiekPage");
		Tap("FreeCoinsController.getGift");
		// Liking the page adds 500 diamonds to the 10 from sharing.
		Assert.Equal(510, PlayerPrefs.GetInt("DIAMOND"));

		for (int i = 0; i < 3; i++) Tap("FBScripts.Invite");
		// Only two of the three invites are counted.
		Assert.Equal(2, PlayerPrefs.GetInt("INVITE"));

		Tap("FBScripts.SetScore");
		Tap("FBScripts.GetScore");
		Assert.Contains("FriendName: Local Player", Program.Screen());
		Assert.Contains(Program.Screen(), s => s.StartsWith("FriendScore: "));
	}

	[Fact]
	public void ALoginDialogOpenForSomeFramesEndsInNoRetry()
	{
		World.Menu();
		FB.LogOut();
		// Logging out makes the tap open the login dialog, which stays open for ten frames;
		// waiting 26 must end in a login and no retry dialog.
		FB.LoginFrames = 10;
		Tap("FBScripts.FBlogin");
		Program.Command("wait 26");
		Assert.Contains("FBScripts.UIFBUsername: Local Player", Program.Screen());
		Assert.False(Open("FBScripts", "tryAgainDialog"));
	}

	[Fact]
	public void AWinIsLoggedAsksForARatingAndIsSharedForGold()
	{
		// Nine matches finished before: this win of level 4 is the tenth and reaches level 5.
		Win(4, 9);
		Assert.Equal("event Campain/Level/MAP SNOW/5", GoogleAnalyticsV4.getInstance().hits.Last());
		Assert.True(Open("GUIInGame", "rate5Dialog"));
		Tap("GUIInGame.btnRate5Star");
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.lastOpenedURL);
		Assert.Equal("TRUE", PlayerPrefs.GetString("DONE_RATE"));

		int gold = PlayerPrefs.GetInt("GOLD");
		Tap("GUIInGame.openShare");
		Tap("FBScripts.FBlogin");
		Tap("FBScripts.Share");
		// Sharing after a win pays 500 gold, but only once the login has been done.
		Assert.Equal(gold + 500, PlayerPrefs.GetInt("GOLD"));
		Assert.True(Open("GUIInGame", "shareFBSuccess"));
	}

	[Fact]
	public void RatingOpensTheStorePage()
	{
		World.Menu();
		Tap("UIController.openFreeCoins");
		Tap("FreeCoinsController.Rate5US");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.game", Application.lastOpenedURL);
		Assert.Equal("TRUE", PlayerPrefs.GetString("DONE_RATE"));
	}

	[Fact]
	public void AnalyticsLogsTheMenuAScreenAndAShopBuy()
	{
		World.Menu();
		Tap("AnalyticsManager.trigger Shop");
		Tap("UIController.getRewardFirst");
		Tap("UIController.openHero");
		Tap("SelectHeroController.onSelected 0");
		Tap("SelectHeroController.confirmUnlock");
		// Exactly three hits in order: the menu screen at start, the Shop screen from the trigger,
		// and the ROCKY unlock counted as a buy.
		Assert.Equal(new[] { "screen menu", "screen Shop", "event Shop/Buy/ROCKY/1" }, GoogleAnalyticsV4.getInstance().hits);
	}
}
