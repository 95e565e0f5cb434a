// Stand-in for the Google Analytics plugin for Unity (GoogleAnalyticsV4, AppViewHitBuilder): headless, keeps and prints each hit.
using System.Collections.Generic;
using UnityEngine;

public abstract class HitBuilder<T>
{
}

public class AppViewHitBuilder : HitBuilder<AppViewHitBuilder>
{
    internal string screenName = "";

    public AppViewHitBuilder SetScreenName(string screenName)
    {
        this.screenName = screenName;
        return this;
    }
}

public class GoogleAnalyticsV4 : MonoBehaviour
{
    private static GoogleAnalyticsV4 instance;

    // Stand-in only: every hit sent through this tracker, oldest first.
    public List<string> hits = new List<string>();

    void Awake()
    {
        if (instance == null)
            instance = this;
    }

    public static GoogleAnalyticsV4 getInstance()
    {
        if (instance == null)
        {
            GoogleAnalyticsV4 created = new GameObject("GAv4").AddComponent<GoogleAnalyticsV4>();
            if (instance == null)
                instance = created;
        }
        return instance;
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Send("event " + eventCategory + "/" + eventAction + "/" + eventLabel + "/" + value);
    }

    public void LogScreen(AppViewHitBuilder builder)
    {
        Send("screen " + builder.screenName);
    }

    /// <summary>
    /// Each hit is only added to hits and logged. Nothing is sent over the network, unlike the
    /// plugin, which dispatches hits to Google Analytics.
    /// </summary>
    private void Send(string hit)
    {
        hits.Add(hit);
        Debug.Log("[analytics] " + hit);
    }
}
