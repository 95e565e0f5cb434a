/*
 * Drives the menu through the World helpers as a player would: it taps buttons by their
 * "Class.method" name, then checks what is on screen, which panels are open and what landed in
 * PlayerPrefs. Each test starts from World.Menu(), so its taps build on the menu that call brings
 * up. ChooseLevel and the UnlockRocky and Own helpers set up shared starting points. Most saved
 * JSON is checked with Assert.Contains on a fragment, so a key must keep its exact spelling and
 * the trailing comma or neighbouring field that pins it.
 */
using UnityEngine;
using Xunit;
using static World;

// The hero side of the menu (issue 4, items 1-9): first launch, navigation, level select, the ready
// screen, skins, heroes, unlock, upgrade and pets, each driven from the menu as the host does.
public class MenuHeroTests
{
	/// <summary>
	/// Opens the campaign, registers the first map shown and selects level id, which should land on
	/// the ready screen for that level.
	/// </summary>
	static void ChooseLevel(int id)
	{
		Tap("UIController.openCampain");
		Tap("MapUI.register");
		Tap("SelectMapController.onSelected " + id);
	}

	[Fact]
	public void FirstLaunchGivesTheStarterGiftOnce()
	{
		World.Menu();
		Assert.True(Open("UIController", "giftFirstDialog"));
		Tap("UIController.getRewardFirst");
		Assert.True(Shows("UIController.txtGold: 2000"));
		// The gift also sets the starter hero's percent to 10 and its card stock to 10. The
		// trailing comma keeps "10" from matching "100".
		Assert.Contains("\"percent\":10,", PlayerPrefs.GetString("ROCKY"));
		Assert.Contains("\"amount\":10,", PlayerPrefs.GetString("CARD_ROCKY"));

		// A second start must not offer the gift again, and the 2000 gold must stay.
		Program.Start();
		Assert.False(Open("UIController", "giftFirstDialog"));
		Assert.True(Shows("UIController.txtGold: 2000"));
	}

	[Fact]
	public void HomeOpensAScreenAndComesBack()
	{
		World.Menu();
		Tap("UIController.openHero");
		Assert.True(Open("UIController", "selectHero"));
		Assert.False(Open("UIController", "home"));
		Tap("SelectHeroController.back");
		Assert.True(Open("UIController", "home"));
		Assert.False(Open("UIController", "selectHero"));
		Assert.Equal("HOME", PlayerPrefs.GetString("NAVIGATE_MENU"));
	}

	[Fact]
	public void LevelSelectRefusesALockedLevelAndOpensTheReadyScreen()
	{
		World.Menu();
		Tap("UIController.openCampain");
		// Level 2 on the snow map and level 62 on the zombie map are picked first. Level 62 is
		// refused, so no ready screen opens and LEVEL is never written.
		Tap("MapUI:snow/2.register");
		Tap("SelectMapController.onSelected 2");
		Tap("MapUI:zombie/2.register");
		Tap("SelectMapController.onSelected 62");
		Assert.False(Open("UIController", "readyPlay"));
		Assert.False(PlayerPrefs.HasKey("LEVEL"));

		Tap("MapUI:zombie/1.register");
		Tap("SelectMapController.onSelected 61");
		Assert.True(Open("UIController", "readyPlay"));
		// Picking level 61 on the zombie map saves map 3 and level 61, and mirrors the level into
		// GameSave.indexMap.
		Assert.Equal(3, PlayerPrefs.GetInt("MAP"));
		Assert.Equal(61, PlayerPrefs.GetInt("LEVEL"));
		Assert.Equal(61, GameSave.indexMap);
	}

