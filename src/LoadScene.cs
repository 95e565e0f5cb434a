/*
 * Starts loading nameScene asynchronously on its first Update and, until loading finishes, mirrors
 * the load progress (0 to 1) in LoadingBar's fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadScene : MonoBehaviour {

	public Image LoadingBar;
	private AsyncOperation async;
	public string nameScene;

	void Update () {
		if (async == null) {
			async = Application.LoadLevelAsync (nameScene);
			async.allowSceneActivation = true;
			LoadingBar.gameObject.SetActive (true);
		} else if (!async.isDone) {
			LoadingBar.fillAmount = async.progress;
		} else {
			async.allowSceneActivation = false;
		}
	}
}
