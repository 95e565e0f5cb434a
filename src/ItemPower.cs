/*
 * Stores one power item as JSON in PlayerPrefs under its code, like Item but with an active flag
 * and text that follows the language setting. When the key is missing, init writes a default
 * record with amount 0, type "Normal" and level 1, then reloads all fields from storage. init does
 * not fill names or descriptions, so they stay as stored, or as set through getVal before the
 * first save.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using LitJson;
public class ItemPower
{
	public ItemPower()
	{ }
	public ItemPower(string _type, string _code, string _nameVN, string _nameEN, int _amount, string _desVN, string _desEN, bool _isAc, int _level)
	{
		type = _type;
		code = _code;
		nameVN = _nameVN;
		nameEN = _nameEN;
		amount = _amount;
		desVN = _desVN;
		desEN = _desEN;
		isActive = _isAc;
		level = _level;
	}
	public string type { set; get; }
	public string code { set; get; }
	public string nameVN { set; get; }
	public string nameEN { set; get; }
	public int amount { set; get; }
	public string desVN { set; get; }
	public string desEN { set; get; }
	public bool isActive { set; get; }
	public int level { set; get; }

	public void init()
	{
		if (!PlayerPrefs.HasKey(code))
		{
			amount = 0;
			type = "Normal";
			level = 1;
			saveData();
		}
		loadItem();
	}

	/// <summary>
	/// Uses the same lookup as Item.getVal: ids 1 to 4 set name VN, name EN, des VN and des EN, and
	/// a missing code changes nothing.
	/// </summary>
	public void getVal(int _id, Dictionary<string, string> dictionary)
	{
		foreach (var item in dictionary)
		{
			if (item.Key == code)
			{
				var val = item.Value;
				switch (_id)
				{
					case 1:
						nameVN = val;
						break;
					case 2:
						nameEN = val;
						break;
					case 3:
						desVN = val;
						break;
					case 4:
						desEN = val;
						break;
				}
				break;
			}
		}
	}

	public bool getActiveSeft()
	{
		return isActive;
	}

	public void loadItem()
	{
		var stored = JsonMapper.ToObject<ItemPower>(PlayerPrefs.GetString(code));
		type = stored.type;
		nameEN = stored.nameEN;
		nameVN = stored.nameVN;
		amount = stored.amount;
		desEN = stored.desEN;
		desVN = stored.desVN;
		isActive = stored.isActive;
		level = stored.level;
	}

	public string getType()
	{
		return type;
	}

	/// <summary>
	/// Returns the Vietnamese name only when LANGUAGE is exactly "VIE"; an unset key reads as empty
	/// and gives the English name.
	/// </summary>
	public string getName()
	{
		if (PlayerPrefs.GetString("LANGUAGE").Equals("VIE"))
		{
			return nameVN;
		}
		else
		{
			return nameEN;
		}
	}

	/// <summary>
	/// Uses the same language rule as getName for the description.
	/// </summary>
	public string getDes()
	{
		if (PlayerPrefs.GetString("LANGUAGE").Equals("VIE"))
		{
			return desVN;
		}
		else
		{
			return desEN;
		}
	}

	public int getAmount()
	{
		return amount;
	}

	public void saveData()
	{
		PlayerPrefs.SetString(code, JsonMapper.ToJson(this));
	}
}
