/*
 * Runs the in-game settings panel. Music and sound are saved as "ON" or "OFF" strings and mirrored
 * in the static GameAudio flags. The control scheme switches between joystick and dPart, following
 * GameSave.ins.useJoystick. OnEnable syncs the icons from saved values. The toggle methods flip a
 * flag, update its icon, save it and play a click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingController : MonoBehaviour {

	public static SettingController ins;

	void Awake()
	{
		ins = this;
	}

	[SerializeField]
	private GameObject imgMusicON;
	[SerializeField]
	private GameObject imgMusicOFF;

	[SerializeField]
	private GameObject imgSoundON;
	[SerializeField]
	private GameObject imgSoundOFF;

	[SerializeField]
	private GameObject joystick;
	[SerializeField]
	private GameObject dPart;

	void OnEnable()
	{
		init ();

		// Only the exact values "ON" and "OFF" change anything; an unset key leaves the icons and
		// GameAudio.audioMusic as they were. The same holds for AUDIO_SOUND below.
		string music = PlayerPrefs.GetString ("AUDIO_MUSIC");
		if(music.Equals("ON")){
			imgMusicON.SetActive (true);
			imgMusicOFF.SetActive (false);

			GameAudio.audioMusic = true;
		}else if(music.Equals("OFF")){
			imgMusicON.SetActive (false);
			imgMusicOFF.SetActive (true);

			GameAudio.audioMusic = false;
		}

		string sound = PlayerPrefs.GetString ("AUDIO_SOUND");
		if(sound.Equals("ON")){
			imgSoundON.SetActive(true);
			imgSoundOFF.SetActive(false);

			GameAudio.audioSound = true;
		}else if(sound.Equals("OFF")){
			imgSoundON.SetActive(false);
			imgSoundOFF.SetActive(true);

			GameAudio.audioSound = false;
		}
	}


	public void replay()
	{
		GameAudio.ins.audioMouseClick ();

		// Cleared before the reload so the replayed scene does not start paused.
		GameSave.pauseGame = false;

		int numMap = PlayerPrefs.GetInt ("MAP");
		// Reloads the current world's scene from the saved MAP number, e.g. MAP 3 loads "main_3".
		SceneManager.LoadScene ("main_"+numMap);
	}

	public void home()
	{
		GameAudio.ins.audioMouseClick ();

		GUIInGame.ins.checkEndGame ();

		GameSave.ins.resetItemPower ();

		// Hides the panel by scaling it to zero while the loading overlay is shown.
		this.transform.localScale = Vector2.zero;

		GUIInGame.ins.loading.SetActive (true);
	}

	public void controlMusic()
	{
		GameAudio.audioMusic = !GameAudio.audioMusic;
		if(!GameAudio.audioMusic){
			imgMusicON.SetActive (false);
			imgMusicOFF.SetActive (true);

			PlayerPrefs.SetString ("AUDIO_MUSIC", "OFF");

			// Music also stops or restarts the background track; the sound toggle below changes
			// only the flag and the saved value.
			GameAudio.ins.disableBGM ();
		}else{
			imgMusicON.SetActive (true);
			imgMusicOFF.SetActive (false);

			PlayerPrefs.SetString ("AUDIO_MUSIC", "ON");

			GameAudio.ins.enableBGM ();
		}

		GameAudio.ins.audioMouseClick ();
	}

	public void controlSounds()
	{
		GameAudio.audioSound = !GameAudio.audioSound;
		if(!GameAudio.audioSound){
			imgSoundON.SetActive(false);
			imgSoundOFF.SetActive(true);

			PlayerPrefs.SetString ("AUDIO_SOUND", "OFF");

		}else{
			imgSoundON.SetActive(true);
			imgSoundOFF.SetActive(false);

			PlayerPrefs.SetString("AUDIO_SOUND", "ON");
		}

		GameAudio.ins.audioMouseClick ();
	}


	public void controlTouch()
	{
		GameSave.ins.useJoystick = !GameSave.ins.useJoystick;

		if (!GameSave.ins.useJoystick) {
			joystick.SetActive (false);
			dPart.SetActive (true);
		} else {
			joystick.SetActive (true);
			dPart.SetActive (false);

		}

		// bool.ToString saves "True" or "False".
		PlayerPrefs.SetString ("USE_JOYSTICK",GameSave.ins.useJoystick.ToString());

		GameAudio.ins.audioMouseClick ();
	}


	/// <summary>
	/// Shows the joystick or the dPart to match the current flag; OnEnable calls this before
	/// reading the audio settings.
	/// </summary>
	public void init()
	{
		if (!GameSave.ins.useJoystick) {
			joystick.SetActive (false);
			dPart.SetActive (true);
		} else {
			joystick.SetActive (true);
			dPart.SetActive (false);

		}
	}

}
