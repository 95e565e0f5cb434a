// Stand-in for the match's prefabs (the Unity editor's prefab files are not here): the hero, enemies,
// bosses, bombs, blasts and pets that the code loads from Resources, and the tile and effect prefabs
// set in the Inspector. Each carries the game's component(s), its tag and a box collider where the
// code's GetComponent, tag checks and triggers need them; the rest is blank. Cells are 128 units
// apart, so a 100-unit box overlaps what stands on its own cell and nothing on the next one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

public static partial class Scene
{
	const float MatchBox = 100f;
	static Dictionary<string, GameObject> matchAssets;

	// Resources.PrefabResolver for the match: the prefab registered for a Resources path, else null.
	static GameObject MatchResolve(string path)
	{
		GameObject found;
		if (path.StartsWith("Tile/") || path.StartsWith("Scene/")) return null;
		return MatchAssets().TryGetValue(path, out found) ? found : null;
	}

	// The prefabs by Resources path, and those the scene sets in fields: tiles by GameSetup's field
	// ("Tile/<field>") and effects ("Scene/<name>").
	static Dictionary<string, GameObject> MatchAssets()
	{
		if (matchAssets != null) return matchAssets;
		matchAssets = new Dictionary<string, GameObject>();
		Dictionary<string, GameObject> a = matchAssets;

		GameObject wood = MatchAsset("objWoodExplosion", null, 0, typeof(WoodExplosionScript));
		GameObject bonus = MatchBonus(wood);
		a["Scene/objBonus"] = bonus;
		a["Scene/objWoodExplosion"] = wood;
		a["Scene/effectEndGame"] = MatchAsset("effectEndGame", "EndGame", MatchBox, typeof(SortingGroup));
		a["Scene/effectEndGame_First"] = MatchAsset("effectEndGame_First", "EndGame", MatchBox, typeof(SortingGroup));
		a["Scene/effectEnemyDie"] = MatchAsset("effectEnemyDie", null, 0, typeof(SortingGroup));
		a["Scene/effectPoison"] = MatchAsset("effectPoison", "Poison_Die", MatchBox, typeof(SortingGroup));
		a["Scene/prefabsPosBoomAuto"] = MatchAsset("prefabsPosBoomAuto", null, 0);
		MatchChild<SpriteRenderer>(a["Scene/prefabsPosBoomAuto"], "sprite");
		a["Scene/prefabsBoomAuto"] = MatchBomb("prefabsBoomAuto", true);

		// Heroes, bombs, blasts and pets, by the names the code loads.
		foreach (string hero in new[] { "ROCKY", "LADY MOON", "RED FAIRY", "TSUMUGAI", "SUPERHEROU", "SPAIDEY", "BATMOON", "ROBBINHUC", "MANCAP", "SONKUNKAI" })
			a["Player/" + hero] = MatchHero(hero);
		foreach (string bomb in new[] { "objBoom", "BOOM_GREEN_1EYES", "BOOM_SUPERMAN_PINK", "BOOM_HALOWEEN", "BOOM_FOX", "BOOM_SNOW", "BOOM_BLUE_1EYES" })
			a["Bomb/" + bomb] = MatchBomb(bomb, false);
		foreach (string blast in new[] { "objExplosion", "TYPE_LIGHT", "TYPE_RED_HEART", "TYPE_GREEN", "TYPE_VIOLET", "TYPE_WHITE", "TYPE_STAR" })
			a["Effect/" + blast] = MatchBlast(blast);
		foreach (string pet in new[] { "PET_TURTLE", "PET_DONKEY", "PET_OSTRICK", "PET_TIGER", "PET_ELEPHANT", "PET_DRAGON" })
			a["Pet/" + pet] = MatchAsset(pet, null, 0, typeof(Animator), typeof(SortingGroup));

		// What the special bonus (id 11) spawns: an object that breaks blocks and hurts enemies.
		a["Scene/objSpecial"] = MatchFilled(MatchAsset("objSpecial", "ItemObject", MatchBox, typeof(AIObject)));

		MatchEnemies(a);
		MatchTiles(a, wood, bonus);
		return matchAssets;
	}

