/*
 * A destructible map object that, once hit, either releases an enemy or drops a bonus. Start
 * derives its row and column from its local position and picks a look. A trigger from an
 * explosion, a BoomEnemy collider or an ItemObject calls onInstance, which spawns a wood
 * explosion, hides the object and starts a delayed coroutine. After the delay the coroutine spawns
 * the enemy or bonus, sets the map loader cell to GameSave.mapToGo, removes the object from
 * listWall and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;
using System;

public class objItemScripts : MonoBehaviour {

	public int row;
	public int col;
	public float x, y;
	public int idWood, idInMap;
	/// <summary>
	/// Bonus id handed to the spawned BonusScripts; a negative value drops no bonus.
	/// </summary>
	public int idBonus = 2;
	[SerializeField] private GameObject objExplosion, objBonus;
	public Sprite[] sprites;
	private int indexRandom;
	private SpriteRenderer _render;
	private bool check1, check2;

	public bool isItemHaveAnimator, isLayerFirst, isHaveEnemy;
	private string sourcePath = "";
	private string nameEnemy = "";
	private bool isPlayAnim;

	// Use this for initialization
	void Start () {
		_render = transform.GetChild (0).GetComponent<SpriteRenderer> ();

		x = transform.localPosition.x;
		y = transform.localPosition.y;

		int[] rc = GameSetup.getROWCOLTFromXY (x, y);
		row = rc [0];
		col = rc [1];

		if (sprites.Length > 1) {
			if (!isItemHaveAnimator) {
				int random = UnityEngine.Random.Range (0, sprites.Length);
				_render.sprite = sprites [random];
			} else {
				// Integer Range excludes 2, so the wood_1 and wood_2 animations are equally
				// likely.
				int ranWood = UnityEngine.Random.Range (0, 2);
				if (ranWood == 0) {
					GetComponent <Animator> ().Play ("wood_1");
				} else if (ranWood == 1) {
					GetComponent <Animator> ().Play ("wood_2");
				}
			}
		} else {
			_render.sprite = sprites [0];
		}
		// Higher rows get a lower sorting order; e.g. row 4 subtracts 4 from the prefab's value.
		_render.sortingOrder -= row;

		if (isLayerFirst) {
			transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y, -1);
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		// Objects tagged objFire or objLeu ignore explosions and BoomEnemy hits but still react to
		// ItemObject.
		if (other.tag == "Explosion" && !this.tag.Equals("objFire") && !this.tag.Equals("objLeu")) {
			
				other.transform.localScale = Vector2.zero;
				onInstance ();
		} 
		if (other.tag == "BoomEnemy" && !this.tag.Equals("objFire") && !this.tag.Equals("objLeu")) {
				Destroy (other.gameObject);
				onInstance ();
		}
		if (other.tag == "ItemObject") {
				onInstance ();
		} 
	}

	public void onInstance(){
			GameObject nWoodExp = Instantiate (objExplosion, transform.position, Quaternion.identity);
			nWoodExp.transform.parent = transform.parent;
			nWoodExp.GetComponent<WoodExplosionScript> ().alive = true;
		if (isHaveEnemy) {
			GetComponent <Animator> ().enabled = true;
			switch (GameSave.stepMap) {
			case 1:		
				// Rolls 8 to 16 with 9 mapped to 11, so P_11 is twice as likely as any other and
				// P_9 never appears.
				indexRandom = UnityEngine.Random.Range (8, 17);
				if (indexRandom == 9) {
					indexRandom = 11;
				}
				nameEnemy = "P_" + indexRandom;
				sourcePath = "Enemy/Map_Snow/" + nameEnemy;
				break;
			// Steps other than 1 and 3 leave nameEnemy and sourcePath unchanged.
			case 2:
				break;
			case 3://Zombie
				indexRandom = UnityEngine.Random.Range (2, 7);
				nameEnemy = "P_" + indexRandom;
				sourcePath = "Enemy/Map_Zombie/" + nameEnemy;
				break;
			case 4:
				break;
			case 5:
				break;
			}
			StartCoroutine (LoadEnemyFromResource (0.5f));
		} else {
			StartCoroutine (showBonus (0.75f));
		}
		// Scaling to zero hides the object at once while it stays active, so the coroutine started
		// above can still finish.
		transform.localScale = Vector3.zero;

	}
	IEnumerator LoadEnemyFromResource(float times){

		yield return new WaitForSeconds (times);
		GameObject obj= Instantiate (Resources.Load (sourcePath, typeof(GameObject)), this.transform.position, Quaternion.identity) as GameObject;
		Transform transObj = obj.transform;
		transObj.SetParent (GameSetup.ins.mapParent.transform);
		transObj.localPosition = new Vector2 (row, col);
		Enemy _enemy = obj.GetComponent<Enemy> ();
		_enemy.row = this.row;
		_enemy.colt = this.col;
		_enemy.isAlive = true;
		GameSetup.listEnemy.Add (_enemy);
		GameSetup.ins.setMapLoader (row, col, GameSave.mapToGo);
		GameSetup.listWall.Remove (this.gameObject);
		Destroy (this.gameObject);
	}
	IEnumerator showBonus(float times){
		yield return new WaitForSeconds (times);
		if (idBonus >= 0) {

			// Fields are set right after Instantiate, before the bonus's Start runs, so Start sees
			// this object's id and cell.
			GameObject nBonus = Instantiate (objBonus, transform.position, Quaternion.identity);
			nBonus.transform.parent = transform.parent;
			BonusScripts bonus = nBonus.GetComponent<BonusScripts> ();
			bonus.idBonus = idBonus;
			bonus.row = row;
			bonus.col = col;
		}
		GameSetup.ins.setMapLoader (row, col, GameSave.mapToGo);

		GameSetup.listWall.Remove (this.gameObject);
		Destroy (this.gameObject);
	}

	public void playAnim() {
		// The flag stops a repeated call from restarting the open animation until closeAnim clears
		// it.
		if (!isPlayAnim) {
			isPlayAnim = true;
			GetComponent <Animator> ().Play ("open");
		}
	}

	public void closeAnim(){
		GetComponent <Animator> ().Play ("close");
		isPlayAnim = false;

	}
}
