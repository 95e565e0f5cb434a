/*
 * Represents one inventory item stored as JSON in PlayerPrefs under its code. On first use, init
 * creates the record, taking the English name and description from the define table for the item's
 * type and starting the amount at 0. It then always reloads from the stored record. addAmount
 * saves the new amount and then updates the bag for that item type. Code must be set before init,
 * loadItem or saveData, since it is the storage key.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class Item
{
	public Item()
	{ }

	public Item(string _type, string _code, string _nameVN, string _nameEN, int _amount, string _desVN, string _desEN, int _level)
	{
		type = _type;
		code = _code;
		nameVN = _nameVN;
		nameEN = _nameEN;
		amount = _amount;
		desVN = _desVN;
		desEN = _desEN;
		level = _level;
	}

	public string type { set; get; }
	public string code { set; get; }
	public string nameVN { set; get; }
	public string nameEN { set; get; }
	public int amount { set; get; }
	public string desVN { set; get; }
	public string desEN { set; get; }
	public int level { set; get; }

	/// <summary>
	/// Only a missing key triggers the defaults, so an existing record is not overwritten here.
	/// loadItem then replaces every field except code with the stored values.
	/// </summary>
	public void init()
	{
		if (!PlayerPrefs.HasKey(code))
		{
			switch (type)
			{
				case "TYPEBOOM":
					getVal(2, TYPEBOOMDEFINE.ITEM_NAME_EN);
					getVal(4, TYPEBOOMDEFINE.ITEM_DES_EN);
					level = 1;
					break;
				case "EFFECTBOOM":
					getVal(2, EFFECTBOOMDEFINE.ITEM_NAME_EN);
					getVal(4, EFFECTBOOMDEFINE.ITEM_DES_EN);
					level = 1;
					break;
				case "HEROCARD":
					getVal(2, HEROCARDDEFINE.ITEM_NAME_EN);
					getVal(4, HEROCARDDEFINE.ITEM_DES_EN);
					level = 1;
					break;
				case "BOX":
					getVal(2, BOXDEFINE.ITEM_NAME_EN);
					getVal(4, BOXDEFINE.ITEM_DES_EN);
					level = 1;
					break;
				case "ITEMSPECIAL":
					getVal(2, ITEMDEFINE.ITEM_NAME_EN);
					getVal(4, ITEMDEFINE.ITEM_DES_EN);
					// Special items take their starting level from LEVEL_BUY_ITEM; a code missing
					// from it keeps the level it already has.
					foreach (var item in ITEMDEFINE.LEVEL_BUY_ITEM)
					{
						if (item.Key == code)
						{
							level = item.Value;
							break;
						}
					}
					break;
				case "PET":
					getVal(2, PETDEFINE.ITEM_NAME_EN);
					getVal(4, PETDEFINE.ITEM_DES_EN);
					level = 1;
					break;
			}
			// A type outside these cases still gets a record, with amount 0 and its current
			// fields.
			amount = 0;

			saveData();
		}
		loadItem();
	}

	/// <summary>
	/// Walks the whole dictionary comparing keys, so a missing code leaves the field unchanged. Ids
	/// 1 to 4 pick name VN, name EN, des VN and des EN; any other id does nothing.
	/// </summary>
	public void getVal(int _id, Dictionary<string, string> dictionary)
	{
		foreach (var item in dictionary)
		{
			if (item.Key == code)
			{
				string val = item.Value;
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

	/// <summary>
	/// Requires a record under code, which init creates if it is missing.
	/// </summary>
	public void loadItem()
	{
		var stored = JsonMapper.ToObject<Item>(PlayerPrefs.GetString(code));
		type = stored.type;
		nameEN = stored.nameEN;
		nameVN = stored.nameVN;
		amount = stored.amount;
		desEN = stored.desEN;
		desVN = stored.desVN;
		level = stored.level;
	}

	public string getName()
	{
		return nameEN;
	}

	public string getDes()
	{
		return desEN;
	}

	/// <summary>
	/// Sets the total outright and saves it, without touching any bag.
	/// </summary>
	public void setAmound(int _amount)
	{
		amount = _amount;
		saveData();
	}

	/// <summary>
	/// _amount may be negative. For hero cards, boxes and special items, the code goes to
	/// addNewHero while the total is above 0 and to removeCardHero at 0 or below: 1 plus -1 gives
	/// 0, so it is removed. Type, effect and pet items always go to addNewHero.
	/// </summary>
	public void addAmount(int _amount)
	{
		amount += _amount;
		saveData();
		switch (type)
		{
			case "TYPEBOOM":
				BagType bagType = new BagType();
				bagType.init();
				bagType.addNewHero(code);
				break;
			case "EFFECTBOOM":
				BagEffect bagEffect = new BagEffect();
				bagEffect.init();
				bagEffect.addNewHero(code);
				break;
			case "HEROCARD":
				BagHeroCard bagHero = new BagHeroCard();
				bagHero.init();
				if (amount > 0)
				{
					bagHero.addNewHero(code);
				}
				else
				{
					bagHero.removeCardHero(code);
				}
				break;
			case "BOX":
				BagBox bag = new BagBox();
				bag.init();
				if (amount > 0)
				{
					bag.addNewHero(code);
				}
				else
				{
					bag.removeCardHero(code);
				}
				break;
			case "ITEMSPECIAL":
				BagItem bagItem = new BagItem();
				bagItem.init();
				if (amount > 0)
				{
					bagItem.addNewHero(code);
				}
				else
				{
					bagItem.removeCardHero(code);
				}
				break;
			case "PET":
				BagPet bagPet = new BagPet();
				bagPet.init();
				bagPet.addNewHero(code);
				break;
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
