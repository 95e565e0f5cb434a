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
			Pet pet = null;
			string json = PETDEFINE.INFO_PET[name.Trim(' ')];
			pet = JsonMapper.ToObject<Pet>(json);

			this.name = pet.name;
			this.speed = pet.speed;
			isOwner = pet.isOwner;
			saveData();
		}
		getData();
	}

	private void getData()
	{
		string json = PlayerPrefs.GetString(name.Trim(' '));
		var JsonData = JsonMapper.ToObject<Pet>(json);
		name = JsonData.name;
		speed = JsonData.speed;
		isOwner = JsonData.isOwner;
	}

	public void saveData()
	{
		string json = JsonMapper.ToJson(this);
		// Saved under the trimmed name, the key init and getData read.
		PlayerPrefs.SetString(name.Trim(' '), json);
	}
}
