using System;
using LitJson;
using UnityEngine;

/// <summary>
/// Pet ownership stored as JSON under the pet's name.
/// </summary>
public class Pet
{
	public Pet()
	{
		
	}
	public Pet(string _name, int _speed,bool _isOwner)
	{
		name = _name;
		speed = _speed;
		isOwner = _isOwner;
	}

	public string name { get; set; }
	public int speed { get; set; }
	public bool isOwner { get; set; }

	public void addPet()
	{
		isOwner = true;
		saveData();
	}

	public void init()
	{
		// The record and the define table are both keyed by the name with spaces trimmed.
		if (!PlayerPrefs.HasKey(name.Trim(' ')))
		{
			Pet pet = JsonMapper.ToObject<Pet>(PETDEFINE.INFO_PET[name.Trim(' ')]);

			this.name = pet.name;
			this.speed = pet.speed;
			isOwner = pet.isOwner;
			saveData();
		}
		getData();
	}

	private void getData()
	{
		var stored = JsonMapper.ToObject<Pet>(PlayerPrefs.GetString(name.Trim(' ')));
		name = stored.name;
		speed = stored.speed;
		isOwner = stored.isOwner;
	}

	public void saveData()
	{
		// Saved under the trimmed name, the key init and getData read.
		PlayerPrefs.SetString(name.Trim(' '), JsonMapper.ToJson(this));
	}
}
