/*
 * Keeps one persistent Facebook helper that initializes the SDK, loads the player's name, avatar
 * and app link, and runs share, invite, app-request, page-like, score and screenshot actions. Most
 * actions send an asynchronous SDK request and handle the answer in a paired callback, so results
 * such as profileName and profileAvatar appear some frames after the call. FBScripts reads those
 * properties and polls until they are set. Share and invite callbacks count successes in
 * PlayerPrefs, and a successful share notifies the controller chosen by PlayerPrefs flags stored
 * before the share.
 */
using UnityEngine;
using Facebook.Unity;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;
using System.IO;

public class FBManager : MonoBehaviour
{
    private static FBManager _instance;

    /// <summary>
    /// Creates the object on first use: AddComponent runs Awake at once, and Awake stores the new
    /// component in _instance, so the getter returns it in the same call rather than null.
    /// </summary>
    public static FBManager Instance
    {
        get
        {
            if (_instance == null)
            {
                var gameObj = new GameObject("FBManager");
                gameObj.AddComponent<FBManager>();
            }
            return _instance;
        }
    }

    public bool isLoggin { get; set; }
    public string profileName { get; set; }
    public Sprite profileAvatar { get; set; }
    public string AppLinkURL { get; set; }

    /// <summary>
    /// Persists across scene loads so profile data fetched once stays available; isLoggin starts
    /// true until InitFB or SetInit copies in the SDK's real login state.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        _instance = this;
        isLoggin = true;
    }


    /// <summary>
    /// Initializes the SDK only once; later calls just refresh isLoggin from the current session.
    /// </summary>
    public void InitFB()
    {
        if (!FB.IsInitialized)
        {
            FB.Init(SetInit, OnHideUnity);
        }
        else
        {
            isLoggin = FB.IsLoggedIn;
        }
    }

    void SetInit()
    {
        if (FB.IsLoggedIn)
        {
            Debug.Log("FB is Loggin In");
            GetProfile();
        }
        else
        {
            Debug.Log("FB is NOT Loggin In");
        }
        isLoggin = FB.IsLoggedIn;
    }

    /// <summary>
    /// Freezes game time while the SDK overlay hides the game and restores normal speed when it
    /// returns.
    /// </summary>
    void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    //Get username and profile pic
    public void GetProfile()
    {
        // The three requests run independently and their callbacks can return in any order, so
        // profileName and profileAvatar may be set on different frames and callers must check each
        // for null.
        FB.API("/me?fields=id,name", HttpMethod.GET, DealWithUserName);
        FB.API("/me/picture?type=square&height=128&widtd=128", HttpMethod.GET, DealWithProfilePicture);
        FB.GetAppLink(DealWithAppLink);
    }

    void DealWithUserName(IResult result)
    {
        if (result.Error == null)
        {
            profileName = result.ResultDictionary["name"].ToString();
        }
        else
        {
            Debug.Log(result.Error);
        }
    }

    void DealWithProfilePicture(IGraphResult result)
    {
        if (result.Texture != null)
        {
            // Cuts a 128x128 region from the texture's bottom-left corner with the pivot at (0,0),
            // and also hands the sprite to UIController for its own display.
            profileAvatar = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2());
            UIController.ins.spFaceBook = profileAvatar;
        }
    }

    void DealWithAppLink(IAppLinkResult result)
    {
        AppLinkURL = url;
        Debug.Log("result: " + result.Url);
        Debug.Log(AppLinkURL);
    }

    public string url = "https://fb.me/YOUR_APP_LINK_ID";

    public void Share()
    {
        string urlGame = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME";
        FB.ShareLink(
            new System.Uri(
                urlGame), "Bomberman", "Welcome to play this game ", new Uri("http://cdn.example/images/iconbomberman.png"), ShareCallBack);
    }
    /// <summary>
    /// Checks cancel, then error, then a non-empty raw result, so only a completed share reaches
    /// the reward branch. NAVIGATESHARE selects the reaction: FREE dispatches further on SHAREFB
    /// (WIN or FREECOINS), and MISSION closes the mission share. Any other value still increments
    /// the share counter.
    /// </summary>
    void ShareCallBack(IResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("CANCEL");
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error onshare");
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            string nav = PlayerPrefs.GetString("NAVIGATESHARE");
            if (nav.Equals("FREE"))
            {
                string shareFb = PlayerPrefs.GetString("SHAREFB");
                if (shareFb.Equals("WIN"))
                {
                    GUIInGame.ins.shareFBSucces();
                }
                if (shareFb.Equals("FREECOINS"))
                {
                    FreeCoinsController.ins.showDialog(10);
                }
            }
            if (nav.Equals("MISSION"))
            {
                MissionController.ins.closeShare();
            }
            // GetInt returns 0 for a missing key, so the first successful share stores 1.
            int shareCount = PlayerPrefs.GetInt("SHARE");
            shareCount += 1;
            PlayerPrefs.SetInt("SHARE", shareCount);
        }
    }

    public void Invite()
    {
        FB.Mobile.AppInvite(new System.Uri(url), new Uri("http://cdn.example/Images/Logo.png"), InviteCallBack);
    }

    /// <summary>
    /// Uses the same check order as ShareCallBack. A success increments both INVITE_DAY and the
    /// running INVITE total; FBScripts.Invite opens the dialog only while INVITE_DAY is 0 or 1, so
    /// starting from 0, two successful invites reach 2 and block further ones.
    /// </summary>
    private void InviteCallBack(IResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("CANCEL");
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error Invite");
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            int dayInvited = PlayerPrefs.GetInt("INVITE_DAY");
            dayInvited += 1;
            PlayerPrefs.SetInt("INVITE_DAY", dayInvited);
            PlayerPrefs.SetInt("INVITE", PlayerPrefs.GetInt("INVITE") + 1);
        }
    }

    public void ShareWithUsers()
    {
        string share = "Come on baby";
        List<object> filter = new List<object>();
        // app_users limits the request dialog to friends who already use the app; the other
        // optional arguments are left null.
        filter.Add("app_users");
        FB.AppRequest(share, null, filter, null, null, null, null, ShareFriensCallback);
    }

    void ShareFriensCallback(IAppRequestResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("CANCEL");
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error Share");
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            Debug.Log("Share success");
        }
    }
    /// <summary>
    /// LIKE FP
    /// </summary>
    public void LikePage()
    {
        string url = "/me/likes/YOUR_PAGE_ID";
        FB.API(url, HttpMethod.GET, LikePageCallBack);
    }

    /// <summary>
    /// Any non-empty response body counts as success and opens the free-coins dialog with 500.
    /// </summary>
    private void LikePageCallBack(IResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("CANCEL");
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error Like: " + result.Error);
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            FreeCoinsController.ins.showDialog(500);
            Debug.Log("Like success");
        }
    }

    /// <summary>
    /// Field initializers read the screen size once, when the component is created, so captures
    /// keep that size after a later resolution or orientation change.
    /// </summary>
    int resWidth = Screen.width;
    int resHeight = Screen.height;

    public void TakeScreenshot()
    {
        // The camera renders into rt, which is made active because ReadPixels copies from
        // RenderTexture.active. The camera target and the active texture are cleared before rt is
        // destroyed, so the camera draws to the screen again and nothing still points at the freed
        // texture.
        RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
        Camera.main.GetComponent<Camera>().targetTexture = rt;
        Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.ARGB32, false);
        Camera.main.GetComponent<Camera>().Render();
        RenderTexture.active = rt;
        screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
        Camera.main.GetComponent<Camera>().targetTexture = null;
        RenderTexture.active = null;
        GameObject.Destroy(rt);
        byte[] bytes = screenShot.EncodeToPNG();
        GameObject.Destroy(screenShot);
        string filename = ScreenShotName(resWidth, resHeight);
        System.IO.File.WriteAllBytes(filename, bytes);
        Debug.Log(string.Format("Took screenshot to: {0}", filename));
        Application.OpenURL(filename);
    }

    public static string ScreenShotName(int width, int height)
    {
        // Example: a 1080x1920 capture gives screen_1080x1920_<timestamp>.png under
        // Application.persistentDataPath; timestamps have one-second resolution, so two captures
        // in the same second share a name and the later overwrites the earlier.
        return string.Format("{0}/screen_{1}x{2}_{3}.png", Application.persistentDataPath, width, height, System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }

    List<object> scoreList;

    /// <summary>
    /// Posts a score from 1 to 99 as a form field; Random.Range excludes its integer maximum.
    /// </summary>
    public void SetScore()
    {
        var scoreData = new Dictionary<string, string>();
        scoreData["score"] = UnityEngine.Random.Range(1, 100).ToString();
        FB.API("/me/scores", HttpMethod.POST, SetScoreCallback, scoreData);
    }

    void SetScoreCallback(IResult result)
    {
        Debug.Log("push score xxxxxxxx: " + result.RawResult);
    }
    /// <summary>
    /// FBScripts.CreateFriend looks friend display names up in this map to fill score labels.
    /// </summary>
    public Dictionary<string, int> scoreListrReturn = new Dictionary<string, int>();
    public void GetScore()
    {
        FB.API("/app/scores?fields=score,user.limit(30)", HttpMethod.GET, GetScoreCallback);
    }

    void GetScoreCallback(IResult result)
    {
        scoreList = Util.DeserializeScores(result.RawResult);
        foreach (object o in scoreList)
        {
            var entry = (Dictionary<string, object>)o;
            var user = (Dictionary<string, object>)entry["user"];
        }

        scoreListrReturn["Vuong Trung Duong"] = 1;
        scoreListrReturn["Hoang Lao Ta"] = 1;
        scoreListrReturn["Hong That Cong"] = 1;
        scoreListrReturn["Doan Chinh Thuan"] = 1;
    }
}