	[Fact]
	public void ReadyScreenSlotsOwnedItemsAndPlaysOnlyAnUnlockedHero()
	{
		World.Menu();
		Own("ITEMSPECIAL", "CARD_HP", 2);
		Card card = new Card { code = "INCREASE_SPEED_MYTHICAL" };
		card.init();
		card.addQuantity(1);
		UnlockRocky();
		ChooseLevel(1);
		Tap("ReadyPlayController.onSelectedSlotItem 1");
		Tap("ReadyPlayController.openItem");
		Tap("ReadyPlayController.onSelectedItem 2");
		Tap("ReadyPlayController.onSelectedItem 6");
		Tap("ReadyPlayController.openPower");
		Tap("ReadyPlayController.onSelectedPower 1");
		// SLOTITEM lists the slots in order, so slot 1 is the second entry. Item 6 ends up there
		// after the picks 2 and 6, and the first entry stays 1. The power picked fills the first
		// entry of SLOTPOWER.
		Assert.Equal("1,6,0", PlayerPrefs.GetString("SLOTITEM"));
		Assert.Equal("1,0,0", PlayerPrefs.GetString("SLOTPOWER"));

		// Hero 1 is not unlocked, so checkUnlockPlayer keeps the menu scene. Hero 0, unlocked by
		// UnlockRocky, loads main_1 and saves its default skill.
		Tap("ReadyPlayController.onSelectedHero 1");
		Tap("ReadyPlayController.checkUnlockPlayer");
		Assert.Equal(Scene.Menu, Application.loadedLevelName);
		Tap("ReadyPlayController.onSelectedHero 0");
		Tap("ReadyPlayController.checkUnlockPlayer");
		Assert.Equal("main_1", Application.loadedLevelName);
		Assert.Equal("BOOM_ARLARM", PlayerPrefs.GetString("SKILL_DEFAULT"));
	}

	[Fact]
	public void ReadyScreenKeepsTheSlotOnAnUnownedItemAndNoUnlockForAnOwnedHero()
	{
		World.Menu();
		Own("ITEMSPECIAL", "CARD_HP", 2);
		Own("ITEMSPECIAL", "CARD_BOOM", 1);
		Player lady = new Player { name = "LADY MOON" };
		lady.init();
		lady.addPercent(10);
		UnlockRocky();
		ChooseLevel(1);
		Tap("ReadyPlayController.onSelectedSlotItem 1");
		Tap("ReadyPlayController.openItem");
		// Picking item 4 after item 6 leaves 6 in the slot, because item 4 is not owned here.
		Tap("ReadyPlayController.onSelectedItem 6");
		Tap("ReadyPlayController.onSelectedItem 4");
		Tap("ReadyPlayController.onSelectedSlotItem 2");
		Tap("ReadyPlayController.onSelectedItem 3");
		Assert.Equal("1,6,3", PlayerPrefs.GetString("SLOTITEM"));

		// A locked hero shows the unlock panel even after gaining some percent. The owned hero 0
		// hides it.
		Tap("ReadyPlayController.onSelectedHero 1");
		Assert.True(Open("ReadyPlayController", "objUnlock"));
		Tap("ReadyPlayController.onSelectedHero 0");
		Assert.False(Open("ReadyPlayController", "objUnlock"));
	}

	[Fact]
	public void ReadyScreenEquipsAnOwnedSkinAndEffect()
	{
		World.Menu();
		Own("TYPEBOOM", "BOOM_FOX", 1);
		Own("EFFECTBOOM", "TYPE_STAR", 1);
		ChooseLevel(1);
		Tap("ReadyPlayController.openTypeBoom");
		Tap("ReadyPlayController.onSelectedTypeBoom 1");
		// Skin 1 is not owned, so the saved skin stays BOOM_DEFAULT. Skin 5 is owned and replaces
		// it.
		Assert.Equal("BOOM_DEFAULT", PlayerPrefs.GetString("SAVE_TYPEBOOM"));
		Tap("ReadyPlayController.onSelectedTypeBoom 5");
		Assert.Equal("BOOM_FOX", PlayerPrefs.GetString("SAVE_TYPEBOOM"));
		Tap("ReadyPlayController.openEffectBoom");
		Tap("ReadyPlayController.onSelectedEffectBoom 4");
		Assert.Equal("TYPE_STAR", PlayerPrefs.GetString("SAVE_EFFECTBOOM"));
	}

