/*
 * Drives the mission panel through a static instance. Enabling it always opens the daily tab,
 * onSected swaps between the daily (1) and trophy (2) tabs and their buttons, and the share
 * methods swap objChild for the share view. Rewards are announced by setting the texts with
 * showContentDialog and opening the dialog with showDialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionController : MonoBehaviour
{
    [SerializeField]
    private GameObject daily, trophy, objChild, objShareFB;

    [SerializeField]
    private ButtonMission btnDaily, btnTrophy;

    public static MissionController ins;

    [SerializeField]
    public Sprite sp_Gold, sp_Diamond;

    [SerializeField]
    private GameObject getSuccessDialog;

    [SerializeField]
    private Image dialog_imgGoldDiamond;

    [SerializeField]
    private Text txtGoldDiamond,txtExp;

    private void Awake()
    {
        ins = this;
    }

    private void OnEnable()
    {
        onSected(1);
    }

    public void showDialog()
    {
        AudioControl.ins.audioChange();
        getSuccessDialog.SetActive(true);
        // Expects a child named bg with an Animator holding a dialog_open state; without that
        // child, Find returns null and the call throws.
        getSuccessDialog.transform.Find("bg").GetComponent<Animator>().Play("dialog_open");
    }

    public void showContentDialog(int _valGoldDiamond,Sprite sp,int _valExp)
    {
        txtGoldDiamond.text = _valGoldDiamond.ToString();
        txtExp.text = _valExp.ToString();
    }

    public void onSected(int id)
    {
        if (id == 1)
        {
            daily.SetActive(true);
            trophy.SetActive(false);
            btnDaily.onSelected();
            btnTrophy.offSelected();
        }
        if (id == 2)
        {
            daily.SetActive(false);
            trophy.SetActive(true);
            btnDaily.offSelected();
            btnTrophy.onSelected();
        }
    }

    public void openShareFB()
    {
        objChild.SetActive(false);
        objShareFB.SetActive(true);
    }

    public void closeShare()
    {
        objChild.SetActive(true);
        objShareFB.SetActive(false);
    }
}
