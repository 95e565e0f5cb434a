/*
 * Drives the Facebook panel: it picks the logged-in or logged-out UI, runs the login flow and
 * fills in the name, avatar and friend score rows. Profile data comes from FBManager, and when it
 * is not loaded yet, coroutines poll every frame and redraw the panel once it appears. FBlogin
 * starts the SDK login together with a 25-second watchdog that shows a retry dialog if loginDone
 * is still false. AuthCallback sets that flag and asks FBManager for the profile. The share,
 * invite, like and score buttons forward to FBManager, while GetScore builds the friend list here.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine.UI;

public class FBScripts : MonoBehaviour
{
    /// <summary>
    /// DealWithFBMenus toggles these two panels as a pair; the logged-in panel must contain a child
    /// named FriendList for the score rows.
    /// </summary>
    public GameObject UIFBisLoggedIn;
    public GameObject UIFBisLoggedOut;
    public GameObject UIFBUsername;
    public GameObject UIFBAvatar;
    /// <summary>
    /// Row prefab; GetScoreCallback expects children named FriendName, FriendScore and
    /// FriendAvatar.
    /// </summary>
    public GameObject FriendItem;
    [SerializeField]
    public GameObject child;

    [SerializeField]
    public GameObject loading;
    List<object> scoreList;
    [SerializeField]
    private GameObject loginSuccessDialog;
    [SerializeField]
    private GameObject loginFailedDialog;
    [SerializeField]
    private GameObject objLoginDialog;
    [SerializeField]
    private GameObject tryAgainDialog;
    [SerializeField]
    private GameObject obj2;

    [SerializeField]
    public Text txtAmountInvite;

    public bool isShowDialog = false;
    /// <summary>
    /// Set by AuthCallback or delayLogin; checkTimeOut reads it after 25 seconds.
    /// </summary>
    private bool loginDone = false;
    void Awake()
    {
        // Makes sure FBManager exists and the SDK is initializing. The menus first show the
        // current login state and are redrawn later by AuthCallback or the wait coroutines.
        FBManager.Instance.InitFB();
        DealWithFBMenus(FB.IsLoggedIn);
    }
    public bool isShowReward;
    IEnumerator checkTimeOut()
    {
        yield return new WaitForSeconds(25);
        // If login has not finished 25 seconds after FBlogin, the login dialog is swapped for the
        // retry dialog.
        if (!loginDone)
        {
            StopCoroutine(delayLogin());
            objLoginDialog.SetActive(false);
            tryAgainDialog.SetActive(true);
        }
    }
    /// <summary>
    /// Starts the watchdog, then samples FB.IsLoggedIn once, no sooner than the next frame;
    /// AuthCallback sets loginDone when a slower login completes.
    /// </summary>
    IEnumerator delayLogin()
    {
        StartCoroutine(checkTimeOut());
        yield return new WaitForSeconds(0);
        loginDone = FB.IsLoggedIn;
    }
    void SetInit()
    {
        Debug.Log("FB init done !");
        if (FB.IsLoggedIn)
        {
            Debug.Log("FB is Loggin In");
        }

        DealWithFBMenus(FB.IsLoggedIn);
    }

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

    //FB login
    public void FBlogin()
    {
        List<string> permissions = new List<string>();
        permissions.Add("public_profile");
        // Only the public_profile read permission is requested. The watchdog starts in the same
        // call, so its 25 seconds count from when the login dialog opens.
        FB.LogInWithReadPermissions(permissions, AuthCallback);
        StartCoroutine(delayLogin());
    }

    void AuthCallback(IResult result)
    {
        // An error shows the failure dialog and leaves the menus as they are; otherwise the SDK
        // login state decides between success and failure, and the menus are redrawn in either
        // case.
        if (result.Error != null)
        {
            Debug.Log(result.Error);
            loginFailedDialog.SetActive(true);
        }
        else
        {
            if (FB.IsLoggedIn)
            {
                Debug.Log("Loggin worked");
                // Marks login as finished for the watchdog and starts the profile download that
                // DealWithFBMenus waits on.
                loginDone = true;
                FBManager.Instance.isLoggin = true;
                FBManager.Instance.GetProfile();
                if (isShowDialog)
                {
                    AudioControl.ins.audioFBLoginTrue();
                }
            }
            else
            {          
                Debug.Log("FB Login failed");
                if (isShowDialog)
                {
                    AudioControl.ins.audioFailed();
                }
            }
            DealWithFBMenus(FB.IsLoggedIn);
        }
    }

    void DealWithFBMenus(bool isLoggedIn)
    {
        if (isLoggedIn)
        {
            UIFBisLoggedIn.SetActive(true);
            UIFBisLoggedOut.SetActive(false);

            // Name and avatar are handled separately because FBManager's requests finish
            // independently. A missing one starts a coroutine that redraws the whole panel once it
            // arrives.
            if (FBManager.Instance.profileName != null)
            {
                var UIusername = UIFBUsername.GetComponent<Text>();
                UIusername.text = "Hi " + FBManager.Instance.profileName;
                UIFBUsername.GetComponent<Text>().text = FBManager.Instance.profileName;
            }
            else
            {
                StartCoroutine(WaitProfileName());
            }

            if (FBManager.Instance.profileAvatar != null)
            {
                var UIAvatar = UIFBAvatar.GetComponent<Image>();
                UIAvatar.sprite = FBManager.Instance.profileAvatar;
            }
            else
            {
                StartCoroutine(WaitProfileAvatar());
            }

        }
        else
        {
            UIFBisLoggedIn.SetActive(false);
            UIFBisLoggedOut.SetActive(true);
        }
    }

    void DealWithUserName(IResult result)
    {
        var UIusername = UIFBUsername.GetComponent<Text>();
        if (result.Error == null)
        {
            UIusername.text = result.ResultDictionary["name"].ToString();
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
            var UIAvatar = UIFBAvatar.GetComponent<Image>();
            UIAvatar.sprite = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2());
        }
    }

    IEnumerator WaitProfileName()
    {
        // Polls once per frame; the redraw then uses FBManager.isLoggin rather than the SDK state.
        while (FBManager.Instance.profileName == null)
        {
            yield return null;
        }

        DealWithFBMenus(FBManager.Instance.isLoggin);
    }

    IEnumerator WaitProfileAvatar()
    {
        while (FBManager.Instance.profileAvatar == null)
        {
            yield return null;
        }

        DealWithFBMenus(FBManager.Instance.isLoggin);
    }

    public void Share()
    {
        FBManager.Instance.Share();
    }

    public void LiekPage()
    {
        FBManager.Instance.LikePage();
    }

    public void Invite()
    {
        // Allows an invite only while INVITE_DAY is 0 or 1. FBManager increments it on each
        // successful invite, and the label shows the count against a limit of 2, for example 1/2.
        int dayInvited = PlayerPrefs.GetInt("INVITE_DAY");
        if (dayInvited <= 1)
        {
            FBManager.Instance.Invite();
            txtAmountInvite.text = PlayerPrefs.GetInt("INVITE_DAY") + "/2";
        }
    }

    public void ShareWithFriends()
    {
        FBManager.Instance.ShareWithUsers();
    }

    public void GetScore()
    {
        //Clear friend list
        Transform friendListTrans = UIFBisLoggedIn.transform.Find("FriendList");
        // Every existing row is destroyed first. Destroy is deferred to the end of the frame, so
        // removing children during the loop does not disturb it, and the callback rebuilds the
        // list from empty.
        foreach (Transform child in friendListTrans)
        {
            Destroy(child.gameObject);
        }
        FB.API("/app/scores?fields=score,user.limit(30)", HttpMethod.GET, GetScoreCallback);
    }

    void GetScoreCallback(IResult result)
    {
        scoreList = Util.DeserializeScores(result.RawResult);

        foreach (object o in scoreList)
        {
            var entry = (Dictionary<string, object>)o;
            var user = (Dictionary<string, object>)entry["user"];

            GameObject myFriend = Instantiate(FriendItem);
            Transform parent = UIFBisLoggedIn.transform.Find("FriendList");
            myFriend.transform.SetParent(parent);
            // SetParent keeps the world transform by default, so scale, z position and rotation
            // are reset here to make the row sit flat in the list layout.
            myFriend.transform.localScale = new Vector3(1, 1, 1);
            RectTransform myRectTransform = myFriend.GetComponent<RectTransform>();
            myRectTransform.localPosition = new Vector3(myRectTransform.localPosition.x, myRectTransform.localPosition.y, 0);
            myRectTransform.localRotation = Quaternion.Euler(Vector3.zero);
            Transform friendNameText = myFriend.transform.Find("FriendName");
            Transform friendScoreText = myFriend.transform.Find("FriendScore");
            Text friendName = friendNameText.GetComponent<Text>();
            Text friendScore = friendScoreText.GetComponent<Text>();


            friendName.text = user["name"].ToString();
            friendScore.text = entry["score"].ToString();

            //FRIEND AVATAR
            Transform friendAvatarLoad = myFriend.transform.Find("FriendAvatar");
            Image friendAvatarImage = friendAvatarLoad.GetComponent<Image>();
            // Each row requests its own 100x100 picture. The lambda captures that row's Image, so
            // replies arriving in any order land on the right row.
            FB.API(Util.GetPictureURL(user["id"].ToString(), 100, 100), HttpMethod.GET, delegate (IGraphResult pictureResult)
            {
                if (pictureResult.Error != null)
                {
                    Debug.Log(pictureResult.Error);
                }
                else
                {
                    friendAvatarImage.sprite = Sprite.Create(pictureResult.Texture, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
                }
            });
        }
    }

    public void SetScore()
    {
        FBManager.Instance.SetScore();
    }

    public void TakeScreen()
    {
        FBManager.Instance.TakeScreenshot();
    }

    void FriendCallBack(IGraphResult result)
    {
        // Expects a data list of objects that each hold a name and an id, and builds one row per
        // friend.
        List<object> data = (List<object>)result.ResultDictionary["data"];
        foreach (object o in data)
        {
            Dictionary<string, object> item = (Dictionary<string, object>)o;
            CreateFriend(item["name"].ToString(), item["id"].ToString());
        }
    }

    void CreateFriend(string name, string id)
    {
        GameObject myFriend = Instantiate(FriendItem);
        Transform parent = UIFBisLoggedIn.transform.Find("FriendList");
        myFriend.transform.SetParent(parent);
        myFriend.transform.localScale = new Vector3(1, 1, 1);
        myFriend.GetComponent<RectTransform>().localPosition = new Vector3(myFriend.GetComponent<RectTransform>().localPosition.x, myFriend.GetComponent<RectTransform>().localPosition.y, 0);
        myFriend.GetComponent<RectTransform>().localRotation = Quaternion.Euler(Vector3.zero);
        // GetComponentInChildren returns the first match, checking the item itself before its
        // children; the same lookup picks the Image for the avatar below.
        myFriend.GetComponentInChildren<Text>().text = name;


        // Scores come from FBManager.scoreListrReturn, keyed by display name; a friend without an
        // entry keeps the prefab's score text.
        if (FBManager.Instance.scoreListrReturn.ContainsKey(name))
        {
            int score = FBManager.Instance.scoreListrReturn[name];
            myFriend.transform.Find("FriendScore").GetComponent<Text>().text = score.ToString();
        }
        FB.API(id + "/picture?width=100&height=100", HttpMethod.GET, delegate (IGraphResult result)
        {
            myFriend.GetComponentInChildren<Image>().sprite = Sprite.Create(result.Texture, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
        });
    }
}
