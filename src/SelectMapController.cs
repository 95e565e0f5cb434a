/*
 * Runs level selection across three worlds, whose progress is saved under the MAP numbers 1, 3 and
 * 5. OnEnable initialises every MapUI from that saved progress. It then picks GameSave.indexMap
 * from the first-run flag and from where the player came from, and readData scrolls the list to
 * that level's step. Choosing a level waits half a second, and it acts only if the registered
 * MapUI allows the click. It then saves MAP and LEVEL and opens the ready-play view. PlayGame uses
 * the numMap found there, so a level must be chosen first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectMapController : MonoBehaviour {

	private int numMap;

	[SerializeField]
	private GameObject objSelectMap;
	[SerializeField]
	private GameObject objReadyPlay;
	[SerializeField]
	private GameObject objTop;


	public List<MapUI> listMapSnow;
	public List<MapUI> listMapZombie;
	public List<MapUI> listMapUFO;

	public static SelectMapController ins;

	public int indexMapSnow;
	public int indexMapZombie;
	public int indexMapUFO;

	public int idSelected;
	public int indexMapLimid;

	public MapUI thismapUI;

	public List<GameObject> listObjAvatar;

	[SerializeField]
	public Image avatarFB;
	[SerializeField]
	public Image avatarFB2;
	[SerializeField]
	public Image avatarFB3;

	[SerializeField]
	private GameObject completeSnow;
	[SerializeField]
	private GameObject completeZombie;
	[SerializeField]
	private GameObject completeUFO;

	[SerializeField]
	private List<float> listPosYMap;

	[SerializeField]
	private RectTransform rectTransform;

	//LOAD SCENE
	public LoadScene loadScene;

	void Awake()
	{
		ins = this;
	}

	void OnEnable()
	{
		Sprite spFace = UIController.ins.spFaceBook;
		avatarFB.sprite = spFace;
		avatarFB2.sprite = spFace;
		avatarFB3.sprite = spFace;

		indexMapSnow = PlayerPrefs.GetInt ("NUMLEVELOFMAP_1");
		indexMapZombie = PlayerPrefs.GetInt ("NUMLEVELOFMAP_3");
		indexMapUFO = PlayerPrefs.GetInt ("NUMLEVELOFMAP_5");

		for (int i = 0; i < listMapSnow.Count; i++) {
			listMapSnow [i].init (indexMapSnow);
		}

		for (int i = 0; i < listMapZombie.Count; i++) {
			listMapZombie [i].init (indexMapZombie);
		}

		for (int i = 0; i < listMapUFO.Count; i++) {
			listMapUFO [i].init (indexMapUFO);
		}

		// A first run always starts at level 1; otherwise "HOME" resumes that world's saved
		// progress, "MAP" uses LEVELSAVE, and any other origin keeps the current
		// GameSave.indexMap.
		if (PlayerPrefs.GetString ("DONE_FIRST").Equals ("NO")) {
			GameSave.indexMap = 1;
		} else {
			int savedMap = PlayerPrefs.GetInt ("MAP");
			string navigateFrom = PlayerPrefs.GetString ("NAVIGATE_CONTROLMAP");

			if (navigateFrom.Equals ("HOME")) {
				switch (savedMap) {
					case 1:
						GameSave.indexMap = indexMapSnow;
					break;
					case 3:
						GameSave.indexMap = indexMapZombie;
					break;
					case 5:
						GameSave.indexMap = indexMapUFO;
					break;
				}
			}

			if (navigateFrom.Equals ("MAP")) {
				GameSave.indexMap = PlayerPrefs.GetInt ("LEVELSAVE");
			}
		}

		readData ();
	}


	private void resetItemPower()
	{
		// Clears the three item slots and the three power slots before each new level.
		string value = "0,0,0";
		PlayerPrefs.SetString ("SLOTITEM",value);
		PlayerPrefs.SetString ("SLOTPOWER",value);
	}


	public void onSelected(int _id)
	{
		
		StartCoroutine (delayOnSelected (_id));
	}

	public void Navigate_FreeCoin(){
		PlayerPrefs.SetString ("NAVIGATE_FREECOIN", "MAP");
	}

	IEnumerator delayOnSelected(int _id)
	{
		yield return new WaitForSeconds (0.5f);
		if (thismapUI.isClickOK) {
			AudioControl.ins.audioMouseClick ();

			UIController.ins.listAnimator [0].Play ("back");

			resetItemPower ();
			GameSave.indexMap = _id;

			// Takes the first world whose last level is at or above _id; the result depends on
			// DEFINE.LEVELOFMAP enumerating in ascending order.
			foreach (KeyValuePair<int,int> kp in DEFINE.LEVELOFMAP) {
				if (_id <= kp.Value) {
					numMap = kp.Key;
					break;
				}
			}

			PlayerPrefs.SetInt ("MAP", numMap);
			PlayerPrefs.SetInt ("LEVEL", _id);

			objSelectMap.SetActive (false);
			objReadyPlay.SetActive (true);

		}
	}

	public void Navigate_Object(int id){
		rectTransform.transform.localPosition = new Vector2(rectTransform.transform.localPosition.x,listPosYMap[id]);
	}


	public void register(MapUI mapUI)
	{
		thismapUI = mapUI;
	}

	public void PlayGame()  {
		// numMap is set only in delayOnSelected, so until a level is chosen this gives "main_0".
		loadScene.nameScene = "main_" + numMap;
	}


	public void getMapPass(int _stepMap,string _data)
	{
		string data = PlayerPrefs.GetString (_data).Trim();

		// Step 0 is Snow, 1 is UFO and 2 is Zombie; each badge shows only when the stored string,
		// trimmed, is exactly "OK".
		switch (_stepMap) {
		case 0:
			completeSnow.SetActive (data.Equals ("OK"));
			break;

		case 1:
			completeUFO.SetActive (data.Equals ("OK"));
			break;
		case 2:
			completeZombie.SetActive (data.Equals ("OK"));
			break;

		}
	}
		

	[SerializeField]
	private List<float> listPosYMap_Snow;
	[SerializeField]
	private List<float> listPosYMap_Haloween;
	[SerializeField]
	private List<float> listPosYMap_UFO;

	int step;

	List<float> listPos;

	/// <summary>
	/// Step number mapped to the last level-in-world that belongs to it; readData takes the first
	/// entry whose value is at or above the level.
	/// </summary>
	Dictionary<int,int> lastLevelOfStep = new Dictionary<int, int>(){{0,1},{1,6},{2,11},{3,16},{4,21},{5,26},{6,29}};

	private void readData()
	{
		int levelInMap = 0;
		// MAP values 2 and 4 leave listPos as it was from an earlier call.
		switch (PlayerPrefs.GetInt ("MAP")) {
		case 1:
			listPos = listPosYMap_Snow;
			break;

		case 2:

			break;

		case 3:
			listPos = listPosYMap_Haloween;
			break;

		case 4:

			break;

		case 5:
			listPos = listPosYMap_UFO;
			break;
		}

		// Example: level 37 gives 7, the first entry at or above 7 is {2,11}, so step 2 scrolls to
		// listPos[1]; levels 27 to 29 give step 6.
		levelInMap = GameSave.indexMap % 30;

		foreach(KeyValuePair<int,int> kp in lastLevelOfStep){
			if(levelInMap<=kp.Value){
				step = kp.Key;
				break;
			}
		}

		// Level 1 would match {0,1} and give step 0, an index of -1, so it is forced to step 1.
		if(levelInMap==1){
			step = 1;
		}

		// Multiples of 30 give 0 and use the last position, listPos[6].
		if(levelInMap==0){
			step = 7;
		}

		rectTransform.transform.localPosition = new Vector2(rectTransform.transform.localPosition.x,listPos[step-1]);
	}

	public void doneFirst()
	{
		PlayerPrefs.SetString ("DONE_FIRST", "YES");
	}
}
