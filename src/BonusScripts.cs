/*
 * Drives a bonus pickup on a map tile: Start picks its look from idBonus, which the spawner sets
 * along with row and col before Start runs. Most ids show the arrSpritesBonus sprite at the id's
 * index, while poison, special and pet ids choose otherwise, and the random id switches to a real
 * bonus after one second. An explosion on the same tile, or any Booom collider, removes it
 * together with any pet it spawned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class BonusScripts : MonoBehaviour {

	public int idBonus;
	public Sprite[] arrSpritesBonus, arrSpritesSpecial, arrSpritesPoison;
	public SpriteRenderer sp;
	public GameObject objExplosion;
	public int indexPoison;
	public int row;
	public int col;
	private string sourcePath = "Pet/";
	public string namePet = "";
	[SerializeField] private List<string> listPet;
	public	GameObject objPet;
	// Use this for initialization
	void Start () {
		sp = this.GetComponentInChildren<SpriteRenderer> ();

		int[] rc = GameSetup.getRCFromObj (gameObject);
		// Negating the row makes tiles in higher rows sort behind lower ones; e.g. row 3 gives
		// order -3.
		sp.sortingOrder = -rc [0];


		if (idBonus == GameSetup.BonusGameDefine.bonusSpeed()) {
			getSprites (idBonus);
		} else if (idBonus == GameSetup.BonusGameDefine.bonusBomCount()) {
			getSprites (idBonus);
		} else if (idBonus == GameSetup.BonusGameDefine.bonusFire()) {
			getSprites (idBonus);
		} else if (idBonus == GameSetup.BonusGameDefine.bonusLife()) {
			getSprites (idBonus);
		}else if(idBonus == GameSetup.BonusGameDefine.bonusPet()){
			
			//clear sprite
			sp.sprite = null;
			//get pet
			int random = 0;
			// Only owned pet entries containing an underscore are counted; their count bounds the
			// random index, which is then used on listPet. With none counted, Random.Range(0, 0)
			// returns 0, so the first listPet entry is used.
			List<string> inforPet = new List<string> ();
			BagPet bagPet = new BagPet ();
			bagPet.init ();
			if (bagPet.OWENPET.Count > 0) {
				for (int i = 0; i < bagPet.OWENPET.Count; i++) {
					if (bagPet.OWENPET [i].Contains ("_")) {
						inforPet.Add (bagPet.OWENPET [i]);
					}
				}
				random = Random.Range (0, inforPet.Count);
			} else {
				random = 0;
			}
			namePet = listPet[random];
			objPet = Instantiate (Resources.Load <GameObject> (sourcePath + namePet), Vector3.zero, Quaternion.identity);
			Transform transObj = objPet.transform;
			transObj.SetParent (GameSetup.ins.mapParent.transform);
			transObj.localPosition = GameSetup.allObjMap [row, col].transform.localPosition;
			objPet.GetComponent <Animator> ().Play ("comeon_baby");
			UnityEngine.Rendering.SortingGroup _renderSort =objPet.GetComponent <UnityEngine.Rendering.SortingGroup>();
			// Lowers the pet's sorting order by its row, then lifts it 40 units and sets z to -1
			// so it draws above the tile.
			_renderSort.sortingOrder -=  row;
			objPet.transform.localPosition = new Vector3 (objPet.transform.localPosition.x, objPet.transform.localPosition.y+40, -1);

		}	else if (idBonus == GameSetup.BonusGameDefine.bonusGold()) {
			getSprites (idBonus);
		} else if (idBonus == GameSetup.BonusGameDefine.bonusArmor()) {
			getSprites (idBonus);
		}else if (idBonus == GameSetup.BonusGameDefine.bonusPoison()) {
			// Integer Range excludes the upper bound, so the index is 0, 1 or 2.
			indexPoison = Random.Range (0, 3);
			getSpritesPoison (indexPoison);
		} else if (idBonus == GameSetup.BonusGameDefine.bonusSnow()) {
			getSprites (idBonus);
		} else if (idBonus == GameSetup.BonusGameDefine.bonusRandom()) {
			getSprites (idBonus);
			Invoke ("runRandom", 1.0f);
		}
		// Separate from the chain above, so these ids are checked whatever matched there; the
		// special sprite follows the current map step, e.g. step 2 picks index 1.
		if (idBonus == GameSetup.BonusGameDefine.bonusSpecial()) {
			getSpritesSpecial (GameSave.stepMap-1);
		} else if (idBonus == GameSetup.BonusGameDefine.bonusDiamond()) {
			getSprites (idBonus);
		} 
	}
	public void runRandom(){
		List<int> arrIndex = new List<int> () { 1, 2, 3, 4, 7, 8, 9 };
		// Overwrites idBonus with one of seven ids, so any code reading idBonus afterwards sees
		// the chosen bonus rather than the random one.
		idBonus = arrIndex [Random.Range (0, arrIndex.Count)];
		getSprites (idBonus);
	}

	IEnumerator destroy(float times){
		yield return new WaitForSeconds (times);
		if (this.gameObject != null) {
			Destroy (this.gameObject);
		}
	}

	void getSpritesSpecial(int index){
		sp.sprite = arrSpritesSpecial [index];
	}
	void getSpritesPoison(int index){
		sp.sprite = arrSpritesPoison [index];
	}

	void getSprites(int index){
		sp.sprite = arrSpritesBonus [index];
	}
	void OnTriggerEnter2D(Collider2D coll){
		
		if (coll.gameObject.tag == "Explosion") {
			ExplosionScripts explosion = coll.GetComponent<ExplosionScripts>();
			// Only an explosion cell on this pickup's own tile destroys it, and it leaves a wood
			// explosion effect behind.
			if (explosion.row == row && explosion.colt == col) {
				GameObject nWoodExp = Instantiate (objExplosion, transform.position, Quaternion.identity);
				nWoodExp.transform.parent = transform.parent;
				nWoodExp.GetComponent<WoodExplosionScript> ().alive = true;
				Destroy (this.gameObject);
				if (objPet != null) {
					Destroy (objPet);
				}
			}
		}
		if (coll.tag == "Booom") {
			Destroy (this.gameObject);
			if (objPet != null) {
				Destroy (objPet);
			}
		}
	}
}
