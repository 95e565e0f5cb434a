/*
 * Plays a background track by name: useBGM loads the clip from Resources under "BGM/" into this
 * object's AudioSource and starts it.
 */
using UnityEngine;

public class Test_Audio : MonoBehaviour
{

    private AudioSource source;
    private string _path = "BGM/";

    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    public void useBGM(string clipName)
    {
        source.clip = Resources.Load<AudioClip>(_path + clipName);
        source.Play();
    }
}
