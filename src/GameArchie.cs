/*
 * Holds one achievement or daily task: its names, target count, rewards and a progress count read
 * from PlayerPrefs. The full constructor fills the fields and then calls getDone, which loads
 * progress from the PlayerPrefs int stored under the code itself. getPercent and getMaxPercent
 * compare that progress with amountMustDone, and saveData writes the whole object as JSON under a
 * separate key. The public get-set properties are what JsonMapper writes in saveData.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class GameArchie
{

	static Dictionary<string, int> hu;

	public GameArchie()
	{ }
	/// <summary>
	/// Leaves done at 0 until getDone is called.
	/// </summary>
	public GameArchie(string code)
	{
		this.code = code;
	}
	public GameArchie(string _type, string _nameVIE, string _nameENG, string _code, int _amountMustDone, string _rewardGoldDiamond, int _rewardExp)
	{
		type = _type;
		nameVIE = _nameVIE;
		nameENG = _nameENG;
		code = _code;
		amountMustDone = _amountMustDone;
		rewardGoldDiamond = _rewardGoldDiamond;
		rewardExp = _rewardExp;
		// Progress is loaded here, so a task built with this constructor shows the stored count at
		// once.
		getDone();
	}
	public string type { set; get; }
	public string nameVIE { set; get; }
	public string nameENG { set; get; }
	public string code { set; get; }
	public int amountMustDone { set; get; }
	public int done { set; get; }
	public string rewardGoldDiamond { set; get; }
	public int rewardExp { set; get; }

	public string getCode()
	{
		return code;
	}

	public string getType()
	{
		return type;
	}

	/// <summary>
	/// Each case reads the int key equal to the code. A code outside the list leaves done
	/// unchanged, and a key that was never set reads as 0.
	/// </summary>
	public void getDone()
	{
		switch (code)
		{
			case "DAY_BUY_ITEM_IN_SHOP":
				done = PlayerPrefs.GetInt("DAY_BUY_ITEM_IN_SHOP");
				break;
			case "DAY_USE_5_ITEM_SUPPORT":
				done = PlayerPrefs.GetInt("DAY_USE_5_ITEM_SUPPORT");
				break;
			case "DAY_PLAY_10_MATCH":
				done = PlayerPrefs.GetInt("DAY_PLAY_10_MATCH");
				break;
			case "DAY_COLLECT_100_GOLD":
				done = PlayerPrefs.GetInt("DAY_COLLECT_100_GOLD");
				break;
			case "COMPLETE_MATCH":
				done = PlayerPrefs.GetInt("COMPLETE_MATCH");
				break;
			case "COMPLETE_MATCH_3_STAR":
				done = PlayerPrefs.GetInt("COMPLETE_MATCH_3_STAR");
				break;
			case "COLLECT_EFFECT_BOOM":
				done = PlayerPrefs.GetInt("COLLECT_EFFECT_BOOM");
				break;
			case "USE_SKILL":
				done = PlayerPrefs.GetInt("USE_SKILL");
				break;
			case "KILL_ENEMY":
				done = PlayerPrefs.GetInt("KILL_ENEMY");
				break;
			case "KILL_BOSS":
				done = PlayerPrefs.GetInt("KILL_BOSS");
				break;
			case "KILL_TOWER":
				done = PlayerPrefs.GetInt("KILL_TOWER");
				break;
			case "SHARE":
				done = PlayerPrefs.GetInt("SHARE");
				break;
			case "COLLECT_PET":
				done = PlayerPrefs.GetInt("COLLECT_PET");
				break;
			case "COLLECT_DIAMOND":
				done = PlayerPrefs.GetInt("COLLECT_DIAMOND");
				break;
			case "COLLECT_GOLD":
				done = PlayerPrefs.GetInt("COLLECT_GOLD");
				break;
			case "COLLECT_ITEM_SUPPORT":
				done = PlayerPrefs.GetInt("COLLECT_ITEM_SUPPORT");
				break;
			case "COLLECT_POWERUP":
				done = PlayerPrefs.GetInt("COLLECT_POWERUP");
				break;
			case "CARD_HERO":
				done = PlayerPrefs.GetInt("CARD_HERO");
				break;
			case "COLLECT_HERO":
				done = PlayerPrefs.GetInt("COLLECT_HERO");
				break;
			case "COLLECT_TYPE_BOOM":
				done = PlayerPrefs.GetInt("COLLECT_TYPE_BOOM");
				break;
			case "PLAY_MATCH":
				done = PlayerPrefs.GetInt("PLAY_MATCH");
				break;
			case "WATCH_VIDEO":
				done = PlayerPrefs.GetInt("WATCH_VIDEO");
				break;
			case "PASS_MATCH":
				done = PlayerPrefs.GetInt("PASS_MATCH");
				break;
		}
	}

	/// <summary>
	/// True once progress reaches the target, and also when it goes past it.
	/// </summary>
	public bool getMaxPercent()
	{
		if (done >= amountMustDone)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Caps the shown count at the target: done 7 of 5 gives "5/5", and done 2 gives "2/5".
	/// </summary>
	public string getPercent()
	{
		if (done < amountMustDone)
		{
			return done + "/" + amountMustDone;
		}
		else
		{
			return amountMustDone + "/" + amountMustDone;
		}
	}

	public void saveData()
	{
		// The whole object is saved under GAMEARCHIE_ and its code, apart from the progress
		// counter that getDone reads under the code itself.
		string StrJson = JsonMapper.ToJson(this);
		PlayerPrefs.SetString("GAMEARCHIE_" + code.ToString(), StrJson);
	}

	/// <summary>
	/// Changes only the in-memory count; nothing is written to PlayerPrefs here.
	/// </summary>
	public void makeDone()
	{
		done = amountMustDone;
	}

	public int getAmount()
	{
		return amountMustDone;
	}

	public string getName()
	{
		return nameENG;
	}

	public string getRewardGoldDiamond()
	{
		return rewardGoldDiamond;
	}

	public int getRewardExp()
	{
		return rewardExp;
	}

}
