/*
 * Stores one hero's stats as JSON in PlayerPrefs under its name with spaces trimmed. When the key
 * is missing, init seeds the record from the HERODEFINE entry for that name, then always reloads
 * every field from storage. Each change method updates a field and saves at once. Level follows
 * total exp through the DEFINE.EXP_LEVEL table, which also supplies the next target that is shown.
 */
using System;
using UnityEngine;
using LitJson;
public class Player
{
	public Player()
	{ }

	public Player(int _exp, string _name, int _level, int _levelUpgrade, int _life, int _damage, int _speed, int _boomLength, int _boomCountStart, double _timeBoomAlive, int _percent, bool _unLock, string _skillSpecial, string _type)
	{
		exp = _exp;
		name = _name;
		level = _level;
		levelUpgrade = _levelUpgrade;
		damage = _damage;
		life = _life;
		speed = _speed;
		boomLength = _boomLength;
		boomCountStart = _boomCountStart;
		timeBoomAlive = _timeBoomAlive;
		percent = _percent;
		unLock = _unLock;
		skillSpecial = _skillSpecial;
		type = _type;
	}
	public int exp { set; get; }
	public string name { set; get; }
	public int level { set; get; }
	public int levelUpgrade { set; get; }
	public int life { set; get; }
	public int damage { set; get; }
	public int speed { set; get; }
	public int boomLength { set; get; }
	public int boomCountStart { set; get; }
	public double timeBoomAlive { set; get; }
	public int percent { set; get; }
	public bool unLock { set; get; }
	public string skillSpecial { set; get; }
	public string type { set; get; }

	/// <summary>
	/// Requires name to be set and, on first use, an HERODEFINE entry for the trimmed name.
	/// </summary>
	public void init()
	{
		if (!PlayerPrefs.HasKey(name.Trim(' ')))
		{
			Player player = JsonMapper.ToObject<Player>(HERODEFINE.INFO_PLAYER[name.Trim(' ')]);

			this.exp = player.exp;
			this.name = player.name;
			this.level = player.level;
			this.levelUpgrade = player.levelUpgrade;
			this.life = player.life;
			this.speed = player.speed;
			this.damage = player.damage;
			this.boomLength = player.boomLength;
			this.boomCountStart = player.boomCountStart;
			this.timeBoomAlive = player.timeBoomAlive;
			this.percent = player.percent;
			this.unLock = player.unLock;
			this.skillSpecial = player.skillSpecial;
			this.type = player.type;
			saveData();
		}
		getData();
	}

	private void getData()
	{
		var stored = JsonMapper.ToObject<Player>(PlayerPrefs.GetString(name.Trim(' ')));
		exp = stored.exp;
		name = stored.name;
		level = stored.level;
		levelUpgrade = stored.levelUpgrade;
		life = stored.life;
		speed = stored.speed;
		damage = stored.damage;
		boomLength = stored.boomLength;
		boomCountStart = stored.boomCountStart;
		timeBoomAlive = stored.timeBoomAlive;
		percent = stored.percent;
		unLock = stored.unLock;
		skillSpecial = stored.skillSpecial;
		type = stored.type;
	}

	public void saveData()
	{
		PlayerPrefs.SetString(name.Trim(' '), JsonMapper.ToJson(this));
	}

	public void addPercent(int _amount)
	{
		percent += _amount;
		saveData();
	}

	/// <summary>
	/// Keeps exp and level; only the unlock state, percent and upgrade level go back to their start
	/// values.
	/// </summary>
	public void resetData()
	{
		unLock = false;
		percent = 0;
		levelUpgrade = 1;
		saveData();
	}

	public string getType()
	{
		return type;
	}

	/// <summary>
	/// Scans EXP_LEVEL in enumeration order and takes the first key whose threshold exceeds the new
	/// total, minus one. With thresholds {1:0, 2:100, 3:300} and exp 150, the scan stops at key 3,
	/// giving level 2. If no threshold exceeds exp, level stays unchanged.
	/// </summary>
	public void addExp(int _val)
	{
		exp += _val;

		foreach (var item in DEFINE.EXP_LEVEL)
		{
			if (item.Value > exp)
			{
				level = item.Key - 1;
				break;
			}
		}
		saveData();
	}

	/// <summary>
	/// Returns the threshold for level + 1 while level is below Count - 1, and "MAX" otherwise.
	/// </summary>
	public string getExpNext()
	{
		if (level < DEFINE.EXP_LEVEL.Count - 1)
		{
			return DEFINE.EXP_LEVEL[level + 1].ToString();
		}
		else
		{
			return "MAX";
		}
	}

	/// <summary>
	/// Divides total exp by the next level's threshold, so the fraction counts from 0 and not from
	/// the current level's threshold: exp 150 against 300 gives 0.5.
	/// </summary>
	public float getValueInSlide()
	{
		return ((float)exp / DEFINE.EXP_LEVEL[level + 1]);
	}

	public string getExpSlider()
	{
		return exp + "/" + DEFINE.EXP_LEVEL[level + 1];
	}

}
