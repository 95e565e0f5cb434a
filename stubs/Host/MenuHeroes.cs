// Stand-in for the hero screens of the menu scene (issue 4 jobs 1-9): which game component sits on
// which screen object, and the lists of entries named as the code expects (heroes by hero key,
// levels "1".."30", items, cards, skins, effects and pets by code).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
	static partial void HeroScreens(UIController ui)
	{
		MenuHeroes.Build(ui);
	}
}

static class MenuHeroes
{
	// Order of SelectHeroController.indexHero and ReadyPlayController.dicHero.
	static readonly string[] Heroes = { "ROCKY", "LADY MOON", "RED FAIRY", "TSUMUGAI", "SUPERHEROU", "SPAIDEY", "BATMOON", "ROBBINHUC", "MANCAP", "SONKUNKAI" };
	// ReadyPlayController.dicItem ids (index 0 is the empty slot).
	static readonly string[] Items = { "NONE", "BOOM_ARLARM", "POWER_GHOST", "CARD_BOOM", "CARD_KICK_BOOM", "CARD_ICE_BOUND", "CARD_HP", "CARD_SUPER_ARMOR", "CARD_TRIGGER_WALL" };
	// GUIInGame.dicPower ids.
	static readonly string[] Powers = { "NONE", "INCREASE_SPEED_MYTHICAL", "DECREASE_TIME_EXPLOSION_MYTHICAL", "INCREASE_EXP_MYTHICAL", "INCREASE_BOOM_MYTHICAL", "INCREASE_LIFE_MYTHICAL", "INCREASE_BOOM_LENGTH_COMMON", "INCREASE_DROP_ITEM_MYTHICAL", "INCREASE_GOLD_MYTHICAL" };
	// ReadyPlayController.indexTypeBoom / indexEffectBoom / indexPet (+1) order.
	static readonly string[] TypeBooms = { "BOOM_DEFAULT", "BOOM_HALOWEEN", "BOOM_BLUE_1EYES", "BOOM_SUPERMAN_PINK", "BOOM_SNOW", "BOOM_FOX", "BOOM_GREEN_1EYES" };
	static readonly string[] Effects = { "TYPE_DEFAULT", "TYPE_GREEN", "TYPE_VIOLET", "TYPE_RED_HEART", "TYPE_STAR", "TYPE_WHITE", "TYPE_LIGHT" };
	static readonly string[] ReadyPets = { "DEFAULT", "PET_TURTLE", "PET_OSTRICK", "PET_DONKEY", "PET_TIGER", "PET_ELEPHANT", "PET_DRAGON" };
	// SelectPetController.indexPet order.
	static readonly string[] Pets = { "PET_TURTLE", "PET_DONKEY", "PET_OSTRICK", "PET_TIGER", "PET_ELEPHANT", "PET_DRAGON" };

	public static void Build(UIController ui)
	{
		ui.listAnimator = new List<Animator> { Child<Animator>(ui.transform, "UIController.listAnimator"), Child<Animator>(ui.transform, "UIController.listAnimator") };
		ui.listAnimatorMode = new List<Animator> { Child<Animator>(ui.transform, "UIController.listAnimatorMode") };

		// The loading screen: a LoadScene that PlayGame names and checkUnlockPlayer shows.
		GameObject loading = new GameObject("UIController.loading");
		loading.SetActive(false);
		loading.transform.SetParent(ui.transform);
		LoadScene load = loading.AddComponent<LoadScene>();
		Scene.FillBlanks(load);
		Set(ui, "loading", loading);

		// The hero upgrade panel, awake from the start (its ins is read before it is shown).
		Entry<UpgradeHeroController>(ui.transform, "UpgradeHeroController", u => Set(u, "listShowPlayer", Previews(u, "UpgradeHeroController.listShowPlayer", Heroes)));

		SelectHeroes(ui.selectHero.GetComponent<SelectHeroController>());
		SelectMap((GameObject)Get(ui, "selectMap"), ui.readyPlay, load);
		ReadyPlay(ui.readyPlay.GetComponent<ReadyPlayController>(), loading);
		SelectPets(((GameObject)Get(ui, "pet")).GetComponent<SelectPetController>());
	}