	[Fact]
	public void HeroScreenShowsInfoAndKeepsTsumugaiChosen()
	{
		World.Menu();
		Tap("UIController.setGold 20000");
		Tap("UIController.openHero");
		Tap("SelectHeroController.openShowInfo SelectHeroUI.txtName");
		Assert.True(Shows("InfomationController.txtNameHero: ROCKY"));
		Assert.True(Shows("InfomationController.txtNameSkill: BOOM ARLARM"));

		Tap("SelectHeroController.onSelected 3");
		// The 20000 gold covers the 15000 card price of hero 3, so confirmUnlockFast unlocks it
		// and the second pick saves it as chosen.
		Assert.True(Shows("SelectHeroController.txtPriceCard: 15000"));
		Tap("SelectHeroController.confirmUnlockFast");
		Tap("SelectHeroController.onSelected 3");
		Assert.Equal("TSUMUGAI", PlayerPrefs.GetString("SELECTED_HERO"));
		Tap("SelectHeroController.back");
		Tap("UIController.openHero");
		// Reopening the hero screen must scroll back to the chosen hero. The test expects an x of
		// -690 for the list once hero 3 is chosen.
		Assert.Equal(-690f, Get<RectTransform>(Program.Find("SelectHeroController"), "rectTrans").localPosition.x);
	}

	[Fact]
	public void UnlockChargesGoldAndCardsAndRefusesWhenShort()
	{
		World.Menu();
		UnlockRocky();
		Assert.True(Shows("UIController.txtGold: 0"));
		Assert.Contains("\"percent\":0,\"unLock\":true", PlayerPrefs.GetString("ROCKY"));
		Assert.Contains("\"amount\":0,", PlayerPrefs.GetString("CARD_ROCKY"));
		Assert.Equal(1, PlayerPrefs.GetInt("COLLECT_HERO"));

		Tap("UIController.openHero");
		Tap("SelectHeroController.onSelected 1");
		Tap("SelectHeroController.confirmUnlockFast");
		// After the unlock, gold is 0, so unlocking hero 1 must fail and leave it locked.
		Assert.True(Open("SelectHeroController", "notEnoughtGold"));
		Assert.Contains("\"unLock\":false", PlayerPrefs.GetString("LADY MOON"));
	}

	[Fact]
	public void UpgradeNeedsGoldAndBuysMissingCards()
	{
		World.Menu();
		UnlockRocky();
		Tap("UIController.openHero");
		Tap("SelectHeroUI.upgrade");
		Tap("UpgradeHeroController.Upgrade");
		Assert.True(Open("UpgradeHeroController", "notEnoughtGold"));

		Tap("UIController.setGold 30000");
		Tap("UpgradeHeroController.Upgrade");
		// With 30000 gold the upgrade asks for 25000 and needs cards bought first. Taking 25000
		// from 30000 leaves 5000, and the 3000 left at the end means another 2000 went on the buy.
		Assert.True(Shows("UpgradeHeroController.txtRequiredGold: 25000"));
		Tap("UpgradeHeroController.confirmBuyFast");
		Tap("UpgradeHeroController.Upgrade");
		Assert.True(Shows("UpgradeHeroController.txtLevelUpgrade: 1/5"));
		Assert.True(Shows("UIController.txtGold: 3000"));
		Assert.Contains("\"levelUpgrade\":1,", PlayerPrefs.GetString("ROCKY"));
		Assert.Contains("\"amount\":0,", PlayerPrefs.GetString("CARD_ROCKY"));
		// The bought cards count toward CARD_HERO, which ends at 20.
		Assert.Equal(20, PlayerPrefs.GetInt("CARD_HERO"));
	}

	[Fact]
	public void PetIsBoughtWithMoreDiamondsThanItsPriceThenChosen()
	{
		World.Menu();
		Tap("UIController.setDiamond 200");
		Tap("UIController.openPet");
		Tap("SelectPetUI.unlock SelectPetUI.objLock");
		Tap("SelectPetController.confirmUnlock");
		Assert.True(Open("SelectPetController", "notEnoughtDiamond"));

		// setDiamond adds to the balance, so this makes 201. The pet is refused at 200 and bought
		// at 201, which leaves 1, so the unlock needs more than its 200 price.
		Tap("UIController.setDiamond 1");
		Tap("SelectPetController.confirmUnlock");
		Assert.True(Shows("UIController.txtDiamond: 1"));
		Assert.True(Open("SelectPetController", "unlockSuccess"));
		Assert.Contains("\"isOwner\":true", PlayerPrefs.GetString("TURTLE"));
		// Pet 0 is the turtle just bought, and choosing it saves PET_TURTLE.
		Tap("SelectPetController.onSelected 0");
		Assert.Equal("PET_TURTLE", PlayerPrefs.GetString("SAVE_PET"));
	}
}
