/*
 * Fills the drop slots for the current level from a JSON drop table each time the object is
 * enabled. getJSON reads the level and map from PlayerPrefs, parses that map's table entry into
 * DropData records and copies them onto the DropUI components of dropItems. refresh then shows one
 * drops slot per record and hides the rest. The record list is the state the two steps share, so
 * refresh must run after getJSON.
 */
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using LitJson;
using UnityEngine;

public class DropController : MonoBehaviour
{
	public DropUI[] drops;
	public Sprite[] imgType;
	public GameObject[] dropItems;

	int indexMap;

	List<DropData> dropItemObjects = new List<DropData>();

	void OnEnable()
	{
		getJSON();
		refresh();
	}

	public void getJSON()
	{
		// Folds the level into the range 1 to 30: level 31 gives 1, and level 60 gives 0, which
		// becomes 30.
		int level = PlayerPrefs.GetInt("LEVEL") % 30;
		if (level == 0)
			indexMap = 30;
		else
			indexMap = level;

		int map = PlayerPrefs.GetInt("MAP");
		JsonData data = null;

		// Maps 3 and 4 read the same table, and any other map value leaves data null.
		switch (map)
		{
			case 1:
				data = JsonMapper.ToObject(SNOW_DROPDEFINE.D[indexMap]);
				break;
			case 2:
				data = JsonMapper.ToObject(PIRATE_DROPDEFINE.D[indexMap]);
				break;
			case 3:
				data = JsonMapper.ToObject(ZOMBIE_DROPDEFINE.D[indexMap]);
				break;
			case 4:
				data = JsonMapper.ToObject(ZOMBIE_DROPDEFINE.D[indexMap]);
				break;
			case 5:
				data = JsonMapper.ToObject(UFO_DROPDEFINE.D[indexMap]);
				break;
		}

		// Requires dropItems to have at least as many entries as the "L" list parsed here.
		dropItemObjects = JsonMapper.ToObject<List<DropData>>(data["L"].ToJson());
		for (int i = 0; i < dropItemObjects.Count; i++)
		{
			DropUI dropUI = dropItems[i].GetComponent<DropUI>();

			dropUI.amount = dropItemObjects[i].amount;
			dropUI.nameIcons = dropItemObjects[i].code;
			dropUI.nameTypeBgs = dropItemObjects[i].type;
		}


	}

	public void refresh()
	{
		for (int i = 0; i < drops.Length; i++)
		{
			// A slot is shown only if a record exists at its index: 3 records and 5 slots leave
			// slots 3 and 4 hidden.
			if (i < dropItemObjects.Count)
			{
				drops[i].gameObject.SetActive(true);
				drops[i].typeBg.sprite = getType(drops[i].nameTypeBgs);
				drops[i].getImg();
			}
			else
			{
				drops[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Maps a rarity name to one of the first three imgType sprites; any other name gives null.
	/// </summary>
	private Sprite getType(string type)
	{
		switch (type)
		{
			case "COMMON":
				return imgType[0];
			case "RATE":
				return imgType[1];
			case "MYTHICAL":
				return imgType[2];
		}
		return null;

	}

	public class DropData
	{
		public string code;
		public string type;
		public int amount;
	}
}