	static void SelectHeroes(SelectHeroController shc)
	{
		List<SelectHeroUI> list = (List<SelectHeroUI>)Get(shc, "listHero");
		for (int i = 0; i < Heroes.Length; i++)
		{
			int id = i;
			list.Add(Entry<SelectHeroUI>(shc.transform, Heroes[i], h =>
			{
				h.SHC = shc;
				Set(h, "id", id);
				Set(h, "selected", Child<Image>(h.transform, "SelectHeroUI.selected").gameObject);
				Set(h, "enableStar", Previews(h, "SelectHeroUI.enableStar", "1", "2", "3", "4", "5").gameObject);
			}));
		}
		Child<Animator>(((GameObject)Get(shc, "unlockDialog")).transform, "bg");
		GameObject info = (GameObject)Get(shc, "objInfo");
		InfomationController ic = info.AddComponent<InfomationController>();
		Set(ic, "listHero", Previews(ic, "InfomationController.listHero", Heroes));
		Scene.FillBlanks(ic);
		Set(shc, "IC", ic);
	}

	static void SelectMap(GameObject selectMap, GameObject readyPlay, LoadScene load)
	{
		SelectMapController smc = selectMap.GetComponent<SelectMapController>();
		smc.listMapSnow.AddRange(Levels(selectMap.transform, "snow", 0));
		smc.listMapUFO.AddRange(Levels(selectMap.transform, "ufo", 1));
		smc.listMapZombie.AddRange(Levels(selectMap.transform, "zombie", 2));
		for (int i = 0; i < 3; i++) smc.listObjAvatar.Add(new GameObject("SelectMapController.listObjAvatar"));
		foreach (string world in new[] { "listPosYMap_Snow", "listPosYMap_Haloween", "listPosYMap_UFO" })
			Set(smc, world, new List<float> { 0f, -300f, -600f, -900f, -1200f, -1500f, -1800f });
		// Navigate_Object's scroll position, one a world.
		Set(smc, "listPosYMap", new List<float> { 0f, -2100f, -4200f });
		Set(smc, "objSelectMap", selectMap);
		Set(smc, "objReadyPlay", readyPlay);
		smc.loadScene = load;
	}

	// The 30 level buttons of one world, under a parent named for it (numStep: 0 snow, 1 UFO, 2 zombie,
	// as MapUI.init reads it).
	static List<MapUI> Levels(Transform selectMap, string world, int step)
	{
		Transform parent = new GameObject(world).transform;
		parent.SetParent(selectMap);
		List<MapUI> levels = new List<MapUI>();
		for (int n = 1; n <= 30; n++) levels.Add(Entry<MapUI>(parent, n.ToString(), m => m.numStep = step));
		return levels;
	}

