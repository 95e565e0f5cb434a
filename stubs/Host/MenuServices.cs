// The scenes' parts for the outside services (issue 7). The menu: the screen animators that the gold,
// diamond and free-coins screens play, and the Facebook panel (FBScripts) with its friend list and the
// friend row prefab; AdsManager, UnityAds, Purchaser and AnalyticsManager sit at its root (Menu.cs).
// The match (called from Match.cs): the Facebook login dialog that a win's share opens, and the
// AdsManager that the pass-map screen shows its interstitial with.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
	static partial void ServiceScreens(UIController ui)
	{
		// openGold/openDiamond/openFreeCoins play "run"/"back" on the first animator.
		if (ui.listAnimator == null) ui.listAnimator = new List<Animator> { ServiceChild<Animator>(ui.gameObject, "UIController.listAnimator") };
		Root<FBScripts>(ServiceFacebook);
	}

	static void ServiceMatch(GUIInGame gui)
	{
		GameObject login = new GameObject("GUIInGame.LoginFBDialog");
		login.SetActive(false);
		login.transform.SetParent(gui.transform);
		FBScripts fb = login.AddComponent<FBScripts>();
		ServiceFacebook(fb);
		FillBlanks(fb);
		Field(typeof(GUIInGame), "LoginFBDialog").SetValue(gui, login);
		PassMapController pass = ((GameObject)Field(typeof(GUIInGame), "objPassMap").GetValue(gui)).GetComponent<PassMapController>();
		Field(typeof(PassMapController), "adsManager").SetValue(pass, AdsManager.adsManager);
	}

	// The logged-in panel: the name, the avatar and the friend list (the leaderboard); and a friend's
	// row: its name, score and picture.
	static void ServiceFacebook(FBScripts fb)
	{
		fb.UIFBisLoggedIn = new GameObject("FBScripts.UIFBisLoggedIn");
		fb.UIFBisLoggedIn.SetActive(false);
		fb.UIFBisLoggedIn.transform.SetParent(fb.transform);
		fb.UIFBUsername = ServiceChild<Text>(fb.UIFBisLoggedIn, "FBScripts.UIFBUsername").gameObject;
		fb.UIFBAvatar = ServiceChild<Image>(fb.UIFBisLoggedIn, "FBScripts.UIFBAvatar").gameObject;
		new GameObject("FriendList").transform.SetParent(fb.UIFBisLoggedIn.transform);
		fb.FriendItem = Engine.NewAsset("FriendItem");
		ServiceChild<Text>(fb.FriendItem, "FriendName");
		ServiceChild<Text>(fb.FriendItem, "FriendScore");
		ServiceChild<Image>(fb.FriendItem, "FriendAvatar");
	}

	// An active child object of parent carrying a T.
	static T ServiceChild<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go.AddComponent<T>();
	}
}
