/*
 * Runs the free-reward panel. Watching an ad and sharing on Facebook are each limited by a counter
 * in PlayerPrefs, so each works while its count is 0, 1 or 2. Liking the page gives a one-time
 * reward of 10, and rating opens the store page. navigateMenu remembers which action was started,
 * so that showDialog, when the reward arrives, raises the matching counter. getGift then credits
 * the shown amount as diamonds.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeCoinsController : MonoBehaviour
{

    [SerializeField]
    private GameObject gift;
    [SerializeField]
    private Text txtGift, txtWatch, txtShare;
    [SerializeField]
    private GameObject notReadyAds;
    [SerializeField]
    private GameObject waitNewDayDialog;
    [SerializeField]
    private GameObject loginFB;

    /// <summary>
    /// Amount shown in the last reward dialog. getGift credits it as diamonds.
    /// </summary>
    private int gold;
    public static FreeCoinsController ins;
    private int indexWatch;
    private int indexShare;

    [SerializeField]
    private GameObject doneLike, notLike;
    /// <summary>
    /// Records which limited action is in progress ("WATCH" or "SHARE") until showDialog consumes
    /// it.
    /// </summary>
    private string navigateMenu = string.Empty;
    private void Awake()
    {
        ins = this;
    }

    void OnEnable()
    {
        showLike();
    }

    private void showLike()
    {
        // A key that was never set reads as an empty string and shows as not liked.
        string check = PlayerPrefs.GetString("DONE_LIKE");
        doneLike.SetActive(check.Equals("YES"));
        notLike.SetActive(!check.Equals("YES"));
    }

    public void showDialog(int _gold)
    {
        loginFB.SetActive(false);
        gift.SetActive(true);
        gold = _gold;
        txtGift.text = _gold.ToString();
        // The counter rises only when the dialog follows a watch or share started here. Clearing
        // navigateMenu afterwards stops a later dialog from counting again.
        if (navigateMenu.Equals("WATCH"))
        {
            indexWatch++;
            PlayerPrefs.SetInt("FREECOIN_WATCH", indexWatch);
        }
        if (navigateMenu.Equals("SHARE"))
        {
            indexShare++;
            PlayerPrefs.SetInt("FREECOIN_SHARE", indexShare);
        }
        navigateMenu = string.Empty;
    }

    public void getGift()
    {
        // The shown amount goes to the diamond balance and is also added to the diamond mission
        // progress.
        UIController.ins.setDiamond(gold);
        UIController.ins.addDiamondMission(gold);
    }

    public void WatchVideo()
    {
        // The counter is read fresh from PlayerPrefs. Counts 0, 1 and 2 are allowed, so a count of
        // 3 shows the wait-for-new-day dialog.
        indexWatch = PlayerPrefs.GetInt("FREECOIN_WATCH");
        if (indexWatch < 3)
        {
            navigateMenu = "WATCH";
            PlayerPrefs.SetString("CONTINUE", "FreeCoins");
            if (AdsManager.adsManager.adsIsReady())
            {
                UIController.ins.addWatchVideo(1);
                AdsManager.adsManager.showRewardVideo();
            }
            else if (UnityAds.unityAds.adsIsReady())
            {
                UIController.ins.addWatchVideo(1);
                UnityAds.unityAds.ShowRewardedAd();
            }
            else
            {
                notReadyAds.SetActive(true);
            }
        }
        else
        {
            waitNewDayDialog.SetActive(true);
            AudioControl.ins.audioFailed();
        }
    }

    public void ShareFB()
    {
        // Same three-use limit as watching, using the share counter. The reward comes through the
        // Facebook login flow opened here.
        indexShare = PlayerPrefs.GetInt("FREECOIN_SHARE");
        if (indexShare < 3)
        {
            navigateMenu = "SHARE";
            loginFB.SetActive(true);
            PlayerPrefs.SetString("SHAREFB", "FREECOINS");
        }
        else
        {
            waitNewDayDialog.SetActive(true);
            AudioControl.ins.audioFailed();
        }
    }

    public void LikePage()
    {
        AudioControl.ins.audioSelected();
        // The reward is given only when the stored value is exactly "NO". It then becomes "YES",
        // so it is given once.
        if (PlayerPrefs.GetString("DONE_LIKE").Equals("NO"))
        {
            PlayerPrefs.SetString("DONE_LIKE", "YES");
            showLike();
            showDialog(10);
        }
        Application.OpenURL("https://www.facebook.com/ExampleGamePage/");
    }

    public void Rate5US()
    {
        PlayerPrefs.SetString("DONE_RATE", "TRUE");
        AudioControl.ins.audioSelected();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }

    void updateQuantity(Text text, int quantity)
    {
        // Formats progress as, for example, "(2/3)".
        text.text = "(" + quantity + "/3)";
    }
}
