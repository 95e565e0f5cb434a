/*
 * Exercises the shop side of the menu in the same way: taps by "Class.method" name, then checks of
 * on-screen text, open panels and PlayerPrefs. Several tests seed the save directly, using
 * PlayerPrefs.SetInt for gold, diamonds and counters or Card.addQuantity for power cards, so they
 * start from a known balance. BuyHeroCard and OpenReadyScreen are shared routes. BuyHeroCard
 * claims the starter gift first, so tests built on it start from 2000 gold. Some tests reach into
 * controllers through Program.Find and Get to read lists that the screen text alone cannot tell
 * apart.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static World;

// The shop side of the menu (issue 4, items 10-18): shop, boxes, merging, exchange, missions,
// trophies, profile, settings and guides, each driven from the menu as the host does.
public class MenuShopTests
{
	/// <summary>
	/// Claims the starter gift and buys one hero card from shop tab 2. Gold goes from 2000 to 750,
	/// since the card costs 1250.
	/// </summary>
	static void BuyHeroCard()
	{
		Tap("UIController.getRewardFirst");
		Tap("UIController.openShop");
		Tap("ShopController.Navigate 2");
		Tap("ShopController.buyShop");
		Tap("ShopController.BuyConfirmYes");
	}

	[Fact]
	public void ShopSellsAHeroCardForGold()
	{
		World.Menu();
		BuyHeroCard();
		Assert.True(Shows("UIController.txtGold: 750"));
		// The starter hero's 10 cards become 11 and its percent follows. The buy also counts once
		// toward the daily shop mission and once in CARD_HERO.
		Assert.True(Shows("ShopController.amountItem_Hero: 11"));
		Assert.Contains("\"amount\":11", PlayerPrefs.GetString("CARD_ROCKY"));
		Assert.Contains("\"percent\":11,", PlayerPrefs.GetString("ROCKY"));
		Assert.Equal(1, PlayerPrefs.GetInt("DAY_BUY_ITEM_IN_SHOP"));
		Assert.Equal(1, PlayerPrefs.GetInt("CARD_HERO"));
	}

	[Fact]
	public void ShopBuyPopupStartsAtOneWhateverTheLastOneWasLeftAt()
	{
		World.Menu();
		PlayerPrefs.SetInt("DIAMOND", 1000);
		Tap("UIController.setGold 10000");
		Tap("UIController.openShop");
		Tap("ShopController.Navigate 2");
		Tap("ShopController.buyShop");
		// The amount is raised, then the popup is closed without buying. Reopening must show the
		// price of one card, 1250, not the price of two.
		Tap("ShopController.NavigateAmount 1");
		Tap("ShopController.callClose ShopController.buyPopup");
		Tap("ShopController.buyShop");
		Assert.True(Shows("ShopController.txtPrice: 1250"));
		Tap("ShopController.BuyConfirmYes");
		// 10000 less 1250 is 8750.
		Assert.True(Shows("UIController.txtGold: 8750"));

		Tap("ShopController.buyShop");
		Tap("ShopController.NavigateAmount 1");
		Tap("ShopController.BuyConfirmYes");
		// After a second buy at amount two, the popup opens on a skin from tab 0. Diamonds fall
		// from 1000 to 550 and only one skin is added, so the amount was back at one.
		Tap("ShopController.Navigate 0");
		Tap("ShopController.onSelectedBoom 1");
		Tap("ShopController.buyShop");
		Tap("ShopController.BuyConfirmYes");
		Assert.Equal(550, PlayerPrefs.GetInt("DIAMOND"));
		Assert.Contains("\"amount\":1,", PlayerPrefs.GetString("BOOM_SUPERMAN_PINK"));
	}

	[Fact]
	public void ShopMergeAndExchangeRefuseWhatThePlayerCannotPay()
	{
		World.Menu();
		BuyHeroCard();
		// At 750 gold a second hero card is refused. The skin tab needs diamonds the player lacks,
		// and tab 4 needs a level above 5. Gold stays 750 through all three.
		Tap("ShopController.buyShop");
		Tap("ShopController.BuyConfirmYes");
		Assert.True(Shows("ShopController.txtNotEnoughtContent: You not enought Gold to buy this item. Do you want to go shop to buy Gold ?"));
		Tap("ShopController.Navigate 0");
		Tap("ShopController.buyShop");
		Tap("ShopController.BuyConfirmYes");
		Assert.True(Shows("ShopController.txtNotEnoughtContent: You not enought Diamond to buy this item. Do you want to go shop to buy Diamond ?"));
		Tap("ShopController.Navigate 4");
		Tap("ShopController.buyShop");
		Assert.True(Shows("ShopController.txtContentReqLevel: Required level > 5"));
		Assert.True(Shows("UIController.txtGold: 750"));

		// 1499 is one short of the 1500 a merge costs in the merge test below, so the merge is
		// refused and the 15 cards stay.
		PlayerPrefs.SetInt("GOLD", 1499);
		Card cards = new Card { code = "INCREASE_SPEED_COMMON" };
		cards.init();
		cards.addQuantity(15);
		Tap("ShopController.Navigate 5");
		Tap("ShopController.onSelectedPowerCard 18");
		Tap("ShopController.upgradePowerUp");
		Tap("UpgradeController.confirmYes");
		Assert.True(Open("ShopController", "notEnoughtGoldUpgradeDialog"));
		Assert.Contains("\"quantity\":15", PlayerPrefs.GetString("INCREASE_SPEED_COMMON"));

		// The gold pack asks for diamonds the save does not have, and gold stays at 1499.
		Tap("UIController.openGold");
		Tap("SlotGoldUI.onSelected");
		Assert.True(Open("GoldDiamondController", "NotEnoughDiamondDialog"));
		Assert.Equal(1499, PlayerPrefs.GetInt("GOLD"));
	}

	/// <summary>
	/// Opens the campaign and picks level 1 on the first map, which opens the ready screen.
	/// </summary>
	static void OpenReadyScreen()
	{
		Tap("UIController.openCampain");
		Tap("MapUI.register");
		Tap("SelectMapController.onSelected 1");
	}

	[Fact]
	public void QuickBuyOnTheReadyScreenFillsTheChosenSlot()
	{
		World.Menu();
		Tap("UIController.getRewardFirst");
		OpenReadyScreen();
		Tap("ReadyPlayController.onSelectedSlotItem 1");
		Tap("ReadyPlayController.openItem");
		Tap("ReadyPlayController.onSelectedItem 3");
		// At amount two the price reads 3000, more than the 2000 from the gift, so the buy is
		// refused. Back at amount one the item costs 1500, which leaves 500.
		Tap("ReadyPlayController.buyItemFast ITEMSPECIAL");
		Tap("BuyItemFast.NavigateAmount 1");
		Assert.True(Shows("BuyItemFast.txtPriceHaveAmount: 3000"));
		Tap("BuyItemFast.confirmBuy");
		Assert.True(Shows("BuyItemFast.txtContentNotEnough: You not enough gold to buy this item. Do you want to go shop to buy gold ?"));
		Tap("BuyItemFast.NavigateAmount -1");
		Tap("BuyItemFast.confirmBuy");

		Assert.True(Shows("UIController.txtGold: 500"));
		Assert.True(Shows("ReadyPlayController.txtQuantityItem: 1"));
		Assert.Contains("\"amount\":1,", PlayerPrefs.GetString("CARD_BOOM"));
		// The bought item goes straight into slot 1, the second entry of SLOTITEM.
		Assert.Equal("1,3,0", PlayerPrefs.GetString("SLOTITEM"));
	}

	[Fact]
	public void QuickBuyOfABombChargesOneAfterABuyOfTwo()
	{
		World.Menu();
		Tap("UIController.getRewardFirst");
		PlayerPrefs.SetInt("GOLD", 3000);
		PlayerPrefs.SetInt("DIAMOND", 1000);
		OpenReadyScreen();
		Tap("ReadyPlayController.openItem");
		Tap("ReadyPlayController.onSelectedItem 3");
		Tap("ReadyPlayController.buyItemFast ITEMSPECIAL");
		Tap("BuyItemFast.NavigateAmount 1");
		Tap("BuyItemFast.confirmBuy");
		// The 3000 gold pays for two bombs at 1500 each.
		Assert.Contains("\"amount\":2,", PlayerPrefs.GetString("CARD_BOOM"));

		Tap("ReadyPlayController.openTypeBoom");
		Tap("ReadyPlayController.onSelectedTypeBoom 5");
		// The amount must start again at one after the buy of two, so only one skin is added and
		// 350 of the 1000 diamonds are spent.
		Tap("ReadyPlayController.buyItemFast TYPEBOOM");
		Tap("BuyItemFast.confirmBuy");
		Assert.Equal(650, PlayerPrefs.GetInt("DIAMOND"));
		Assert.Contains("\"amount\":1,", PlayerPrefs.GetString("BOOM_FOX"));
	}

	[Fact]
	public void BoxOpensAndCreditsEachRoll()
	{
		World.Menu();
		PlayerPrefs.SetInt("GOLD", 1000);
		Tap("UIController.openShop");
		Tap("ShopController.Navigate 3");
		Tap("ShopController.onSelectedBox 1");
		Tap("ShopController.buyShop");
		Tap("ShopController.BuyConfirmYes");
		Tap("ShopController.openBox");

		// The box count drops back to 0 after opening, so the open button hides.
		Assert.True(Shows("ShopController.amountItem: 0"));
		Assert.False(Open("ShopController", "btnOpen"));
		OpenBoxUI[] rolls = ((ShopController)Program.Find("ShopController")).OBC.boxUI;
		// The box rolls three times, in this type order. Each icon's sprite name is the
		// PlayerPrefs key of what was rolled: a power card whose name ends in _RATE, a special
		// item, and a hero whose cards are stored under "CARD_" plus that name. Each key must hold
		// the amount shown for its roll.
		Assert.Equal(new[] { "POWERUP", "ITEMSPECIAL", "HERO" }, rolls.Select(r => r.typeBox));
		string[] shown = rolls.Select(r => Get<Image>(r, "icons").sprite.name).ToArray();
		Assert.EndsWith("_RATE", shown[0]);
		Assert.Contains("\"quantity\":" + rolls[0].amount + ",", PlayerPrefs.GetString(shown[0]));
		string item = PlayerPrefs.GetString(shown[1]);
		Assert.Contains("\"type\":\"ITEMSPECIAL\"", item);
		Assert.Contains("\"amount\":" + rolls[1].amount + ",", item);
		Assert.Contains("\"amount\":" + rolls[2].amount + ",", PlayerPrefs.GetString("CARD_" + shown[2]));
		// All three rolled amounts must appear as OpenBoxUI text.
		Assert.Equal(3, rolls.Count(r => Shows("OpenBoxUI.txtAmount: " + r.amount)));
	}

	[Fact]
	public void FifteenCardsMergeIntoOneOfTheNextTier()
	{
		World.Menu();
		PlayerPrefs.SetInt("GOLD", 2000);
		Card cards = new Card { code = "DECREASE_TIME_EXPLOSION_COMMON" };
		cards.init();
		// Exactly 15 common cards are given, so the merge button shows and the target tier reads
		// RATE.
		cards.addQuantity(15);
		Tap("UIController.openShop");
		Tap("ShopController.Navigate 5");
		Tap("ShopController.onSelectedPowerCard 3");
		Assert.True(Open("ShopController", "btnUpgrade"));
		Tap("ShopController.upgradePowerUp");
		Assert.True(Shows("UpgradeController.txtTypeTo: RATE"));
		Tap("UpgradeController.confirmYes");

		// The merge costs 1500 of the 2000 gold, empties the common cards and adds one RATE card.
		// With none left, the button hides again.
		Assert.True(Shows("UIController.txtGold: 500"));
		Assert.Contains("\"quantity\":0,", PlayerPrefs.GetString("DECREASE_TIME_EXPLOSION_COMMON"));
		Assert.Contains("\"quantity\":1,", PlayerPrefs.GetString("DECREASE_TIME_EXPLOSION_RATE"));
		Assert.False(Open("ShopController", "btnUpgrade"));
	}

	[Fact]
	public void DiamondsBuyAGoldPack()
	{
		World.Menu();
		PlayerPrefs.SetInt("DIAMOND", 15);
		Tap("UIController.openGold");
		Tap("SlotGoldUI.onSelected");
		// The first gold pack trades 10 diamonds for 1000 gold, so 15 diamonds leave 5.
		Assert.True(Shows("GoldDiamondController.txtDiamond: 10"));
		Assert.True(Shows("GoldDiamondController.txtGold: 1000"));
		Tap("GoldDiamondController.getRewardGold");
		Assert.True(Shows("UIController.txtGold: 1000"));
		Assert.True(Shows("UIController.txtDiamond: 5"));
	}

	[Fact]
	public void DailyMissionPaysOnceDone()
	{
		World.Menu();
		BuyHeroCard();
		Tap("ShopController.backShop");
		Tap("UIController.openMission");
		// The one card bought counts as 1 of 1 for the daily shop mission, so its reward button
		// shows.
		Assert.True(Shows("GameArchieUI.curPercent: 1/1"));
		Assert.True(Open("GameArchieUI", "btnGetReward"));
		Tap("GameArchieUI.GetReward");

		Assert.True(Shows("MissionController.txtGoldDiamond: 100"));
		// The reward adds 100 to the 750 left after the buy, sets the reward flag and gives the
		// hero 100 exp. Reopening the missions then shows the mission as done.
		Assert.True(Shows("UIController.txtGold: 850"));
		Assert.Equal("rewarded", PlayerPrefs.GetString("REWARD_DAY_BUY_ITEM_IN_SHOP"));
		Assert.Equal(1, PlayerPrefs.GetInt("COMPLETE_TASK"));
		Assert.Contains("\"exp\":100,", PlayerPrefs.GetString("ROCKY"));
		Tap("UIController.backToHome UIController.mission");
		Tap("UIController.openMission");
		Assert.True(Open("GameArchieUI", "btnDone"));
	}

	[Fact]
	public void TrophyPaysWhenItsCounterReachesTheGoal()
	{
		World.Menu();
		// A counter of 5 completes the row at index 7, while another row on the same counter reads
		// 5/50. Paying the row gives 100 gold and marks the reward for the goal of 5.
		PlayerPrefs.SetInt("KILL_ENEMY", 5);
		Tap("UIController.openMission");
		Tap("MissionController.onSected 2");
		GameArchieUI kill5 = ((TrophyArchie)Program.Find("TrophyArchie")).gameArchieUI[7];
		Assert.Equal("Kill 5 enemy", Get<Text>(kill5, "des").text);
		Assert.Equal("5/5", Get<Text>(kill5, "curPercent").text);
		Assert.True(Get<GameObject>(kill5, "btnGetReward").activeSelf);
		Assert.True(Shows("GameArchieUI.curPercent: 5/50"));
		kill5.GetReward();
		Assert.Equal(100, PlayerPrefs.GetInt("GOLD"));
		Assert.Equal("rewarded", PlayerPrefs.GetString("REWARD_KILL_ENEMY_5"));
	}

	[Fact]
	public void DailyMissionStartsAgainOnANewDayAndPaysAgain()
	{
		// Pins the server day, so the step to the next day below is a known move.
		Server.GameServer.Reset();
		Server.GameServer.Today = () => new System.DateTime(2026, 3, 2);
		World.Menu();
		BuyHeroCard();
		Tap("ShopController.backShop");
		Tap("UIController.openMission");
		Tap("GameArchieUI.GetReward");
		Assert.True(Shows("UIController.txtGold: 850"));

		// On the next day, reloading the menu restarts the daily mission at 0 of 1. setGold adds
		// 1250 to the 850 held, the buy takes 1250 back, and the second reward brings 850 to 950.
		Server.GameServer.Today = () => new System.DateTime(2026, 3, 3);
		Program.Command("scene menu");
		Tap("UIController.openMission");
		Assert.True(Shows("GameArchieUI.curPercent: 0/1"));
		Assert.True(Open("GameArchieUI", "btnDo"));
		Tap("UIController.backToHome UIController.mission");
		UIController.ins.setGold(1250);
		Tap("UIController.openShop");
		Tap("ShopController.Navigate 2");
		Tap("ShopController.buyShop");
		Tap("ShopController.BuyConfirmYes");
		Tap("ShopController.backShop");
		Tap("UIController.openMission");
		Tap("GameArchieUI.GetReward");
		Assert.True(Shows("UIController.txtGold: 950"));
	}

	[Fact]
	public void EachTrophyOfASharedCounterPaysItsOwnReward()
	{
		World.Menu();
		// Rows 17 and 18 share this counter, and both are complete at 10000. The tab is switched
		// away and back before row 18 is read. Paying both rows leaves 5500 gold.
		PlayerPrefs.SetInt("COLLECT_GOLD", 10000);
		Tap("UIController.openMission");
		Tap("MissionController.onSected 2");
		// "GameArchieUI:name.method" picks one row by its object name, since many rows share the
		// class.
		Tap("GameArchieUI:GameArchieUI17.GetReward");
		Tap("MissionController.onSected 1");
		Tap("MissionController.onSected 2");
		GameArchieUI gold10000 = (GameArchieUI)Program.Find("GameArchieUI:GameArchieUI18");
		Assert.Equal("Collect 10000 gold", Get<Text>(gold10000, "des").text);
		Assert.True(Get<GameObject>(gold10000, "btnGetReward").activeSelf);
		Tap("GameArchieUI:GameArchieUI18.GetReward");
		Assert.Equal(5500, PlayerPrefs.GetInt("GOLD"));
	}

	[Fact]
	public void ProfileShowsTheHeroAndTheRecord()
	{
		World.Menu();
		PlayerPrefs.SetInt("KILL_ENEMY", 12);
		PlayerPrefs.SetInt("WIN", 3);
		PlayerPrefs.SetInt("LOSE", 2);
		// The gift gives the 2000 gold the profile shows. Kills, wins and losses come from the
		// seeded counters, and exp starts at 0 of 150.
		Tap("UIController.getRewardFirst");
		Tap("UIController.openProfile");
		Assert.True(Shows("ProfileController.txtNameHero: ROCKY"));
		Assert.True(Shows("ProfileController.txtGold: 2000"));
		Assert.True(Shows("ProfileController.txtKill: 12"));
		Assert.True(Shows("ProfileController.txtWin: 3"));
		Assert.True(Shows("ProfileController.txtLose: 2"));
		Assert.True(Shows("ProfileController.txtExpSlider: 0/150"));
		Transform previews = Get<Transform>(Program.Find("ProfileController"), "listHero");
		// Only the unlocked starter hero's preview may be active in listHero.
		Assert.Equal(new[] { "ROCKY" }, previews.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
	}

	/// <summary>
	/// Reads the named List&lt;GameObject&gt; field from the controller and returns the names of
	/// its active entries in list order. The guide steps are named by number.
	/// </summary>
	static string[] Steps(string className, string list)
	{
		return Get<List<GameObject>>(Program.Find(className), list).Where(s => s.activeSelf).Select(s => s.name).ToArray();
	}

	[Fact]
	public void HomeGuideStepsOnAndTheTutorialStartsTheReadyScreenGuide()
	{
		World.Menu();
		// Two enableStep taps move the home guide to step 2, which is then the only active step.
		Tap("GuideController.enableStep");
		Tap("GuideController.enableStep");
		Assert.Equal(2, PlayerPrefs.GetInt("STEP_GUIDE"));
		Assert.Equal(new[] { "2" }, Steps("GuideController", "listStep"));

		// The tutorial marks the home guide done and turns on the item guide. After a reload the
		// ready screen starts its type guide at step 1, and four taps move it to step 5 and mark
		// it done.
		Tap("UIController.clickTUTORIAL");
		Program.Command("scene menu");
		Assert.Equal("YES", PlayerPrefs.GetString("DONESTEP"));
		Assert.Equal("YES", PlayerPrefs.GetString("GUIDEITEM"));
		OpenReadyScreen();
		Assert.Equal(new[] { "1" }, Steps("ReadyPlayController", "listGuide_Type"));
		for (int i = 0; i < 4; i++) Tap("ReadyPlayController.enableStepTYPE");
		Assert.Equal(new[] { "5" }, Steps("ReadyPlayController", "listGuide_Type"));
		Assert.Equal("YES", PlayerPrefs.GetString("DONE_TYPEBOOM"));
	}

	[Fact]
	public void SoundChoicesAndTheDPadOutliveARestart()
	{
		World.Menu();
		// Music is toggled twice and ends on, and sound is toggled once and ends off. The touch
		// control is switched once, which leaves the joystick off.
		Tap("AudioControl.controlMusic");
		Tap("AudioControl.controlMusic");
		Tap("AudioControl.controlSound");
		Scene.Root<GameSave>();
		Scene.Root<GameAudio>();
		Scene.Root<SettingController>().controlTouch();

		// The engine is reset and PlayerPrefs reloaded before Program.Start, so the values checked
		// below for both the menu and the match-side GameSave must come back from the saved prefs.
		Engine.Reset();
		PlayerPrefs.Reload();
		Program.Start();
		AudioControl menu = (AudioControl)Program.Find("AudioControl");
		Assert.True(menu.audioMusic);
		Assert.False(menu.audioSound);
		GameSave match = Scene.Root<GameSave>();
		Assert.True(match.audioMusic);
		Assert.False(match.audioSound);
		Assert.False(match.useJoystick);
	}

	[Fact]
	public void MusicTurnedOffStaysOffAfterALostMatch()
	{
		Play(1, () => Tap("AudioControl.controlMusic"));
		// Three rounds of Space followed by a six-second wait end on the continue popup, which is
		// then closed. Five seconds later the match music must still be at volume 0.
		for (int life = 0; life < 3; life++)
		{
			Program.Command("key Space");
			Program.Command("wait 6");
		}
		Tap("GUIInGame.closeContinue GUIInGame.continuePopup");
		Program.Command("wait 5");
		Assert.Equal(0f, Get<AudioSource>(GameAudio.ins, "audioSourceBGM").volume);
	}
}
