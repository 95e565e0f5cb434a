// Stand-in for the menu scene's screens that talk to the game's web server (the Unity editor's scene
// file is not here): backup and restore, the daily gift, the lucky wheel and the cross-promotion icon.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
	// What the reward rolls pick from: hero names, special items, power cards (without their tier).
	static readonly string[] ServerHeroes = { "ROCKY", "SUPERHEROU", "SPAIDEY", "SONKUNKAI", "MANCAP", "BATMOON", "ROBBINHUC", "LADY MOON", "RED FAIRY", "TSUMUGAI" };
	static readonly string[] ServerPowers = { "INCREASE_BOOM", "DECREASE_TIME_EXPLOSION", "INCREASE_EXP", "INCREASE_GOLD", "INCREASE_LIFE", "INCREASE_BOOM_LENGTH", "INCREASE_SPEED", "INCREASE_DROP_ITEM" };

	// The wheel's segments, "1" at the top and the rest clockwise: "<amount>_GOLD|DIAMOND|RANDOM".
	static readonly string[] ServerWheel = { "200_GOLD", "5_DIAMOND", "1_RANDOM", "500_GOLD", "10_DIAMOND", "1_RANDOM", "1000_GOLD", "20_DIAMOND" };
	const float ServerWheelRadius = 2f;

	static partial void ServerScreens(UIController ui)
	{
		// The home screen's slide animations, which every open* plays (left to any other group that set them).
		if (ui.listAnimator == null) ui.listAnimator = new List<Animator> { ServerPart<Animator>(ui.transform, "UIController.listAnimator") };
		if (ui.listAnimatorMode == null) ui.listAnimatorMode = new List<Animator> { ServerPart<Animator>(ui.transform, "UIController.listAnimatorMode") };
		getDateTime dateTime = GameObject.Find("getDateTime").GetComponent<getDateTime>();

		// Backup and restore: on the gold and diamond screen, beside its backup and restore buttons.
		GameObject goldDiamond = (GameObject)Field(typeof(UIController), "goldDiamond").GetValue(ui);
		ServerPart<BackupUI>(goldDiamond.transform, "BackupUI", b =>
		{
			DataHelper data = b.gameObject.AddComponent<DataHelper>();
			// Its serialized string lists, empty as a loaded scene gives them.
			foreach (FieldInfo f in typeof(DataHelper).GetFields())
				if (f.FieldType == typeof(List<string>)) f.SetValue(data, new List<string>());
			data.backUI = b;
			b.dataHelper = data;
			FillBlanks(data);
		});

		// The daily gift: seven day tiles, three gift slots named "1".."3", the reward dialog rolling the day's gift.
		DailyGiftController gift = ((GameObject)Field(typeof(UIController), "giftDaily").GetValue(ui)).GetComponent<DailyGiftController>();
		gift.getDT = dateTime;
		gift.DGU = new DailyGiftUI[7];
		for (int i = 0; i < 7; i++)
		{
			int day = i;
			gift.DGU[i] = ServerPart<DailyGiftUI>(gift.transform, (i + 1).ToString(), d => { d.id = day; d.btnGet = gift.objbtnGet; });
		}
		gift.GDU = new GiftDailyUI[3];
		for (int i = 0; i < 3; i++) gift.GDU[i] = ServerPart<GiftDailyUI>(gift.transform, (i + 1).ToString());
		GameObject rewardDialog = (GameObject)Field(typeof(DailyGiftController), "randomGiftDialog").GetValue(gift);
		Field(typeof(DailyGiftController), "OBX").SetValue(gift, ServerRewards(rewardDialog));

		// The lucky wheel: VQMM turns its own object; the segments, colliders named "1".."8", sit on a
		// circle on the wheel (objVQMM), and the pointer stays above the wheel's centre.
		VQMM vqmm = ((GameObject)Field(typeof(UIController), "vqmm").GetValue(ui)).GetComponent<VQMM>();
		Field(typeof(VQMM), "speedMax").SetValue(vqmm, 10f);
		Field(typeof(VQMM), "dateTime").SetValue(vqmm, dateTime);
		vqmm.listGift = new List<string>(ServerWheel);
		Transform wheel = ServerPart<Transform>(vqmm.transform, "VQMM.objVQMM");
		Field(typeof(VQMM), "objVQMM").SetValue(vqmm, wheel.gameObject);
		for (int i = 0; i < ServerWheel.Length; i++)
		{
			double angle = Math.PI / 2 - i * 2 * Math.PI / ServerWheel.Length;
			CircleCollider2D segment = ServerPart<CircleCollider2D>(wheel, (i + 1).ToString());
			segment.radius = 0.8f;
			segment.transform.localPosition = new Vector3((float)Math.Cos(angle) * ServerWheelRadius, (float)Math.Sin(angle) * ServerWheelRadius, 0f);
		}
		vqmm.targetVQMM = ServerPart<Target_VQMM>(ui.transform, "VQMM.targetVQMM", t =>
		{
			t.gameObject.AddComponent<CircleCollider2D>().radius = 0.05f;
			t.transform.position = new Vector3(0f, ServerWheelRadius, 0f);
		});
		GameObject prizeDialog = new GameObject("VQMM.openGiftDialog");
		prizeDialog.SetActive(false);
		prizeDialog.transform.SetParent(vqmm.transform);
		vqmm.GVC = prizeDialog.AddComponent<GiftVQMMController>();
		vqmm.GVC.listHero = new List<string>(ServerHeroes);
		vqmm.GVC.listItem = new List<string>(ITEMDEFINE.listBackUp);
		vqmm.GVC.listPowerUp = new List<string>(ServerPowers);
		vqmm.GVC.typeBgs = ServerSprites("COMMON", "RATE", "MYTHICAL");
		vqmm.GVC.boxUI = new GiftVQMMUI[3];
		for (int i = 0; i < 3; i++) vqmm.GVC.boxUI[i] = ServerPart<GiftVQMMUI>(prizeDialog.transform, "GiftVQMMUI " + (i + 1), null, false);
		FillBlanks(vqmm.GVC);
		Field(typeof(VQMM), "openGiftDialog").SetValue(vqmm, prizeDialog);

		// The cross-promotion icon on the home screen, for Android.
		GameObject home = (GameObject)Field(typeof(UIController), "home").GetValue(ui);
		ServerPart<AWAds>(home.transform, "AWAds", a =>
		{
			a.NH = a.gameObject.AddComponent<NetWorkHelper>();
			a.os = "android";
			a.speed = 1f;
			a.startVec = new Vector3(1f, 1f, 0f);
			a.maxX = 3f;
			a.maxY = 2f;
		});
	}

	// The reward dialog's roller: three slots, the names to roll from, one AudioSource for its sounds.
	static OpenBoxController ServerRewards(GameObject dialog)
	{
		dialog.AddComponent<AudioSource>();
		OpenBoxController box = dialog.AddComponent<OpenBoxController>();
		box.listHero = new List<string>(ServerHeroes);
		box.listItem = new List<string>(ITEMDEFINE.listBackUp);
		box.listPowerUp = new List<string>(ServerPowers);
		box.listGold = new List<string> { "GOLD" };
		box.listDiamond = new List<string> { "DIAMOND" };
		box.typeBgs = ServerSprites("COMMON", "RATE", "MYTHICAL");
		box.boxUI = new OpenBoxUI[3];
		for (int i = 0; i < 3; i++) box.boxUI[i] = ServerPart<OpenBoxUI>(dialog.transform, "OpenBoxUI " + (i + 1), null, false);
		FillBlanks(box);
		return box;
	}

	static Sprite[] ServerSprites(params string[] names)
	{
		return Array.ConvertAll(names, n => new Sprite { name = n });
	}

	// A child object of parent carrying T, its blanks filled, shown (or left hidden) as a scene would have it.
	static T ServerPart<T>(Transform parent, string name, Action<T> setup = null, bool active = true) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.SetParent(parent);
		T part = typeof(T) == typeof(Transform) ? (T)(Component)go.transform : go.AddComponent<T>();
		if (setup != null) setup(part);
		if (part is MonoBehaviour) FillBlanks(part);
		go.SetActive(active);
		return part;
	}
}
