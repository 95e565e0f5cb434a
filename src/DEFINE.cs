/*
 * Holds the game's shared constants: string keys, most of whose values repeat their own field
 * names, tiered integer rewards, and two lookup tables that map a number to a threshold. No logic
 * runs here; other code reads these members by name, so changing a string value changes what every
 * caller passes on, while renaming only the field breaks callers at build time. LEVELOFMAP maps
 * keys 1 to 5 to thirty times the key (1 → 30, 5 → 150), and EXP_LEVEL gives an experience amount
 * for each level from 1 to 100.
 */
using System.Collections.Generic;

/// <summary>
/// Every member is const or static, so the class is used without an instance; the static fields are
/// not readonly, so any code can reassign or edit them while the game runs.
/// </summary>
public class DEFINE {
	public  const string ISBACKUP 						= "ISBACKUP";
	// guide
	public  const string GUIDEITEM 						= "GUIDEITEM";
	public  const string PASS_FIRST 					= "PASS_FIRST";

	public const string SKILL_DEFAULT                   = "SKILL_DEFAULT";
	public const string NAVIGATE_FREECOIN               = "NAVIGATE_FREECOIN";
	public  const string CLICK_TUTO 					= "CLICK_TUTO";
	public  const string NAVIGATE_CONTROLMAP 			= "NAVIGATE_CONTROLMAP";
	public const string LEVELSAVE 						= "LEVELSAVE";
	public const string FREECOIN_WATCH                  = "FREECOIN_WATCH";
	public const string FREECOIN_SHARE                  = "FREECOIN_SHARE";
	public const string NAVIGATERESULT                  = "NAVIGATERESULT";
	public const string NAVIGATESHARE                   = "NAVIGATESHARE";
	public const string NAVIGATEUI                      = "NAVIGATEUI";
	public const string FIRST_PASSMAP_SNOW              = "FIRST_PASSMAP_SNOW"; 
	public const string FIRST_PASSMAP_UFO               = "FIRST_PASSMAP_UFO"; 
	public const string FIRST_PASSMAP_ZOMBIE            = "FIRST_PASSMAP_ZOMBIE";

	/// <summary>
	/// The NUM_GUIDE_ keys, like most string keys in this class, use their own field name as the
	/// value, so a search for either the field or the text finds the same uses.
	/// </summary>
	public const string NUM_GUIDE_HERO = "NUM_GUIDE_HERO";
	public const string NUM_GUIDE_TYPE = "NUM_GUIDE_TYPE";
	public const string NUM_GUIDE_EFFECT = "NUM_GUIDE_EFFECT";
	public const string NUM_GUIDE_PET = "NUM_GUIDE_PET";
	public const string NUM_GUIDE_UPGRADE = "NUM_GUIDE_UPGRADE";
	public const string NUM_GUIDE_ITEM = "NUM_GUIDE_ITEM";
	public const string NUM_GUIDE_POWER = "NUM_GUIDE_POWER";

	public const string DONE_FIRST = "DONE_FIRST";
	public const string DONE_READY = "DONE_READY";
	public const string DONE_TYPEBOOM = "DONE_TYPEBOOM";
	public const string DONE_EFFECTBOOM = "DONE_EFFECTBOOM";
	public const string DONE_PET = "DONE_PET";
	public const string DONE_UPGRADEHERO = "DONE_UPGRADEHERO";
	public const string DONE_ITEMPOWER = "DONE_ITEMPOWER";
	public const string DONE_POWER = "DONE_POWER";

	public const string NUM_RATE = "NUM_RATE";
	public const string NUM_WAIT = "NUM_WAIT";
	public const string PRESS_WAIT = "PRESS_WAIT";
	public const string DONE_RATE = "DONE_RATE";
	public const string DONE_LIKE = "DONE_LIKE";


	/// <summary>
	/// Each of these two guides gets a DONE_ key and a separate STEP_ key, so a finished flag and a
	/// step value are kept under different names.
	/// </summary>
	public const string DONE_GUIDE_VQMM = "DONE_GUIDE_VQMM";
	public const string STEP_GUIDE_VQMM = "STEP_GUIDE_VQMM"; 

	public const string DONE_GUIDE_DAILYGIFT = "DONE_GUIDE_DAILYGIFT";
	public const string STEP_GUIDE_DAILYGIFT = "STEP_GUIDE_DAILYGIFT"; 

	public  const string NUM_SAVEME = "NUM_SAVEME";
	public  const string SHAREFB = "SHAREFB";
	public  const string NAVIGATE_HOME = "NAVIGATE_HOME";
	public  const string PASS_SNOW = "PASS_SNOW"; 
	public  const string PASS_ZOMBIE = "PASS_ZOMBIE"; 
	public  const string PASS_UFO = "PASS_UFO";
	public  const string COMPLETE_TASK = "COMPLETE_TASK";

