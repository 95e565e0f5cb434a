/*
 * Pressing C saves a screenshot at twice the screen resolution into Application.dataPath, named
 * after the current game time. The coroutine then checks each frame until the file exists, and
 * logs once it does.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScreenCaptureHelper : MonoBehaviour {

    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.C))
            StartCoroutine(capture());
    }
    IEnumerator capture()
    {
        Debug.Log("Start");
        string path = Application.dataPath + "/" + Time.time.ToString() + "..png";
        Application.CaptureScreenshot(path, 2);
        Debug.Log("wait");
        yield return new WaitUntil(() =>
        {
            return System.IO.File.Exists(path);
        });
        Debug.Log("Doneeeeeeeeeeeeeeeee");
    }

}
