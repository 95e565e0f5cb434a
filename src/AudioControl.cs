/*
 * Keeps the music and sound switches as "ON"/"OFF" strings in PlayerPrefs under AUDIO_MUSIC and
 * AUDIO_SOUND, shows them on two toggle images and plays short effect clips. OnEnable reads the
 * stored strings into audioMusic and audioSound, and the two toggle methods flip and store them.
 * Every named clip method hands its clip to runAudioClip or runAudioClip2, and both stay silent
 * while audioSound is false. Music is switched only through BGMSource's volume, never by stopping
 * or starting the source.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AudioControl : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts reach the most recently awakened instance.
    /// </summary>
    public static AudioControl ins;
    [SerializeField]
    Sprite spMusic_ON, spMusic_OFF, spSound_ON, spSound_OFF;
    [SerializeField]
    Image imgSound, imgMusic;
    [SerializeField]
    AudioSource source, source2;
    [SerializeField]
    AudioSource BGMSource;
    [SerializeField]
    AudioClip mouseClick, upgradeSuccess, getGift, selected, FBLoginTrue, buySuucess, failed;
    [SerializeField]
    AudioClip changeGoldDiamondSucess, getSpin, openBoxWood, openBoxSilver, openBoxGold, message;
    public bool audioMusic = true, audioSound = true;
    
    void Awake()
    {
        ins = this;
    }

    /// <summary>
    /// A stored value other than "ON" or "OFF" changes nothing here, so the fields, volume and
    /// sprites keep their inspector values.
    /// </summary>
    void OnEnable()
    {
        string music = PlayerPrefs.GetString("AUDIO_MUSIC");
        if (music.Equals("ON"))
        {
            BGMSource.volume = 100;
            audioMusic = true;
            imgMusic.sprite = spMusic_ON;
        }else if (music.Equals("OFF"))
        {
            BGMSource.volume = 0;
            audioMusic = false;
            imgMusic.sprite = spMusic_OFF;
        }

        string sound = PlayerPrefs.GetString("AUDIO_SOUND");
        if (sound.Equals("ON"))
        {
            audioSound = true;
            imgSound.sprite = spSound_ON;
        }else if (sound.Equals("OFF"))
        {
            audioSound = false;
            imgSound.sprite = spSound_OFF;
        }
    }
    /// <summary>
    /// audioSelected runs before the flip, so whether the click is heard depends on the sound
    /// switch, not the music one.
    /// </summary>
    public void controlMusic()
    {
        audioSelected();
        audioMusic = !audioMusic;
        if (!audioMusic)
        {
            imgMusic.sprite = spMusic_OFF;
            PlayerPrefs.SetString("AUDIO_MUSIC", "OFF");
            BGMSource.volume = 0;
        }
        else
        {
            imgMusic.sprite = spMusic_ON;
            PlayerPrefs.SetString("AUDIO_MUSIC", "ON");
            BGMSource.volume = 100;
        }
        
    }

    /// <summary>
    /// The click plays before the flip, so switching sound off still plays it, while switching it
    /// back on is silent.
    /// </summary>
    public void controlSound()
    {
        audioSelected();
        audioSound = !audioSound;
        if (!audioSound)
        {
            imgSound.sprite = spSound_OFF;
            PlayerPrefs.SetString("AUDIO_SOUND", "OFF");
        }
        else
        {
            imgSound.sprite = spSound_ON;
            PlayerPrefs.SetString("AUDIO_SOUND", "ON");
        }
    }

    public void audioMessage()
    {
        runAudioClip(message);
    }

    public void audioBoxWood()
    {
        runAudioClip(openBoxWood);
    }

    public void audioBoxSilver()
    {
        runAudioClip(openBoxSilver);
    }

    public void audioBoxGold()
    {
        runAudioClip(openBoxGold);
    }

    public void audioGetSpin()
    {
        runAudioClip(getSpin);
    }

    public void audioChange()
    {
        runAudioClip(changeGoldDiamondSucess);
    }

    public void audioFBLoginTrue()
    {
        runAudioClip(FBLoginTrue);
    }
    public void audiobuySuucess()
    {
        runAudioClip(buySuucess);
    }
    public void audioFailed()
    {
        runAudioClip(failed);
    }
    public void audioSelected()
    {
        runAudioClip2(selected);
    }
    public void audioMouseClick()
    {
        runAudioClip2(mouseClick);
    }

    public void audioUpgradeSuccess()
    {
        runAudioClip(upgradeSuccess);
    }
    public void audioGetGift()
    {
        runAudioClip(getGift);
    }


    /// <summary>
    /// Assigning a clip and calling Play restarts the source, so a new effect cuts off the previous
    /// one on the same source; clicks and selections go through source2 so they leave these effects
    /// playing.
    /// </summary>
    public void runAudioClip(AudioClip auClip)
    {
        if (audioSound)
        {
            source.clip = auClip;
            source.Play();
        }
    }
    public void runAudioClip2(AudioClip auClip)
    {
        if (audioSound)
        {
            source2.clip = auClip;
            source2.Play();
        }
    }
}
