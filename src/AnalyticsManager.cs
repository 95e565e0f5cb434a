/*
 * Sends Google Analytics screen views. Start logs one named by nameTrigger, or by the loaded scene
 * name when nameTrigger is empty. trigger logs one for each call, using the name it is given.
 */
using UnityEngine;

public class AnalyticsManager : MonoBehaviour {
  
    [SerializeField]
    private GoogleAnalyticsV4 googleAnalytics;
    [SerializeField]
    private string nameTrigger;


    // Use this for initialization
    void Start () {
        if(nameTrigger == null || nameTrigger.Length <= 0)
        {
            this.nameTrigger = Application.loadedLevelName;
        }
        this.googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName(this.nameTrigger));
    }
	
    public void trigger(string nameTrigger)
    {
        this.googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName(nameTrigger));
    }
}
