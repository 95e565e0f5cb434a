using UnityEngine;

/// <summary>
/// Plays a background clip from Resources/BGM by name, for testing music.
/// </summary>
public class Test_Audio : MonoBehaviour
{

    private AudioSource source;
    private string _path = "BGM/";

    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    public void useBGM(string _vl)
    {
        // If the clip isn't found, clip is set to null and nothing plays.
        source.clip = Resources.Load<AudioClip>(_path + _vl);
        source.Play();
    }
}
