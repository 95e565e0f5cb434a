using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for scripts that post forms to the game's server, through NetWorkHelper.callAPI.
/// </summary>
public class YMonobehaviour : NetWorkHelper
{
    /// <summary>
    /// Posts fields to url; onSuccess gets the answer text, onFail gets "Error". If no answer came
    /// within timeout seconds, onTimeout is called (onFail("Timeout") when it is null) and a later
    /// answer is ignored.
    /// </summary>
    public void POST(string url, Dictionary<string, string> fields, Action<string> onSuccess, Action<string> onFail, float timeout, Action onTimeout)
    {
        bool done = false;
        Coroutine timer = StartCoroutine(waitTimeout(timeout, () =>
        {
            if (done) return;
            done = true;
            if (onTimeout != null)
            {
                onTimeout();
            }
            else if (onFail != null)
            {
                onFail("Timeout");
            }
        }));
        StartCoroutine(callAPI(url, fields, res =>
        {
            if (done) return;
            done = true;
            StopCoroutine(timer);
            if (onSuccess != null) onSuccess(res);
        }, res =>
        {
            if (done) return;
            done = true;
            StopCoroutine(timer);
            if (onFail != null) onFail(res);
        }));
    }

    IEnumerator waitTimeout(float timeout, Action onTimeout)
    {
        yield return new WaitForSeconds(timeout);
        onTimeout();
    }
}