	// A prefab: an asset (not in the scene) with its tag, a box collider of that size (0: none) and the components.
	static GameObject MatchAsset(string name, string tag, float box, params Type[] components)
	{
		GameObject go = Engine.NewAsset(name);
		if (tag != null) go.tag = tag;
		if (box > 0) go.AddComponent<BoxCollider2D>().size = new Vector2(box, box);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	// A child object carrying T (made a child first, so nothing wakes in the scene).
	static T MatchChild<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go.AddComponent<T>();
	}

	static void MatchSet(object target, string field, object value)
	{
		Field(target.GetType(), field).SetValue(target, value);
	}

	static Sprite[] MatchSprites(string name, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++) sprites[i] = (Sprite)Blank(typeof(Sprite), name + i);
		return sprites;
	}

	// Every game component on go: serialized strings, lists and arrays as Unity leaves them (empty),
	// then blanks for the engine-type fields still unset.
	static GameObject MatchFilled(GameObject go)
	{
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			if (mb.GetType().Assembly == typeof(MonoBehaviour).Assembly) continue;
			MatchEmpty(mb);
			FillBlanks(mb);
		}
		return go;
	}

	static void MatchEmpty(Component script)
	{
		for (Type t = script.GetType(); t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				if (f.GetValue(script) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(script, "");
				else if (f.FieldType.IsArray && !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType.GetElementType()))
					f.SetValue(script, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)
					&& !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0]))
					f.SetValue(script, Activator.CreateInstance(f.FieldType));
			}
		}
	}

	// A character (hero or enemy): its Animator, AudioSource and collider are the ones the code takes.
	static void MatchCharacter(PlayerNPC p)
	{
		p.animator = p.GetComponent<Animator>();
		p.box2D = p.GetComponent<BoxCollider2D>();
		MatchSet(p, "souce", p.GetComponent<AudioSource>());
	}

	// After the blanks: the fields the code fills at run time (a pet, the blast prefab) start empty.
	static void MatchRuntimeFields(PlayerNPC p)
	{
		p.animatorPet = null;
		p.objPet = null;
		p.objExplosion = null;
		MatchSet(p, "sortGroupPet", null);
		MatchSet(p, "objBoom", null);
	}

	static GameObject MatchHero(string name)
	{
		GameObject go = MatchAsset(name, "Player", 90, typeof(Animator), typeof(AudioSource), typeof(PlayerNPC));
		PlayerNPC p = go.GetComponent<PlayerNPC>();
		MatchCharacter(p);
		MatchSet(p, "listImg_Support", new List<Image>
		{
			MatchChild<Image>(go, "PlayerNPC.support1"), MatchChild<Image>(go, "PlayerNPC.support2"), MatchChild<Image>(go, "PlayerNPC.support3")
		});
		MatchFilled(go);
		MatchRuntimeFields(p);
		return go;
	}

	static GameObject MatchBomb(string name, bool auto)
	{
		GameObject go = MatchAsset(name, "Booom", MatchBox, typeof(Animator), typeof(BoomScripts));
		BoomScripts b = go.GetComponent<BoomScripts>();
		b._ren = MatchChild<SpriteRenderer>(go, "sprite");
		b.isBoomAuto = auto;
		b.timeAlive = 2f;
		return MatchFilled(go);
	}

	// A blast piece: timed (not the sprite-named last frame, since nothing animates here).
	static GameObject MatchBlast(string name)
	{
		GameObject go = MatchAsset(name, "Explosion", MatchBox, typeof(Animator), typeof(SpriteRenderer), typeof(ExplosionScripts));
		MatchChild<ParticleSystem>(go, "particles");
		ExplosionScripts e = go.GetComponent<ExplosionScripts>();
		e.isBoomDefault = false;
		e.timeAlive = 0.5f;
		return MatchFilled(go);
	}

	// The bonus dropped by blocks and enemies: one sprite per bonus id, and the pets of id 5.
	static GameObject MatchBonus(GameObject wood)
	{
		GameObject go = MatchAsset("objBonus", "Bonus", MatchBox, typeof(BonusScripts));
		MatchChild<SpriteRenderer>(go, "sprite");
		BonusScripts b = go.GetComponent<BonusScripts>();
		b.arrSpritesBonus = MatchSprites("bonus_", 13);
		b.arrSpritesSpecial = MatchSprites("special_", 5);
		b.arrSpritesPoison = MatchSprites("poison_", 3);
		b.objExplosion = wood;
		MatchSet(b, "listPet", new List<string> { "PET_TURTLE", "PET_DONKEY", "PET_OSTRICK", "PET_TIGER", "PET_ELEPHANT", "PET_DRAGON" });
		return MatchFilled(go);
	}

	// The tile prefabs of GameSetup, by field name, for the three themes the level select offers.
	// Borders (listBg) are tagged objBorder. Every other block goes to listWall, where the code takes
	// objItemScripts from each: tagged objFire it stays whole under a blast, otherwise it breaks.
	static void MatchTiles(Dictionary<string, GameObject> a, GameObject wood, GameObject bonus)
	{
		foreach (string floor in new[] { "objBgSnow", "objBG", "objBgUFO" })
			a["Tile/" + floor] = MatchAsset(floor, null, 0, typeof(SpriteRenderer));
		foreach (string border in new[] { "objBgBorderSnow", "objBorder", "objBorderUFO" })
			a["Tile/" + border] = MatchAsset(border, "objBorder", MatchBox, typeof(SpriteRenderer));
		foreach (string fixedBlock in new[] { "objBorderSnow", "objBorder1Snow", "objStockSnow", "objTreeSnow", "objTree", "objFire", "objFireUFO", "objTowerUFO" })
			a["Tile/" + fixedBlock] = MatchBlock(fixedBlock, "objFire", wood, bonus);
		foreach (string breakable in new[] { "objWoodSnow", "objWood", "objDiamond", "objBoxUFO", "objWoodUFO" })
			a["Tile/" + breakable] = MatchBlock(breakable, null, wood, bonus);
		// Ice and water melt under a blast (WallScripts) and drop nothing.
		foreach (string melting in new[] { "objICESnow", "objWaterUFO", "objWater1UFO" })
			a["Tile/" + melting] = MatchBlock(melting, "objFire", wood, bonus, typeof(WallScripts));
		// A snowman or a grave hides an enemy; an icicle (AI_Edge) breaks by itself after a minute.
		a["Tile/objManSnow"] = MatchBlock("objManSnow", null, wood, bonus);
		a["Tile/objManSnow"].GetComponent<objItemScripts>().isHaveEnemy = true;
		a["Tile/objJesus"] = MatchBlock("objJesus", null, wood, bonus);
		a["Tile/objJesus"].GetComponent<objItemScripts>().isHaveEnemy = true;
		a["Tile/objEdgeSnow"] = MatchBlock("objEdgeSnow", null, wood, bonus, typeof(AI_Edge));
		MatchSet(a["Tile/objEdgeSnow"].GetComponent<AI_Edge>(), "timeLimid", 60);
		// The tent shields the hero standing in it.
		a["Tile/objLeuSnow"] = MatchBlock("objLeuSnow", "objLeu", wood, bonus);
	}

	static GameObject MatchBlock(string name, string tag, GameObject wood, GameObject bonus, params Type[] more)
	{
		List<Type> types = new List<Type> { typeof(Animator), typeof(objItemScripts) };
		types.AddRange(more);
		GameObject go = MatchAsset(name, tag, MatchBox, types.ToArray());
		SpriteRenderer sprite = MatchChild<SpriteRenderer>(go, "sprite");
		objItemScripts block = go.GetComponent<objItemScripts>();
		block.sprites = MatchSprites(name, 1);
		block.idBonus = -1;
		MatchSet(block, "objExplosion", wood);
		MatchSet(block, "objBonus", bonus);
		WallScripts wall = go.GetComponent<WallScripts>();
		if (wall != null)
		{
			wall._render = sprite;
			wall.arrSprites = MatchSprites(name, 1);
		}
		AI_Edge edge = go.GetComponent<AI_Edge>();
		if (edge != null) MatchSet(edge, "thisAnimator", go.GetComponent<Animator>());
		return MatchFilled(go);
	}
}
