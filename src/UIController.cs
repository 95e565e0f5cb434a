/*
 * Drives the main menu: one MonoBehaviour switches which panel GameObjects are active, keeps gold
 * and diamond in PlayerPrefs and mirrors them into the top labels, and seeds first-run save keys.
 * Most screens open in two steps. A public open method records the target in NAVIGATEUI, plays
 * "run" on the menu animators and starts a coroutine. After a short wait, the coroutine hides
 * home, shows the panel, plays "back" and writes NAVIGATE_MENU. backGoldDiamond reads
 * NAVIGATE_MENU to return to the screen the player came from, and disableDialog reads NAVIGATEUI
 * to close that screen's child dialogs. State shared between calls lives in PlayerPrefs keys
 * rather than in fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so it is null until an instance has awoken; with several instances it
	/// refers to the last one to wake.
	/// </summary>
	public static UIController ins;

	[SerializeField]
	private GameObject navigateObject;

	[SerializeField]
	private GameObject home;

	[SerializeField]
	public GameObject selectHero;

	[SerializeField]
	public GameObject readyPlay;

	[SerializeField]
	public GameObject shop;

	[SerializeField]
	private GameObject loading;

	[SerializeField]
	private GameObject mission;

	[SerializeField]
	private GameObject selectMap;

	[SerializeField]
	private GameObject vqmm;

	[SerializeField]
	private GameObject giftDaily;

	[SerializeField]
	private GameObject goldDiamond;

	[SerializeField]
	private GameObject mask;

	[SerializeField]
	private GameObject top;

	[SerializeField]
	private GameObject pet;

	[SerializeField]
	private GameObject profile;

	[SerializeField]
	private GameObject freeCoins;

	[SerializeField]
	private Text txtGold;

	[SerializeField]
	private Text txtDiamond;

	[SerializeField]
	private Image imgAvatarDefault;

	[SerializeField]
	private Image imgPlayerBottom;

	[SerializeField]
	private GameObject giftFirstDialog;

	[SerializeField]
	private Text txtTotalRotate;

	[SerializeField]
	private Text txtLevelPlayer;

	[SerializeField]
	private Animator animatorAudio;

	[SerializeField]
	private GoldDiamondController GDC;

	/// <summary>
	/// Every element gets "run" or "back" in the bulk helpers. Elsewhere index 0 alone gets "back"
	/// after most panels open, and openPlayOnline uses index 1, so that call needs at least two
	/// entries.
	/// </summary>
	public List<Animator> listAnimator;

	public List<Animator> listAnimatorMode;

	[SerializeField]
	public Sprite spFaceBook;

	/// <summary>
	/// Starts false, so the first openAudioUI call plays "open" and the next plays "close".
	/// </summary>
	private bool openAudio;

	[SerializeField]
	private GameObject spinDailyGift;

	[SerializeField]
	private GameObject spinTaskMission;

	[SerializeField]
	public Transform dialogSelectHero;

	[SerializeField]
	public Transform dialogSelectPet;

	[SerializeField]
	public Transform dialogHome;

	[SerializeField]
	public Transform dialogShop;

	[SerializeField]
	public Transform dialogMission;

	[SerializeField]
	public Transform dialogReadyPlay;

	[SerializeField]
	public Transform dialogDailyGift;

	[SerializeField]
	public Transform dialogGoldDiamond;

	[SerializeField]
	public Transform dialogUpgradeHero;

	[SerializeField]
	public Transform dialogFreeCoint;

	[SerializeField]
	public Transform dialogVQMM;

	private void Awake()
	{
		UIController.ins = this;
		// Seeded only when absent, so a stored day-gift value survives restarts.
		if (!PlayerPrefs.HasKey("DAYGIFT"))
		{
			PlayerPrefs.SetInt("DAYGIFT", 0);
		}
	}

	/// <summary>
	/// Runs on every activation of the menu object, not just once: it resets navigation keys to
	/// HOME, refreshes counters and avatar, applies first-run defaults, then chooses between the
	/// home and map screens.
	/// </summary>
	private void OnEnable()
	{
		PlayerPrefs.SetString("SAVENAVIGATESHOP", "HOME");
		PlayerPrefs.SetString("NAVIGATEUI", "HOME");
		this.txtGold.text = this.getCurrentGold().ToString();
		this.txtDiamond.text = this.getCurentDiamond().ToString();
		this.setFirstPlaying();
		this.LoadImageAvatar();
		// A fresh install gets "NO", which the next check treats as reward not yet claimed. Only
		// getRewardFirst writes "YES", so the defaults below and the gift dialog are reapplied on
		// each enable until the reward is taken.
		if (!PlayerPrefs.HasKey("ISFIRST"))
		{
			PlayerPrefs.SetString("ISFIRST", "NO");
		}
		if (PlayerPrefs.GetString("ISFIRST").Equals("NO"))
		{
			this.giftFirstDialog.SetActive(true);
			PlayerPrefs.SetString("ISBACKUP", "NO");
			PlayerPrefs.SetString("GUIDEITEM", "NO");
			PlayerPrefs.SetString("PASS_FIRST", "NO");
			PlayerPrefs.SetString("SAVE_EFFECTBOOM", "TYPE_DEFAULT");
			PlayerPrefs.SetString("SAVE_TYPEBOOM", "BOOM_DEFAULT");
			PlayerPrefs.SetString("NAVIGATE_HOME", "HOME");
			PlayerPrefs.SetString("NAVIGATE_MENU", "HOME");
			PlayerPrefs.SetString("DONE_RATE", "NO");
			PlayerPrefs.SetString("DONE_LIKE", "NO");
			PlayerPrefs.SetInt("MAP", 1);
			PlayerPrefs.SetInt("NUMLEVELOFMAP_1", 1);
			PlayerPrefs.SetInt("NUMLEVELOFMAP_3", 1);
			PlayerPrefs.SetInt("NUMLEVELOFMAP_5", 1);
			PlayerPrefs.SetString("DONE_FIRST", "NO");
			PlayerPrefs.SetString("DONESTEP", "NO");
			PlayerPrefs.SetString("DONE_EFFECTBOOM", "NO");
			PlayerPrefs.SetString("DONE_PET", "NO");
			PlayerPrefs.SetString("DONE_UPGRADEHERO", "NO");
			PlayerPrefs.SetString("DONE_ITEMPOWER", "NO");
			PlayerPrefs.SetString("DONE_TYPEBOOM", "NO");
			PlayerPrefs.SetString("DONE_POWER", "NO");
			PlayerPrefs.SetInt("NUM_GUIDE_HERO", 0);
			PlayerPrefs.SetInt("NUM_GUIDE_TYPE", 0);
			PlayerPrefs.SetInt("NUM_GUIDE_EFFECT", 0);
			PlayerPrefs.SetInt("NUM_GUIDE_PET", 0);
			PlayerPrefs.SetInt("NUM_GUIDE_UPGRADE", 0);
			PlayerPrefs.SetInt("NUM_GUIDE_ITEM", 0);
			PlayerPrefs.SetInt("NUM_GUIDE_POWER", 0);
			PlayerPrefs.SetString("DONE_FIRST", "NO");
			PlayerPrefs.SetString("DONE_READY", "NO");
			PlayerPrefs.SetString("FIRST_PASSMAP_SNOW", "NO");
			PlayerPrefs.SetString("FIRST_PASSMAP_UFO", "NO");
			PlayerPrefs.SetString("FIRST_PASSMAP_ZOMBIE", "NO");
		}
		// "MAP" reopens straight onto map selection with home and top hidden; openCamPainFast
		// writes HOME back, so the following enable lands on home again. NAVIGATE_CONTROLMAP
		// records which branch ran.
		if (PlayerPrefs.GetString("NAVIGATE_HOME").Equals("MAP"))
		{
			this.home.SetActive(false);
			this.top.SetActive(false);
			this.openCamPainFast();
			PlayerPrefs.SetString("NAVIGATE_CONTROLMAP", "MAP");
		}
		else
		{
			PlayerPrefs.SetString("NAVIGATE_CONTROLMAP", "HOME");
		}
		// Invoke looks the method up by name, so renaming delayRotate silently stops the
		// spin-count refresh one second after enabling.
		base.Invoke("delayRotate", 1f);
		// Read before resetTutorial writes "TRUE", so on a fresh install navigateObject stays
		// hidden for this enable and appears on the next one.
		this.navigateObject.SetActive(!PlayerPrefs.GetString("DONE_FIRST").Equals("NO"));
		// CLICK_TUTO is set by clickTUTORIAL; when it is "YES" and DONESTEP is still "NO",
		// GUIDEITEM and DONESTEP flip to "YES", so this branch fires at most once. resetTutorial
		// runs on both paths.
		if (PlayerPrefs.GetString("DONESTEP").Equals("NO") && PlayerPrefs.GetString("CLICK_TUTO").Equals("YES"))
		{
			this.resetTutorial();
			PlayerPrefs.SetString("GUIDEITEM", "YES");
			PlayerPrefs.SetString("DONESTEP", "YES");
		}
		else
		{
			this.resetTutorial();
		}
		this.initAll();
	}

	public void clickTUTORIAL()
	{
		PlayerPrefs.SetString("CLICK_TUTO", "YES");
	}

	/// <summary>
	/// Marks DONE_FIRST and, for each guide whose NUM_GUIDE_ counter is at least 1, flips its DONE_
	/// flag from "NO" to "YES". Example: NUM_GUIDE_PET 2 with DONE_PET "NO" becomes "YES"; a
	/// counter of 0 or a flag holding any other value is left alone. DONE_TYPEBOOM follows
	/// NUM_GUIDE_TYPE, and NUM_GUIDE_HERO is not read here.
	/// </summary>
	private void resetTutorial()
	{
		PlayerPrefs.SetString("DONE_FIRST", "TRUE");
		if (PlayerPrefs.GetString("DONE_TYPEBOOM").Equals("NO") && PlayerPrefs.GetInt("NUM_GUIDE_TYPE") >= 1)
		{
			PlayerPrefs.SetString("DONE_TYPEBOOM", "YES");
		}
		if (PlayerPrefs.GetString("DONE_EFFECTBOOM").Equals("NO") && PlayerPrefs.GetInt("NUM_GUIDE_EFFECT") >= 1)
		{
			PlayerPrefs.SetString("DONE_EFFECTBOOM", "YES");
		}
		if (PlayerPrefs.GetString("DONE_PET").Equals("NO") && PlayerPrefs.GetInt("NUM_GUIDE_PET") >= 1)
		{
			PlayerPrefs.SetString("DONE_PET", "YES");
		}
		if (PlayerPrefs.GetString("DONE_UPGRADEHERO").Equals("NO") && PlayerPrefs.GetInt("NUM_GUIDE_UPGRADE") >= 1)
		{
			PlayerPrefs.SetString("DONE_UPGRADEHERO", "YES");
		}
		if (PlayerPrefs.GetString("DONE_ITEMPOWER").Equals("NO") && PlayerPrefs.GetInt("NUM_GUIDE_ITEM") >= 1)
		{
			PlayerPrefs.SetString("DONE_ITEMPOWER", "YES");
		}
		if (PlayerPrefs.GetString("DONE_POWER").Equals("NO") && PlayerPrefs.GetInt("NUM_GUIDE_POWER") >= 1)
		{
			PlayerPrefs.SetString("DONE_POWER", "YES");
		}
	}

	private void delayRotate()
	{
		this.getRotateSpin();
	}

	/// <summary>
	/// Leaves top, readyPlay, profile, pet, freeCoins, goldDiamond and selectMap as they are; only
	/// the listed panels change.
	/// </summary>
	public void NavigateDefault()
	{
		this.selectHero.SetActive(false);
		this.home.SetActive(true);
		this.shop.SetActive(false);
		this.mission.SetActive(false);
		this.giftDaily.SetActive(false);
		this.vqmm.SetActive(false);
		this.mask.SetActive(false);
	}

	public void disableUIToPlay()
	{
		this.top.SetActive(false);
		this.home.SetActive(false);
		this.readyPlay.SetActive(false);
	}

	public void showSpin()
	{
		// A missing CHECKIN_DAYGIFT key reads as 0, which hides the spin.
		this.spinDailyGift.SetActive(PlayerPrefs.GetInt("CHECKIN_DAYGIFT") >= 1);
	}

	public void openAudioUI()
	{
		this.openAudio = !this.openAudio;
		if (this.openAudio)
		{
			this.animatorAudio.Play("open");
		}
		else
		{
			this.animatorAudio.Play("close");
		}
	}

	public void enableTop()
	{
		this.top.SetActive(true);
	}

	/// <summary>
	/// Resets only the shop return key; no panel is switched.
	/// </summary>
	public void baclReadyPlay()
	{
		PlayerPrefs.SetString("SAVENAVIGATESHOP", "HOME");
	}

	public void backShopNormal()
	{
		this.home.SetActive(true);
		this.shop.SetActive(false);
	}

	public void getRotateSpin()
	{
		this.txtTotalRotate.text = PlayerPrefs.GetInt("TOTAL_ROTATE").ToString();
	}

	/// <summary>
	/// Each reward goes through a fresh Item or Player whose init runs before the add call. setGold
	/// adds 2000 and updates the label too. Setting ISFIRST to "YES" stops the first-run block and
	/// gift dialog in OnEnable.
	/// </summary>
	public void getRewardFirst()
	{
		Item item = new Item();
		item.type = "HEROCARD";
		item.code = "CARD_ROCKY";
		item.init();
		item.addAmount(10);
		Player player = new Player();
		player.name = "ROCKY";
		player.init();
		player.addPercent(10);
		this.setGold(2000);
		AudioControl.ins.audioGetGift();
		PlayerPrefs.SetString("ISFIRST", "YES");
	}

	private void Update()
	{
		// In the editor or a development build, pressing K wipes every saved key, including gold,
		// diamonds and progress.
		if (Debug.isDebugBuild && Input.GetKeyDown(KeyCode.K))
		{
			PlayerPrefs.DeleteAll();
		}
	}

	/// <summary>
	/// SELECTED_HERO defaults to ROCKY. The name is trimmed of spaces before the Resources paths
	/// are built, and a path with no asset loads null, leaving the Image without a sprite.
	/// </summary>
	public void LoadImageAvatar()
	{
		if (!PlayerPrefs.HasKey("SELECTED_HERO"))
		{
			PlayerPrefs.SetString("SELECTED_HERO", "ROCKY");
		}
		string heroName = PlayerPrefs.GetString("SELECTED_HERO");
		string logoPath = "Logo/" + heroName.Trim(' ');
		string heroPath = "Reward/Hero/" + heroName.Trim(' ');
		this.imgAvatarDefault.sprite = Resources.Load<Sprite>(logoPath);
		this.imgPlayerBottom.sprite = Resources.Load<Sprite>(heroPath);
		// The Facebook sprite follows the avatar logo, so it changes whenever the selected hero
		// does.
		this.spFaceBook = this.imgAvatarDefault.sprite;
		Player player = new Player();
		player.name = heroName;
		player.init();
		// The label shows level plus one, so a stored level 0 displays "1".
		this.txtLevelPlayer.text = (player.level + 1).ToString();
	}

	public void updateLevelHero()
	{
		Player player = new Player();
		player.name = PlayerPrefs.GetString("SELECTED_HERO");
		player.init();
		this.txtLevelPlayer.text = (player.level + 1).ToString();
	}

	/// <summary>
	/// On the first run, USE_JOYSTICK becomes "True" and FIRST_PLAYING becomes "False", so later
	/// runs keep whatever joystick choice was saved.
	/// </summary>
	private void setFirstPlaying()
	{
		if (!PlayerPrefs.HasKey("FIRST_PLAYING"))
		{
			PlayerPrefs.SetString("FIRST_PLAYING", "True");
		}
		if (PlayerPrefs.GetString("FIRST_PLAYING").Equals("True"))
		{
			PlayerPrefs.SetString("USE_JOYSTICK", "True");
			PlayerPrefs.SetString("FIRST_PLAYING", "False");
		}
	}

	/// <summary>
	/// Adds num to the stored total and refreshes the label; a negative num spends, e.g. 500 plus
	/// -200 stores and shows 300.
	/// </summary>
	public void setGold(int num)
	{
		int gold = this.getCurrentGold() + num;
		PlayerPrefs.SetInt("GOLD", gold);
		this.txtGold.text = gold.ToString();
	}

	public void setDiamond(int num)
	{
		int diamond = this.getCurentDiamond() + num;
		PlayerPrefs.SetInt("DIAMOND", diamond);
		this.txtDiamond.text = diamond.ToString();
	}

	/// <summary>
	/// Same sum as setGold, but the label keeps its old value until something else rewrites it.
	/// </summary>
	public void setGoldNormal(int num)
	{
		PlayerPrefs.SetInt("GOLD", this.getCurrentGold() + num);
	}

	public void setDiamondNormal(int num)
	{
		PlayerPrefs.SetInt("DIAMOND", this.getCurentDiamond() + num);
	}

	/// <summary>
	/// Stores num as the absolute total rather than adding it.
	/// </summary>
	public void updateTopGOLD(int num)
	{
		this.txtGold.text = num.ToString();
		PlayerPrefs.SetInt("GOLD", num);
	}

	public void updateTopDIAMOND(int num)
	{
		this.txtDiamond.text = num.ToString();
		PlayerPrefs.SetInt("DIAMOND", num);
	}

	/// <summary>
	/// Only listAnimator[0] gets "run" here. After 0.25 s the coroutine restores top and home,
	/// plays "back" on every animator and hides obj, so obj must not be null.
	/// </summary>
	public void backToHome(GameObject obj)
	{
		PlayerPrefs.SetString("NAVIGATE_HOME", "HOME");
		PlayerPrefs.SetString("NAVIGATE_MENU", "HOME");
		this.listAnimator[0].Play("run");
		base.StartCoroutine(this.delayBackToHome(0.25f, obj));
	}

	private IEnumerator delayBackToHome(float times, GameObject _obj)
	{
		yield return new WaitForSeconds(times);
		this.top.SetActive(true);
		this.home.SetActive(true);
		this.runAnimation_BACK();
		_obj.SetActive(false);
		yield break;
	}

	private void runAnimation_RUN()
	{
		for (int i = 0; i < this.listAnimator.Count; i++)
		{
			this.listAnimator[i].Play("run");
		}
	}

	private void runAnimation_BACK()
	{
		for (int i = 0; i < this.listAnimator.Count; i++)
		{
			this.listAnimator[i].Play("back");
		}
	}

	/// <summary>
	/// Unlike the other open methods, this does not write NAVIGATEUI, so a later disableDialog acts
	/// on the previous screen's value.
	/// </summary>
	public void openProfile()
	{
		this.runAnimation_RUN();
		base.StartCoroutine(this.delayOpenProfile(0.3f));
	}

	private IEnumerator delayOpenProfile(float time)
	{
		yield return new WaitForSeconds(time);
		this.home.SetActive(false);
		this.profile.SetActive(true);
		this.animatorAudio.Play("close");
		this.listAnimator[0].Play("back");
		PlayerPrefs.SetString("NAVIGATE_MENU", "PROFILE");
		yield break;
	}

	public void openFreeCoins()
	{
		PlayerPrefs.SetString("NAVIGATEUI", "FREECOIN");
		PlayerPrefs.SetString("NAVIGATE_FREECOIN", "HOME");
		this.runAnimation_RUN();
		base.StartCoroutine(this.delayOpenFreeCoins(0.3f));
	}

	/// <summary>
	/// Keeps top visible, unlike most panels opened from home.
	/// </summary>
	private IEnumerator delayOpenFreeCoins(float time)
	{
		yield return new WaitForSeconds(time);
		this.top.SetActive(true);
		this.home.SetActive(false);
		this.freeCoins.SetActive(true);
		this.animatorAudio.Play("close");
		this.listAnimator[0].Play("back");
		PlayerPrefs.SetString("NAVIGATE_MENU", "FREECOIN");
		yield break;
	}

	public void openPet()
	{
		PlayerPrefs.SetString("NAVIGATEUI", "PET");
		this.runAnimation_RUN();
		base.StartCoroutine(this.delayOpenPet(0.3f));
	}

	/// <summary>
	/// Also shows mask behind the pet panel; openHero does the same.
	/// </summary>
	private IEnumerator delayOpenPet(float time)
	{
		yield return new WaitForSeconds(time);
		this.mask.SetActive(true);
		this.home.SetActive(false);
		this.pet.SetActive(true);
		this.animatorAudio.Play("close");
		this.listAnimator[0].Play("back");
		PlayerPrefs.SetString("NAVIGATE_MENU", "PET");
		yield break;
	}

	/// <summary>
	/// Both shop return keys point at HOME: SAVENAVIGATESHOP now and BACKSHOP once the panel is
	/// shown.
	/// </summary>
	public void openShop()
	{
		PlayerPrefs.SetString("NAVIGATEUI", "SHOP");
		this.runAnimation_RUN();
		PlayerPrefs.SetString("SAVENAVIGATESHOP", "HOME");
		base.StartCoroutine(this.delayOpenShop(0.3f));
	}

	private IEnumerator delayOpenShop(float time)
	{
		yield return new WaitForSeconds(time);
		this.home.SetActive(false);
		this.shop.SetActive(true);
		this.animatorAudio.Play("close");
		this.listAnimator[0].Play("back");
		PlayerPrefs.SetString("NAVIGATE_MENU", "SHOP");
		PlayerPrefs.SetString("BACKSHOP", "HOME");
		yield break;
	}

	public void openGift()
	{
		PlayerPrefs.SetString("NAVIGATEUI", "GIFT");
		this.runAnimation_RUN();
		base.StartCoroutine(this.delayGift(0.25f));
	}

	private IEnumerator delayGift(float time)
	{
		yield return new WaitForSeconds(time);
		this.home.SetActive(false);
		this.giftDaily.SetActive(true);
		this.animatorAudio.Play("close");
		this.listAnimator[0].Play("back");
		PlayerPrefs.SetString("NAVIGATE_MENU", "GIFT");
		yield break;
	}

	public void openHero()
	{
		PlayerPrefs.SetString("NAVIGATEUI", "HERO");
		this.runAnimation_RUN();
		base.StartCoroutine(this.delayOpenHero(0.25f));
	}

	private IEnumerator delayOpenHero(float time)
	{
		yield return new WaitForSeconds(time);
		this.home.SetActive(false);
		this.selectHero.SetActive(true);
		this.mask.SetActive(true);
		this.animatorAudio.Play("close");
		this.listAnimator[0].Play("back");
		PlayerPrefs.SetString("NAVIGATE_MENU", "HERO");
		PlayerPrefs.SetString("NAVIGATE_SELECTHERO", "HOME");
		yield break;
	}

	public void openMission()
	{
		PlayerPrefs.SetString("NAVIGATEUI", "MISSION");
		this.runAnimation_RUN();
		base.StartCoroutine(this.delayOpenMission(0.25f));
	}

	private IEnumerator delayOpenMission(float time)
	{
		yield return new WaitForSeconds(time);
		this.home.SetActive(false);
		this.mission.SetActive(true);
		this.animatorAudio.Play("close");
		this.listAnimator[0].Play("back");
		PlayerPrefs.SetString("NAVIGATE_MENU", "MISSION");
		yield break;
	}

	/// <summary>
	/// Hides the same panels as disableUI, in a different order; neither touches top, goldDiamond
	/// or selectMap.
	/// </summary>
	private void disable()
	{
		this.selectHero.SetActive(false);
		this.home.SetActive(false);
		this.shop.SetActive(false);
		this.mission.SetActive(false);
		this.giftDaily.SetActive(false);
		this.vqmm.SetActive(false);
		this.mask.SetActive(false);
		this.readyPlay.SetActive(false);
		this.profile.SetActive(false);
		this.pet.SetActive(false);
		this.freeCoins.SetActive(false);
	}

	public void disableUI()
	{
		this.pet.SetActive(false);
		this.selectHero.SetActive(false);
		this.home.SetActive(false);
		this.shop.SetActive(false);
		this.mission.SetActive(false);
		this.giftDaily.SetActive(false);
		this.vqmm.SetActive(false);
		this.mask.SetActive(false);
		this.readyPlay.SetActive(false);
		this.profile.SetActive(false);
		this.freeCoins.SetActive(false);
	}

	/// <summary>
	/// disableDialog runs at once, before the wait, closing child dialogs of the screen named by
	/// NAVIGATEUI. The coroutine then hides every panel and opens the currency panel on its gold
	/// tab. NAVIGATE_MENU is left unchanged so backGoldDiamond can return to that screen.
	/// </summary>
	public void openGold()
	{
		this.animatorAudio.Play("close");
		this.runAnimation_RUN();
		this.disableDialog();
		base.StartCoroutine(this.delayOpenGold(0.25f));
	}

	private IEnumerator delayOpenGold(float time)
	{
		yield return new WaitForSeconds(time);
		this.disable();
		this.home.SetActive(false);
		this.listAnimator[0].Play("back");
		this.goldDiamond.SetActive(true);
		this.GDC.selectGOLD();
		yield break;
	}

	/// <summary>
	/// Same path as openGold, except the currency panel opens on its diamond tab.
	/// </summary>
	public void openDiamond()
	{
		this.animatorAudio.Play("close");
		this.runAnimation_RUN();
		this.disableDialog();
		base.StartCoroutine(this.delayOpenDiamond(0.25f));
	}

	private IEnumerator delayOpenDiamond(float time)
	{
		yield return new WaitForSeconds(time);
		this.disable();
		this.home.SetActive(false);
		this.listAnimator[0].Play("back");
		this.goldDiamond.SetActive(true);
		this.GDC.selectDIAMOND();
		yield break;
	}

	public void openCampain()
	{
		this.runAnimation_RUN();
		base.StartCoroutine(this.delayCampain(0.25f));
	}

	/// <summary>
	/// Also serves openCamPainFast with a zero wait; unlike the other screens, it writes no
	/// NAVIGATE_MENU.
	/// </summary>
	private IEnumerator delayCampain(float times)
	{
		yield return new WaitForSeconds(times);
		this.animatorAudio.Play("close");
		this.home.SetActive(false);
		this.selectMap.SetActive(true);
		yield break;
	}

	/// <summary>
	/// Even with a zero wait, the panel switch runs after StartCoroutine returns, once the
	/// coroutine resumes, so NAVIGATE_HOME is already back to HOME by then.
	/// </summary>
	public void openCamPainFast()
	{
		base.StartCoroutine(this.delayCampain(0f));
		PlayerPrefs.SetString("NAVIGATE_HOME", "HOME");
	}

	/// <summary>
	/// Only hides home after the wait; no other panel is shown here.
	/// </summary>
	public void openPlayOnline()
	{
		this.listAnimator[1].Play("run");
		base.StartCoroutine(this.delayPlayOnline(0.25f));
	}

	private IEnumerator delayPlayOnline(float times)
	{
		yield return new WaitForSeconds(times);
		this.home.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Uses listAnimatorMode[0] instead of the listAnimator bulk helper.
	/// </summary>
	public void openVQMM()
	{
		PlayerPrefs.SetString("NAVIGATEUI", "VQMM");
		this.listAnimatorMode[0].Play("run");
		base.StartCoroutine(this.delayVQMM(0.25f));
	}

	private IEnumerator delayVQMM(float times)
	{
		yield return new WaitForSeconds(times);
		this.animatorAudio.Play("close");
		this.home.SetActive(false);
		this.vqmm.SetActive(true);
		PlayerPrefs.SetString("NAVIGATE_MENU", "VQMM");
		yield break;
	}

	private void writeBoomKeys()
	{
		this.write("BOOM_BLUE_1EYES");
		this.write("BOOM_FOX");
		this.write("BOOM_GREEN_1EYES");
		this.write("BOOM_HALOWEEN");
		this.write("BOOM_SNOW");
		this.write("BOOM_SUPERMAN_PINK");
	}

	/// <summary>
	/// Writes 0 only when the key is missing, so an existing count is never overwritten.
	/// </summary>
	private void write(string _name)
	{
		if (!PlayerPrefs.HasKey(_name))
		{
			PlayerPrefs.SetInt(_name, 0);
		}
	}

	/// <summary>
	/// Reopens the screen saved in NAVIGATE_MENU through its normal open path. READYPLAY switches
	/// at once with no animation or wait, HOME returns home and hides the currency panel, and any
	/// value without a case does nothing.
	/// </summary>
	public void backGoldDiamond()
	{
		switch (PlayerPrefs.GetString("NAVIGATE_MENU"))
		{
		case "PROFILE":
			this.openProfile();
			break;
		case "READYPLAY":
			this.home.SetActive(false);
			this.readyPlay.SetActive(true);
			break;
		case "SHOP":
			this.openShop();
			break;
		case "MISSION":
			this.openMission();
			break;
		case "VQMM":
			this.openVQMM();
			break;
		case "HERO":
			this.openHero();
			break;
		case "HOME":
			this.backToHome(this.goldDiamond);
			break;
		case "FREECOIN":
			this.openFreeCoins();
			break;
		case "GIFT":
			this.openGift();
			break;
		case "PET":
			this.openPet();
			break;
		}
	}

	public void disableMask()
	{
		this.mask.SetActive(false);
	}

	public void enableMask()
	{
		this.mask.SetActive(true);
	}

	/// <summary>
	/// NAVIGATEUI names the last screen opened, and that screen's dialog container has every direct
	/// child hidden, so no popup stays open over the next panel.
	/// </summary>
	private void disableDialog()
	{
		switch (PlayerPrefs.GetString("NAVIGATEUI"))
		{
		case "HOME":
			this.disableChildren(this.dialogHome);
			break;
		case "SHOP":
			this.disableChildren(this.dialogShop);
			break;
		case "HERO":
			this.disableChildren(this.dialogSelectHero);
			break;
		case "PET":
			this.disableChildren(this.dialogSelectPet);
			break;
		case "GOLDDIAMOND":
			this.disableChildren(this.dialogGoldDiamond);
			break;
		case "VQMM":
			this.disableChildren(this.dialogVQMM);
			break;
		case "GIFT":
			this.disableChildren(this.dialogDailyGift);
			break;
		case "MISSION":
			this.disableChildren(this.dialogMission);
			break;
		case "FREECOIN":
			this.disableChildren(this.dialogFreeCoint);
			break;
		case "UPGRADE":
			this.disableChildren(this.dialogUpgradeHero);
			break;
		}
	}

	/// <summary>
	/// Enumerating a Transform yields direct children only; deeper objects keep their own active
	/// flag but are hidden along with their parent.
	/// </summary>
	private void disableChildren(Transform trans)
	{
		foreach (Transform child in trans)
		{
			child.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Records only which screen started the share; no panel is switched.
	/// </summary>
	public void shareFreeCoin()
	{
		PlayerPrefs.SetString("NAVIGATESHARE", "FREE");
	}

	public void shareMission()
	{
		PlayerPrefs.SetString("NAVIGATESHARE", "MISSION");
	}

	/// <summary>
	/// Adds to a running total that nothing here resets; the add methods below work the same way on
	/// their own keys.
	/// </summary>
	public void addGoldMission(int num)
	{
		PlayerPrefs.SetInt("COLLECT_GOLD", PlayerPrefs.GetInt("COLLECT_GOLD") + num);
	}

	public void addDiamondMission(int num)
	{
		PlayerPrefs.SetInt("COLLECT_DIAMOND", PlayerPrefs.GetInt("COLLECT_DIAMOND") + num);
	}

	public void addWatchVideo(int num)
	{
		PlayerPrefs.SetInt("WATCH_VIDEO", PlayerPrefs.GetInt("WATCH_VIDEO") + num);
	}

	public void addCollectCardHero(int num)
	{
		PlayerPrefs.SetInt("CARD_HERO", PlayerPrefs.GetInt("CARD_HERO") + num);
	}

	/// <summary>
	/// Besides counting, adds the named hero to the bag through a fresh BagHero whose init runs
	/// first.
	/// </summary>
	public void addHero(int num, string name)
	{
		PlayerPrefs.SetInt("COLLECT_HERO", PlayerPrefs.GetInt("COLLECT_HERO") + num);
		BagHero bagHero = new BagHero();
		bagHero.init();
		bagHero.addNewHero(name);
	}

	public void addItemSupport(int num)
	{
		PlayerPrefs.SetInt("COLLECT_ITEM_SUPPORT", PlayerPrefs.GetInt("COLLECT_ITEM_SUPPORT") + num);
	}

	public void addTypeBoom(int num)
	{
		PlayerPrefs.SetInt("COLLECT_TYPE_BOOM", PlayerPrefs.GetInt("COLLECT_TYPE_BOOM") + num);
	}

	public void addEFFECTBoom(int num)
	{
		PlayerPrefs.SetInt("COLLECT_EFFECT_BOOM", PlayerPrefs.GetInt("COLLECT_EFFECT_BOOM") + num);
	}

	/// <summary>
	/// Records the pet both on its own, under its bare name (TURTLE, as PETDEFINE keys it; the
	/// PET_ code keys its Item), and in the pet bag; the bag method is named addNewHero but takes
	/// the pet's name.
	/// </summary>
	public void addCollectPET(int num, string name)
	{
		PlayerPrefs.SetInt("COLLECT_PET", PlayerPrefs.GetInt("COLLECT_PET") + num);
		Pet pet = new Pet();
		pet.name = name.Replace("PET_", "");
		pet.init();
		pet.addPet();
		BagPet bagPet = new BagPet();
		bagPet.init();
		bagPet.addNewHero(pet.name);
	}

	public void addCollectPower(int num)
	{
		PlayerPrefs.SetInt("COLLECT_POWERUP", PlayerPrefs.GetInt("COLLECT_POWERUP") + num);
	}

	/// <summary>
	/// openFreeCoins sets this key to HOME. "MAP" goes to map selection instead, and any other
	/// value does nothing.
	/// </summary>
	public void backFreeCoin()
	{
		string navigateFrom = PlayerPrefs.GetString("NAVIGATE_FREECOIN");
		if (navigateFrom.Equals("HOME"))
		{
			this.backToHome(this.freeCoins);
		}
		if (navigateFrom.Equals("MAP"))
		{
			this.openCampain();
		}
	}

	/// <summary>
	/// A missing GOLD key reads as 0, as does a missing DIAMOND key below.
	/// </summary>
	public int getCurrentGold()
	{
		return PlayerPrefs.GetInt("GOLD");
	}

	public int getCurentDiamond()
	{
		return PlayerPrefs.GetInt("DIAMOND");
	}

	/// <summary>
	/// Logs a Shop/Buy analytics event, with _values as the label and _quantity as the value.
	/// </summary>
	public void writeGA(string _values, int _quantity)
	{
		GoogleAnalyticsV4.getInstance().LogEvent("Shop", "Buy", _values, _quantity);
	}

	private void initAll()
	{
	}
}
