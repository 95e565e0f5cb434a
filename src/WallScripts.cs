/*
 * A wall tile that picks a random sprite and finds its grid cell on Awake; when an explosion
 * touches it, it marks its mapLoader cell with GameSave.mapToGo, leaves listWall and destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class WallScripts : MonoBehaviour {

	public SpriteRenderer _render;
	public int colt, row;
	public Sprite[] arrSprites;

	void Awake () {
		if (arrSprites.Length > 1) {
			int random = UnityEngine.Random.Range (0, arrSprites.Length);
			_render.sprite = arrSprites [random];
		} else {
			_render.sprite = arrSprites [0];
		}

		int[] rc = GameSetup.getRCFromObj (gameObject);
		row = rc [0];
		colt = rc [1];
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "Explosion") {
			GameSetup.mapLoader [row, colt] = GameSave.mapToGo;
			GameSetup.listWall.Remove (this.gameObject);
			Destroy (this.gameObject);
		}
	}
}