	static void ReadyPlay(ReadyPlayController rpc, GameObject loading)
	{
		Transform t = rpc.transform;
		List<SelectHeroReady> heroes = (List<SelectHeroReady>)Get(rpc, "listHero");
		foreach (string hero in Heroes) heroes.Add(Entry<SelectHeroReady>(t, hero, h => h.RPC = rpc));
		rpc.listImgHero.Add(Sprite("NONE"));
		foreach (string hero in Heroes) rpc.listImgHero.Add(Sprite(hero));
		Set(rpc, "listShowPlayer", Previews(rpc, "ReadyPlayController.listShowPlayer", Append(Heroes, "effectSelectHero")));
		Set(rpc, "loading", loading);

		List<Image> slotsItem = (List<Image>)Get(rpc, "listImgITEM");
		List<Image> slotsPower = (List<Image>)Get(rpc, "listImgPOWER");
		for (int i = 0; i < 3; i++)
		{
			slotsItem.Add(Child<Image>(t, "ReadyPlayController.listImgITEM"));
			slotsPower.Add(Child<Image>(t, "ReadyPlayController.listImgPOWER"));
		}
		List<RPSelectItemUI> items = (List<RPSelectItemUI>)Get(rpc, "listRPItem");
		List<RPSelectPowerUI> powers = (List<RPSelectPowerUI>)Get(rpc, "listRPPower");
		items.Add(null);
		powers.Add(null);
		rpc.listSpriteITEM.Add(Sprite(Items[0]));
		rpc.listSpritePOWER.Add(Sprite(Powers[0]));
		for (int i = 1; i < Items.Length; i++)
		{
			int id = i;
			items.Add(Entry<RPSelectItemUI>(t, Items[i], e => { e.id = id; Set(e, "nameDefault", Items[id]); Set(e, "child", Child<Image>(e.transform, "child")); }));
			powers.Add(Entry<RPSelectPowerUI>(t, Powers[i], e => { e.id = id; Set(e, "child", Child<Image>(e.transform, "child")); }));
			rpc.listSpriteITEM.Add(Sprite(Items[i]));
			rpc.listSpritePOWER.Add(Sprite(Powers[i]));
		}

		for (int i = 0; i < TypeBooms.Length; i++)
		{
			int id = i;
			rpc.listChooseTypeBoom.Add(Entry<RPSelectTypeBoomUI>(t, TypeBooms[i], e => e.id = id));
			rpc.list_TypeBoomHave.Add(rpc.listChooseTypeBoom[i].gameObject);
			((List<Sprite>)Get(rpc, "listSpriteTYPEBOOM")).Add(Sprite(TypeBooms[i]));
			rpc.listChooseEffectBoom.Add(Entry<RPSelectEffectUI>(t, Effects[i], e => e.id = id));
			rpc.list_EffectBoomHave.Add(rpc.listChooseEffectBoom[i].gameObject);
			((List<Sprite>)Get(rpc, "listSpriteEFFECTBOOM")).Add(Sprite(Effects[i]));
		}
		List<RPSelectPetUI> pets = (List<RPSelectPetUI>)Get(rpc, "listChoosePet");
		pets.Add(null);
		rpc.list_PetHave.Add(null);
		((List<Sprite>)Get(rpc, "listSpritePET")).Add(Sprite(ReadyPets[0]));
		for (int i = 1; i < ReadyPets.Length; i++)
		{
			int id = i;
			pets.Add(Entry<RPSelectPetUI>(t, ReadyPets[i], e => e.id = id));
			rpc.list_PetHave.Add(pets[i].gameObject);
			((List<Sprite>)Get(rpc, "listSpritePET")).Add(Sprite(ReadyPets[i]));
		}

		// The previews on the left: "DEFAULT" and one per code.
		Set(rpc, "imgChooseTypeLeft", Previews(rpc, "ReadyPlayController.imgChooseTypeLeft", Append(new[] { "DEFAULT" }, TypeBooms)));
		Set(rpc, "imgChooseEffectLeft", Previews(rpc, "ReadyPlayController.imgChooseEffectLeft", Append(new[] { "DEFAULT" }, Effects)));
		Set(rpc, "imgChoosePetLeft", Previews(rpc, "ReadyPlayController.imgChoosePetLeft", ReadyPets));
	}

	static void SelectPets(SelectPetController spc)
	{
		List<SelectPetUI> list = (List<SelectPetUI>)Get(spc, "listPet");
		for (int i = 0; i < Pets.Length; i++)
		{
			int id = i;
			list.Add(Entry<SelectPetUI>(spc.transform, Pets[i], p =>
			{
				Set(p, "SPC", spc);
				Set(p, "id", id);
				// The locked look carries the pet's name label, the Text that unlock(Text) reads.
				GameObject locked = new GameObject("SelectPetUI.objLock");
				locked.SetActive(false);
				locked.transform.SetParent(p.transform);
				locked.AddComponent<Text>().text = Pets[id].Substring(4);
				Set(p, "objLock", locked);
			}));
		}
	}

	// A new object carrying T under parent: inactive while its fields are set and blanks filled, then active.
	static T Entry<T>(Transform parent, string name, Action<T> setup) where T : MonoBehaviour
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.SetParent(parent);
		T script = go.AddComponent<T>();
		setup(script);
		Scene.FillBlanks(script);
		go.SetActive(true);
		return script;
	}

	static T Child<T>(Transform parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		return go.AddComponent<T>();
	}

	// A transform whose children (inactive) are named as given.
	static Transform Previews(Component owner, string name, params string[] children)
	{
		Transform t = new GameObject(name).transform;
		t.SetParent(owner.transform);
		foreach (string c in children)
		{
			GameObject go = new GameObject(c);
			go.SetActive(false);
			go.transform.SetParent(t);
		}
		return t;
	}

	static string[] Append(string[] a, params string[] b)
	{
		List<string> all = new List<string>(a);
		all.AddRange(b);
		return all.ToArray();
	}

	static Sprite Sprite(string name)
	{
		return new Sprite { name = name };
	}

	static object Get(object owner, string field)
	{
		return Scene.Field(owner.GetType(), field).GetValue(owner);
	}

	static void Set(object owner, string field, object value)
	{
		Scene.Field(owner.GetType(), field).SetValue(owner, value);
	}
}
