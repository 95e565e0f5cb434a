/*
 * Runs pet selection. OnEnable highlights the pet saved under SAVE_PET, or the first pet if none
 * is saved, and scrolls the list to match. showDialog records the pet name, shows the pet's logo
 * and diamond price, and hides the sorting groups. confirmUnlock then charges diamonds for that
 * recorded pet.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectPetController : MonoBehaviour {

	[SerializeField]
	private RectTransform rectTrans;

	[SerializeField]
	private List<SelectPetUI> listPet;

	[SerializeField]
	private GameObject unlockPet;

	[SerializeField]
	private GameObject unlockSuccess;

	[SerializeField]
	private GameObject notEnoughtDiamond;

	[SerializeField]
	private Text txtPricePet;
	[SerializeField]
	private Image imgPet;

	string namePet = string.Empty;

	private string sourcePath = "LogoPet/";

	/// <summary>
	/// Slots in listPet; a SAVE_PET value not listed here makes OnEnable throw
	/// KeyNotFoundException.
	/// </summary>
	Dictionary<string,int> indexPet = new Dictionary<string, int>(){
		{"PET_TURTLE",0},
		{"PET_DONKEY",1},
		{"PET_OSTRICK",2},
		{"PET_TIGER",3},
		{"PET_ELEPHANT",4},
		{"PET_DRAGON",5}
	};

	/// <summary>
	/// Example: PET_TIGER scrolls to x = -680, as do the two pets after it.
	/// </summary>
	Dictionary<string,int> posPet = new Dictionary<string, int>(){
		{"PET_TURTLE",0},
		{"PET_DONKEY",-223},
		{"PET_OSTRICK",-453},
		{"PET_TIGER",-680},
		{"PET_ELEPHANT",-680},
		{"PET_DRAGON",-680}
	};

	void OnEnable()
	{
		for (int i = 0; i < listPet.Count; i++) {

			listPet[i].init ();
			listPet [i].sortGroup.sortingLayerName = "UI";
		}

		string savedPet = PlayerPrefs.GetString ("SAVE_PET");
		if (savedPet == null || savedPet==string.Empty) {
			listPet[0].onSelected ();
			rectTrans.localPosition = new Vector2 (0,rectTrans.localPosition.y);
		} else {
			listPet[indexPet[savedPet]].onSelected ();
			rectTrans.localPosition = new Vector2 (posPet[savedPet],rectTrans.localPosition.y);
		}
	}

	public void onSelected(int index){
		for (int i = 0; i < listPet.Count; i++) {
			if (i == index) {
				listPet [i].onSelected ();
			} else {
				listPet [i].offSelected ();
			}
		}
	}

	/// <summary>
	/// Must be assigned before confirmUnlock, which refreshes it after a purchase.
	/// </summary>
	public SelectPetUI selectUI;

	public void showDialog(string _val,int _id){
		unlockPet.SetActive (true);

		disableSortGroup ();

		namePet = _val;

		imgPet.sprite = Resources.Load<Sprite> (sourcePath + namePet.Trim ());

		txtPricePet.text = PRICEDEFINE.pricePet [namePet].ToString ();
	}


	public void confirmUnlock(){
		int price = PRICEDEFINE.pricePet [namePet];

		// The balance must be strictly greater than the price; a balance equal to the price opens
		// the not-enough dialog.
		if (UIController.ins.getCurentDiamond () > price) {
			UIController.ins.setDiamond(-price);

			Item pet = new Item ();
			pet.type = "PET";
			pet.code = namePet;
			pet.init ();

			// Ownership is recorded as one unit of a PET item coded with the pet name.
			pet.addAmount (1);

			UIController.ins.writeGA (namePet, 1);

			UIController.ins.addCollectPET (1, namePet);

			selectUI.init ();

			unlockSuccess.SetActive (true);

		} else {
			notEnoughtDiamond.SetActive (true);
		}
	}

	/// <summary>
	/// Both sorting groups of each pet move together, leaving the "UI" layer while a dialog is
	/// open.
	/// </summary>
	public void disableSortGroup(){
		for(int i=0;i<listPet.Count;i++){
			listPet[i].sortGroup.sortingLayerName = "Default";
			listPet [i].sortGroup2.sortingLayerName = "Default";
		}
	}

	public void enableSortGroup(){
		for(int i=0;i<listPet.Count;i++){
			listPet[i].sortGroup.sortingLayerName = "UI";
			listPet [i].sortGroup2.sortingLayerName = "UI";
		}
	}

}
