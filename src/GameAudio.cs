/*
 * Plays background music and sound effects through one scene-wide instance held in ins. OnEnable
 * reads the music and sound switches from PlayerPrefs into static flags, and enableBGM and
 * runAudioClip check those flags before producing sound. Most effects share one AudioSource, so
 * starting an effect replaces whatever that source was playing; enemy deaths use a second source
 * and can overlap.
 */
using UnityEngine;

public class GameAudio : MonoBehaviour
{
    public static GameAudio ins;
    [SerializeField]
    private AudioSource audioSourceBGM = null;
    [SerializeField]
    private AudioSource audioSourceSound = null;
    [SerializeField]
    private AudioSource audioSourceSound2 = null;
    [SerializeField]
    private AudioClip clipBomb = null;
    [SerializeField]
    private AudioClip clipEatItem = null;
    [SerializeField]
    private AudioClip clipDie = null;
    [SerializeField]
    private AudioClip clipWin = null;
    [SerializeField]
    private AudioClip clipLose = null;
    [SerializeField]
    private AudioClip mouseClick = null;
    [SerializeField]
    private AudioClip clipSlash = null;
    [SerializeField]
    private AudioClip clipFire1 = null;
    [SerializeField]
    private AudioClip audio_double = null;
    [SerializeField]
    private AudioClip audio_triple = null;
    [SerializeField]
    private AudioClip audio_quara = null;
    [SerializeField]
    private AudioClip clipItemSpecial = null;
    [SerializeField]
    private AudioClip enemyDie = null;
    /// <summary>
    /// These are static, so the switches carry across scenes and instances; both default to on.
    /// </summary>
    public static bool audioMusic = true;
    public static bool audioSound = true;

    private void Awake()
    {
        ins = this;
    }
    private void OnEnable()
    {
        // Only exactly ON or OFF changes a setting. A missing key reads as an empty string and
        // keeps the current flag and volume.
        string auMusic = PlayerPrefs.GetString("AUDIO_MUSIC");
        if (auMusic.Equals("ON"))
        {
            audioMusic = true;
            // AudioSource.volume is clamped to the range 0–1, so 100 plays at full volume.
            audioSourceBGM.volume = 100;
        }
        else if (auMusic.Equals("OFF"))
        {
            audioMusic = false;
            audioSourceBGM.volume = 0;
        }

        string auSound = PlayerPrefs.GetString("AUDIO_SOUND");
        if (auSound.Equals("ON"))
        {
            audioSound = true;
        }
        else if (auSound.Equals("OFF"))
        {
            audioSound = false;
        }
    }

    public void enableBGM()
    {
        // Leaves music silent when the player has turned it off, so timed restores from controlBGM
        // do not override that choice.
        if (audioMusic)
            audioSourceBGM.volume = 100;
    }

    public void disableBGM()
    {
        audioSourceBGM.volume = 0;
    }

    /// <summary>
    /// Mutes music for the given number of seconds, then restores full volume if audioMusic is on.
    /// Invoke finds enableBGM by name, so renaming that method breaks this.
    /// </summary>
    public void controlBGM(float times)
    {
        disableBGM();
        Invoke("enableBGM", times);
    }

    public void audio_doubleKill()
    {
        runAudioClip(audio_double);
    }
    public void audio_tripleKill()
    {
        runAudioClip(audio_triple);
    }
    public void audio_quaraKill()
    {
        runAudioClip(audio_quara);
    }

    public void audioEnemyDie()
    {
        // Uses the second source so enemy deaths do not cut off the effect playing on the first.
        runAudioClip2(enemyDie);
    }

    public void audioBomb()
    {
        runAudioClip(clipBomb);
    }


    public void audioWin()
    {
        runAudioClip(clipWin);
    }

    public void audioLose()
    {
        runAudioClip(clipLose);
    }

    public void audioEatItem()
    {
        runAudioClip(clipEatItem);
    }

    public void audioEatItemSpecial()
    {
        runAudioClip(clipItemSpecial);
    }

    public void audioMouseClick()
    {
        runAudioClip(mouseClick);
    }
    public void audioSlash()
    {
        runAudioClip(clipSlash);
    }
    public void audioFire1()
    {
        runAudioClip(clipFire1);
    }

    void runAudioClip(AudioClip auClip)
    {
        if (audioSound)
        {
            // Assigning a clip and calling Play restarts the source and stops any effect it was
            // playing; with sound off the call does nothing.
            audioSourceSound.clip = auClip;
            audioSourceSound.Play();
        }
    }

    void runAudioClip2(AudioClip auClip)
    {
        if (audioSound)
        {
            audioSourceSound2.clip = auClip;
            audioSourceSound2.Play();
        }
    }
}
