/*
 * Sends a form-encoded POST and hands the result to one of two callbacks. callAPI only runs when
 * started as a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class NetWorkHelper : MonoBehaviour
{
    public IEnumerator coroutine;
    public NetWorkHelper() { }
    void Start()
    {
    }
    public IEnumerator callAPI(string URL, Dictionary<string, string> datas, Action<string> onSuccess, Action<string> onFail)
    {
        WWWForm body = new WWWForm();
        // datas must not be null; each pair becomes one form field.
        foreach (KeyValuePair<string, string> pair in datas)
        {
            body.AddField(pair.Key, pair.Value);
        }
        UnityWebRequest request = UnityWebRequest.Post(URL, body);
        yield return request.Send();

        if (request.isError)
        {
            if (onFail != null)
            {
                // A failure reports only the fixed text "Error", not the underlying message, and a
                // null callback is skipped.
                onFail("Error");
            }
        }
        else
        {
            if (onSuccess != null)
            {
                onSuccess(request.downloadHandler.text);
            }
        }
    }
}