	public const string TOTALHERO = "TOTALHERO";
	public const string DONESTEP = "DONESTEP";
	public  const string STEP_GUIDE 					= "STEP_GUIDE";
	public  const string CARDHAVEREADY 					= "CARDHAVEREADY";
	public  const string SAVENAVIGATESHOP 				= "SAVENAVIGATESHOP";
	public  const string BACKSHOP 						= "BACKSHOP";
	public  const string SKILLDEFAULT 					= "";
	public const string SELECTED_HERO = "SELECTED_HERO";
	public const string SELECT_TYPEBOOM = "";
	public const string SELECT_EFFECT = "";
	public const string ISFIRST = "ISFIRST";
	public const string NAVIGATE_UPGRADE = "NAVIGATE_UPGRADE";
	public const string NAVIGATE_MENU = "NAVIGATE_MENU";
	public const string NAVIGATE_SELECTHERO = "NAVIGATE_SELECTHERO";
	public const string IS_RANDOM_GIFT = "IS_RANDOM_GIFT";
	public const string ISLOGGINFB = "ISLOGGINFB";
	public const string NAVIGATE_ADS = "NAVIGATE_ADS";
	public const string WATCHVIDEO = "WATCHVIDEO";
	public const string DAYGIFT = "DAYGIFT";
	public const string CHECKIN_DAYGIFT = "CHECKIN_DAYGIFT";
	public const string INVITE_DAY = "INVITE_DAY";
	public const string NAME_HERO = "NAME_HERO";
	public const string FIRST_PLAYING =  "FIRST_PLAYING";
	public const string SLOTITEM = "SLOTITEM";
	public const string SLOTPOWER = "SLOTPOWER";
	public const string AUDIO_MUSIC = "AUDIO_MUSIC";
	public const string AUDIO_SOUND = "AUDIO_SOUND";
	public const string USE_JOYSTICK = "USE_JOYSTICK";
	public const string GAMEARCHIE = "GAMEARCHIE";
	public const string GAMEARCHIE_DAILY = "GAMEARCHIE_DAILY";
	public const string TOTAL_ROTATE = "TOTAL_ROTATE";
	public const string TOTAL_SPIN = "TOTAL_SPIN";
	public const string MAP = "MAP";
	public const string LEVEL = "LEVEL";
	/// <summary>
	/// There are five of these keys, as there are five keys (1 to 5) in LEVELOFMAP below.
	/// </summary>
	public const string NUMLEVELOFMAP_1 = "NUMLEVELOFMAP_1";
	public const string NUMLEVELOFMAP_2 = "NUMLEVELOFMAP_2";
	public const string NUMLEVELOFMAP_3 = "NUMLEVELOFMAP_3";
	public const string NUMLEVELOFMAP_4 = "NUMLEVELOFMAP_4";
	public const string NUMLEVELOFMAP_5 = "NUMLEVELOFMAP_5";
	/// <summary>
	/// LANG's value is "LANGUAGE", not its field name, so when tracing uses search for both the
	/// field and the text.
	/// </summary>
	public const string LANG = "LANGUAGE";
	/// <summary>
	/// GOLD, EXP and DIAMOND here are string keys; the integer amounts for the same currencies are
	/// the tier constants further down.
	/// </summary>
	public const string GOLD                            = "GOLD";
	public const string EXP                             = "EXP";
	public const string DIAMOND                         = "DIAMOND";
	public const string ROW                             = "ROW";
	public const string COLT                            = "COLT";
	public const string INFOPLAYER                      = "INFOPLAYER";
	public const string PLAYER_HAIR                     = "PLAYER_HAIR";
	public const string PLAYER_CUSTOME                  = "PLAYER_CUSTOME";
	public const string PLAYER_FACE                     = "PLAYER_FACE";
	
	public const string PLAYER_BOOM                     = "PLAYER_BOOM";
	public const string PLAYER_HELMET                   = "PLAYER_HELMET";
	public const string ITEM_SHOE						= "ITEM_SHOE";
	public const string ITEM_BOOM						= "ITEM_BOOM";
	public const string ITEM_FIRE						= "ITEM_FIRE";
	public const string ITEM_LIFE						= "ITEM_LIFE";
	public const string ITEM_PET						= "ITEM_PET";
	public const string ITEM_SMALL_GOLD					= "ITEM_SMALL_GOLD";
	public const string ITEM_MEDIUM_GOLD				= "ITEM_MEDIUM_GOLD";
	public const string ITEM_BIG_GOLD					= "ITEM_BIG_GOLD";
	public const string ITEM_ARMOR						= "ITEM_ARMOR";
	public const string ITEM_POISON						= "ITEM_POISON";
	public const string ITEM_SNOW						= "ITEM_SNOW";
	public const string ITEM_SPECIAL_NINJA				= "ITEM_SPECIAL_NINJA";
	public const string ITEM_SPECIAL_UFO				= "ITEM_SPECIAL_UFO";
	public const string ITEM_SPECIAL_PIRATE				= "ITEM_SPECIAL_PIRATE";
	public const string ITEM_SPECIAL_ZOMBIE				= "ITEM_SPECIAL_ZOMBIE";
	public const string SAVE_TYPEBOOM                   = "SAVE_TYPEBOOM";
	public const string SAVE_EFFECTBOOM                 = "SAVE_EFFECTBOOM";
	public const string SAVE_PET                        = "SAVE_PET";


