// Stand-in for the game's menu scene (the Unity editor's scene file is not here): which of the
// game's classes sit at its root, and which screen object carries which controller.
using UnityEngine;

public static partial class Scene
{
	// The menu: UIController and the services at the root, each screen carrying its controller.
	static void BuildMenu()
	{
		Root<AudioControl>();
		Root<AdsManager>();
		Root<UnityAds>();
		Root<Purchaser>();
		Root<AnalyticsManager>();
		Root<getDateTime>();
		Root<UIController>(ui =>
		{
			Screen<SelectHeroController>(ui, "selectHero");
			Screen<ReadyPlayController>(ui, "readyPlay");
			Screen<ShopController>(ui, "shop");
			Screen<MissionController>(ui, "mission");
			Screen<SelectMapController>(ui, "selectMap");
			Screen<VQMM>(ui, "vqmm");
			Screen<DailyGiftController>(ui, "giftDaily");
			Field(typeof(UIController), "GDC").SetValue(ui, Screen<GoldDiamondController>(ui, "goldDiamond"));
			Screen<SelectPetController>(ui, "pet");
			Screen<ProfileController>(ui, "profile");
			Screen<FreeCoinsController>(ui, "freeCoins");
			Field(typeof(UIController), "home").SetValue(ui, new GameObject("UIController.home"));
			Field(typeof(UIController), "top").SetValue(ui, new GameObject("UIController.top"));
			HeroScreens(ui);
			ShopScreens(ui);
			ServerScreens(ui);
			ServiceScreens(ui);
		});
	}

	// Each group of jobs wires what its screens need: MenuHeroes.cs, MenuShop.cs, MenuServer.cs,
	// MenuServices.cs.
	static partial void HeroScreens(UIController ui);
	static partial void ShopScreens(UIController ui);
	static partial void ServerScreens(UIController ui);
	static partial void ServiceScreens(UIController ui);
}
