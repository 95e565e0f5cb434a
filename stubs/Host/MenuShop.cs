// Stand-in for the menu scene's shop side (issue 4, items 10-18): the shop's tabs and tiles with the
// box and merge dialogs, the ready screen's quick-buy dialog, the diamond-to-gold packs, the mission
// and trophy rows, the profile's hero previews and the guide steps. Prices come from PRICEDEFINE;
// the box prices and the gold packs, which only a scene file would hold, are plain picks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class Scene
{
	static partial void ShopScreens(UIController ui)
	{
		ShopTabs(ui);
		ShopQuickBuy(ui);
		ShopGoldPacks(ui);
		ShopMissions(ui);
		ShopProfile(ui);
		ShopGuides(ui);
	}

	// The shop: one panel per tab holding its tiles (named by item code), the right-hand panels and
	// popups holding their texts, the box-opening and merge dialogs carrying their controllers.
	static void ShopTabs(UIController ui)
	{
		GameObject screen = ShopScreen(ui, "shop");
		ShopController shop = screen.GetComponent<ShopController>();
		shop.GDC = (GoldDiamondController)Field(typeof(UIController), "GDC").GetValue(ui);

		List<GameObject> tabs = ShopGet<List<GameObject>>(shop, "listObjRight");
		for (int i = 0; i < 7; i++) tabs.Add(ShopObject(screen.transform, "ShopController.tab" + i, false));
		ShopTiles(shop, "tableBoom", tabs[0], "TYPEBOOM", PRICEDEFINE.priceTypeBoom.Keys, c => c, c => PRICEDEFINE.priceTypeBoom[c], "DIAMOND");
		ShopTiles(shop, "tableEffect", tabs[1], "EFFECTBOOM", PRICEDEFINE.priceEffectBoom.Keys, c => c, c => PRICEDEFINE.priceEffectBoom[c], "DIAMOND");
		// In ReadyPlayController.dicHero's order: the shop opens tile idSave from the ready screen.
		string[] heroes = { "ROCKY", "LADY MOON", "RED FAIRY", "TSUMUGAI", "SUPERHEROU", "SPAIDEY", "BATMOON", "ROBBINHUC", "MANCAP", "SONKUNKAI" };
		ShopTiles(shop, "tableHeroCard", tabs[2], "HEROCARD", heroes.Select(h => "CARD_" + h), c => c.Substring(5), c => 0, "GOLD");
		int[] boxPrices = { 500, 1000, 2000 };
		ShopTiles(shop, "tableBox", tabs[3], "BOX", BOXDEFINE.ITEM_NAME_EN.Keys, c => c.Substring(4), c => boxPrices[BOXDEFINE.ITEM_NAME_EN.Keys.ToList().IndexOf(c)], "GOLD", true);
		ShopTiles(shop, "tableItemSpecial", tabs[4], "ITEMSPECIAL", PRICEDEFINE.priceItem.Keys, c => c, c => PRICEDEFINE.priceItem[c], "GOLD", true);
		ShopTiles(shop, "tablePowerCard", tabs[5], "POWERCARD", CARDDEFINE.INFO_CARD.Keys, c => c, c => 1500, "GOLD", true);
		ShopTiles(shop, "tablePet", tabs[6], "PET", PRICEDEFINE.pricePet.Keys, c => c, c => PRICEDEFINE.pricePet[c], "DIAMOND");

		// Right-hand panels, by activeTableRight's ids: 0 box and item, 1 hero, 2 power card, 3 the rest.
		List<GameObject> right = ShopGet<List<GameObject>>(shop, "listTableRight");
		string[][] panels = {
			new[] { "nameItem", "desItem", "amountItem" },
			new[] { "nameItem_Hero", "amountItem_Hero" },
			new[] { "nameItem_PowerCard", "desItem_PowerCard", "amountItem_PowerCard", "upgrade_PowerCard", "type_PowerCard" },
			new[] { "nameItem_Owner", "desItem_Onwer" } };
		foreach (string[] texts in panels)
		{
			GameObject panel = ShopObject(screen.transform, "ShopController.right" + right.Count, false);
			ShopUnder(panel, shop, texts);
			right.Add(panel);
		}
		ShopUnder(ShopGet<GameObject>(shop, "notAmount"), shop, "txtBuyContent");
		ShopUnder(ShopGet<GameObject>(shop, "haveAmount"), shop, "txtAmount", "txtPrice", "txtTypePrice");
		ShopUnder(ShopGet<GameObject>(shop, "buyPopup"), shop, "notAmount", "haveAmount");
		ShopUnder(ShopGet<GameObject>(shop, "requiredLevelPopup"), shop, "txtContentReqLevel");
		ShopUnder(ShopGet<GameObject>(shop, "notEnoughtPopup"), shop, "txtNotEnoughtContent");

		Sprite[] tiers = { ShopSprite("COMMON"), ShopSprite("RATE"), ShopSprite("MYTHICAL") };
		GameObject boxDialog = shop.openBoxDialog;
		boxDialog.AddComponent<AudioSource>();
		OpenBoxController box = boxDialog.AddComponent<OpenBoxController>();
		box.boxUI = Enumerable.Range(0, 3).Select(i => ShopPart<OpenBoxUI>(boxDialog.transform, "OpenBoxController.boxUI" + i, null, false)).ToArray();
		box.listHero = heroes.ToList();
		box.listItem = PRICEDEFINE.priceItem.Keys.ToList();
		box.listPowerUp = PRICEDEFINE.pricePower.Keys.Select(c => c.Replace("_MYTHICAL", "")).ToList();
		box.typeBgs = tiers;
		FillBlanks(box);
		shop.OBC = box;

		GameObject mergeDialog = ShopGet<GameObject>(shop, "upgradeDialog");
		UpgradeController merge = mergeDialog.AddComponent<UpgradeController>();
		ShopSet(merge, "typeBgs", tiers);
		ShopSet(merge, "upgradeUI", new[] { ShopPart<UpgradeUI>(mergeDialog.transform, "UpgradeController.from"), ShopPart<UpgradeUI>(mergeDialog.transform, "UpgradeController.to") });
		FillBlanks(merge);
		shop.UC = merge;
	}

	static void ShopTiles(ShopController shop, string table, GameObject tab, string type, IEnumerable<string> codes,
		Func<string, string> key, Func<string, int> price, string typePrice, bool amount = false)
	{
		List<ItemShop> list = ShopGet<List<ItemShop>>(shop, table);
		foreach (string code in codes)
			list.Add(ShopPart<ItemShop>(tab.transform, code, tile =>
			{
				if (type == "POWERCARD") tile.gameObject.AddComponent<Animator>();
				tile.id = list.Count;
				tile.type = type;
				tile.name = key(code);
				tile.isShowAmount = amount;
				ShopSet(tile, "shopController", shop);
				ShopSet(tile, "price", price(code));
				ShopSet(tile, "typePrice", typePrice);
				ShopSet(tile, "isShowUpgradePowerUp", type == "POWERCARD" && !code.EndsWith("MYTHICAL"));
			}));
	}

	// The ready screen's quick-buy dialog carries BuyItemFast (its quantity starts at 1 as in a scene).
	static void ShopQuickBuy(UIController ui)
	{
		ReadyPlayController ready = ShopScreen(ui, "readyPlay").GetComponent<ReadyPlayController>();
		GameObject dialog = ShopGet<GameObject>(ready, "objBuyItemFastDialog");
		BuyItemFast fast = dialog.AddComponent<BuyItemFast>();
		ShopSet(fast, "quantity", 1);
		FillBlanks(fast);
		ShopUnder(ShopGet<GameObject>(fast, "notHaveAmount"), fast, "txtPrice");
		ShopUnder(ShopGet<GameObject>(fast, "haveAmount"), fast, "txtPriceHaveAmount", "txtQuantity");
		ShopUnder(ShopGet<GameObject>(fast, "notEnoughtGoldDiamond"), fast, "txtContentNotEnough");
		ready.BIF = fast;
		// The effects' price names, index for index with the ready screen's effect icons.
		ShopGet<List<Sprite>>(ready, "listShowEffectSPRITE").AddRange(ShopGet<List<Sprite>>(ready, "listSpriteEFFECTBOOM").Select(s => ShopSprite(s.name)));
	}

	// The gold tab's packs: diamonds for gold.
	static void ShopGoldPacks(UIController ui)
	{
		GoldDiamondController gdc = ShopScreen(ui, "goldDiamond").GetComponent<GoldDiamondController>();
		int[,] packs = { { 10, 1000 }, { 50, 5500 }, { 100, 12000 } };
		for (int i = 0; i < packs.GetLength(0); i++)
		{
			int id = i;
			gdc.SGU.Add(ShopPart<SlotGoldUI>(ShopGet<GameObject>(gdc, "GOLD").transform, "SlotGoldUI" + i, s =>
			{
				s.id = id;
				s.priceBox = packs[id, 0];
				s.DBM = packs[id, 1];
			}));
		}
		ShopUnder(gdc.dialogConfirm, gdc, "txtDiamond", "txtGold");
		ShopUnder(gdc.buyDiamondSucessDialog, gdc, "txtBuyDiamond");
		ShopUnder(gdc.buyGoldSuccessDialog, gdc, "txtBuyGold");
	}

	// The mission screen: its tab buttons, the daily and trophy lists with one row per task, and the
	// reward dialog with its animated "bg".
	static void ShopMissions(UIController ui)
	{
		GameObject screen = ShopScreen(ui, "mission");
		MissionController mission = screen.GetComponent<MissionController>();
		ShopSet(mission, "btnDaily", ShopPart<ButtonMission>(screen.transform, "MissionController.btnDaily"));
		ShopSet(mission, "btnTrophy", ShopPart<ButtonMission>(screen.transform, "MissionController.btnTrophy"));
		GameObject reward = ShopGet<GameObject>(mission, "getSuccessDialog");
		ShopPart<Animator>(reward.transform, "bg");
		ShopUnder(reward, mission, "txtGoldDiamond", "txtExp");

		DailyArchie daily = ShopGet<GameObject>(mission, "daily").AddComponent<DailyArchie>();
		daily.gameArchieUI = ShopRows(daily.transform, screen, TASKDEFINE.getListArchie_Daily().archies.Count, true);
		FillBlanks(daily);
		TrophyArchie trophy = ShopGet<GameObject>(mission, "trophy").AddComponent<TrophyArchie>();
		trophy.gameArchieUI = ShopRows(trophy.transform, screen, TASKDEFINE.getListArchie().archies.Count, false);
		FillBlanks(trophy);
	}

	static List<GameArchieUI> ShopRows(Transform list, GameObject screen, int count, bool daily)
	{
		return Enumerable.Range(0, count).Select(i => ShopPart<GameArchieUI>(list, "GameArchieUI" + i, row =>
		{
			row.isDaily = daily;
			ShopSet(row, "mission", screen);
		})).ToList();
	}

	// The profile: a preview per hero (named by key) and the five hero-type sprites of each list.
	static void ShopProfile(UIController ui)
	{
		ProfileController profile = ShopScreen(ui, "profile").GetComponent<ProfileController>();
		Transform previews = ShopGet<Transform>(profile, "listHero");
		foreach (string hero in PRICEDEFINE.priceCard.Keys) ShopObject(previews, hero, false);
		string[] types = { "ROCKY", "FIRE", "METAL", "WOOD", "WATER" };
		ShopSet(profile, "list_Info1", types.Select(ShopSprite).ToArray());
		ShopSet(profile, "list_Info2", types.Select(ShopSprite).ToArray());
	}

	// The home screen's guide (GuideController, steps 1..8) and the ready screen's guide steps, each
	// named by its number.
	static void ShopGuides(UIController ui)
	{
		GameObject home = (GameObject)Field(typeof(UIController), "home").GetValue(ui);
		ShopPart<GuideController>(home.transform, "GuideController", g => ShopSet(g, "listStep", ShopSteps(g.transform, 8)));
		ReadyPlayController ready = ShopScreen(ui, "readyPlay").GetComponent<ReadyPlayController>();
		string[] lists = { "listGuide_Type", "listGuide_Effect", "listGuide_Pet", "listGuide_Hero", "listGuide_Upgrade", "listGuide_Item", "listGuide_Power" };
		int[] steps = { 6, 6, 5, 4, 5, 6, 5 };
		for (int i = 0; i < lists.Length; i++)
			ShopGet<List<GameObject>>(ready, lists[i]).AddRange(ShopSteps(ShopObject(ready.transform, "ReadyPlayController." + lists[i], true).transform, steps[i]));
	}

	static List<GameObject> ShopSteps(Transform parent, int count)
	{
		return Enumerable.Range(1, count).Select(i => ShopObject(parent, i.ToString(), false)).ToList();
	}

	static GameObject ShopScreen(UIController ui, string field)
	{
		return (GameObject)Field(typeof(UIController), field).GetValue(ui);
	}

	static T ShopGet<T>(object owner, string field)
	{
		return (T)Field(owner.GetType(), field).GetValue(owner);
	}

	static void ShopSet(object owner, string field, object value)
	{
		Field(owner.GetType(), field).SetValue(owner, value);
	}

	static GameObject ShopObject(Transform parent, string name, bool active)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		go.transform.SetParent(parent);
		return go;
	}

	// A child carrying T: set up and filled in before it can wake.
	static T ShopPart<T>(Transform parent, string name, Action<T> setup = null, bool active = true) where T : Component
	{
		GameObject go = ShopObject(parent, name, false);
		T part = go.AddComponent<T>();
		if (setup != null) setup(part);
		FillBlanks(part);
		go.SetActive(active);
		return part;
	}

	// Moves the owner's placeholders (texts, panels) under the object that shows them.
	static void ShopUnder(GameObject parent, object owner, params string[] fields)
	{
		foreach (string f in fields)
		{
			object part = Field(owner.GetType(), f).GetValue(owner);
			(part is GameObject ? ((GameObject)part).transform : ((Component)part).transform).SetParent(parent.transform);
		}
	}

	static Sprite ShopSprite(string name)
	{
		return new Sprite { name = name };
	}
}