	/// <summary>
	/// Reward tiers: gold and experience share the values 100, 130 and 150 across the three bands
	/// named in the fields, while diamonds stay at 3 in every band.
	/// </summary>
	public const int GOLD_1_10               = 100;
	public const int GOLD_11_20              = 130;
	public const int GOLD_21_30              = 150;

	public const int EXP_1_10               = 100;
	public const int EXP_11_20              = 130;
	public const int EXP_21_30              = 150;

	public const int DIAMOND_1_10           = 3;
	public const int DIAMOND_11_20          = 3;
	public const int DIAMOND_21_30          = 3;

	/// <summary>
	/// Unlike the tier constants, this is a mutable static field, so its value can change while the
	/// game runs; it starts at 150, the same as EXP_LEVEL[1].
	/// </summary>
	public static int EXP_LEVEL_PLAYER       = 150;

	/// <summary>
	/// GET_SPIN stands apart from the other string keys but keeps the same rule, its value being
	/// its field name.
	/// </summary>
	public const string GET_SPIN             = "GET_SPIN";

	//map
	public static Dictionary<int , int> LEVELOFMAP = new Dictionary<int, int>() {
		{ 1, 30 },
		{ 2, 60 },
		{ 3, 90 },
		{ 4, 120 },
		{ 5, 150 }
	};


	/// <summary>
	/// Keys run from 1 to 100 and the value rises with every key. The gap between neighbours widens
	/// in bands: 150 per level up to 10 (level 10 → 1500), 200 up to 20 (3500), 250 up to 30
	/// (6000), 300 up to 40 (9000), 400 up to 50 (13000) and 500 up to 60 (18000). Later steps vary
	/// between 400 and 6000, the last being 49000 → 55000. Reading a key outside 1 to 100 through
	/// the indexer throws KeyNotFoundException, so clamp the level or use TryGetValue.
	/// </summary>
	public static Dictionary<int , int> EXP_LEVEL = new Dictionary<int, int>() {
		{ 1, 150 },
		{ 2, 300 },
		{ 3, 450 },
		{ 4, 600 },
		{ 5, 750 },
		{ 6, 900 },
		{ 7, 1050 },
		{ 8, 1200 },
		{ 9, 1350 },
		{ 10, 1500 },
		{ 11, 1700 },
		{ 12, 1900 },
		{ 13, 2100 },
		{ 14, 2300 },
		{ 15, 2500 },
		{ 16, 2700 },
		{ 17, 2900 },
		{ 18, 3100 },
		{ 19, 3300 },
		{ 20, 3500 },
		{ 21, 3750 },
		{ 22, 4000 },
		{ 23, 4250 },
		{ 24, 4500 },
		{ 25, 4750 },
		{ 26, 5000 },
		{ 27, 5250 },
		{ 28, 5500 },
		{ 29, 5750 },
		{ 30, 6000 },
		{ 31, 6300 },
		{ 32, 6600 },
		{ 33, 6900 },
		{ 34, 7200 },
		{ 35, 7500 },
		{ 36, 7800 },
		{ 37, 8100 },
		{ 38, 8400 },
		{ 39, 8700 },
		{ 40, 9000 },
		{ 41, 9400 },
		{ 42, 9800 },
		{ 43, 10200 },
		{ 44, 10600 },
		{ 45, 11000 },
		{ 46, 11400 },
		{ 47, 11800 },
		{ 48, 12200 },
		{ 49, 12600 },
		{ 50, 13000 },
		{ 51, 13500 },
		{ 52, 14000 },
		{ 53, 14500 },
		{ 54, 15000 },
		{ 55, 15500 },
		{ 56, 16000 },
		{ 57, 16500 },
		{ 58, 17000 },
		{ 59, 17500 },
		{ 60, 18000 },
		{ 61, 18600 },
		{ 62, 19200 },
		{ 63, 19800 },
		{ 64, 20400 },
		{ 65, 21000 },
		{ 66, 21600 },
		{ 67, 22200 },
		{ 68, 22800 },
		{ 69, 23200 },
		{ 70, 23600 },
		{ 71, 24200 },
		{ 72, 24800 },
		{ 73, 25400 },
		{ 74, 26000 },
		{ 75, 26600 },
		{ 76, 27200 },
		{ 77, 27800 },
		{ 78, 28400 },
		{ 79, 29000 },
		{ 80, 29600 },
		{ 81, 30200 },
		{ 82, 30800 },
		{ 83, 31400 },
		{ 84, 32000 },
		{ 85, 32600 },
		{ 86, 33200 },
		{ 87, 33800 },
		{ 88, 34400 },
		{ 89, 35000 },
		{ 90, 36000 },
		{ 91, 37000 },
		{ 92, 38500 },
		{ 93, 40000 },
		{ 94, 41500 },
		{ 95, 43000 },
		{ 96, 44500 },
		{ 97, 46000 },
		{ 98, 47500 },
		{ 99, 49000 },
		{ 100, 55000 },
	};
}
