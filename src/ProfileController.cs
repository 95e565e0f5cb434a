/*
 * Fills the profile screen each time it is enabled. The saved SELECTED_HERO name, trimmed, picks
 * which listHero child is visible and builds a Player. That Player's level, experience and type
 * drive the slider, the level text and two type images. Gold and diamond come from UIController,
 * while kills, wins, losses and the task count are read straight from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ProfileController : MonoBehaviour
{
    [SerializeField]
    private Image imgInfo1,imgInfo2;

    [SerializeField]
    private Sprite[] list_Info1, list_Info2;

    [SerializeField]
    private Text txtNameHero, txtGold, txtDiamond,txtKill,txtWin,txtLose,txtNumHero, txtLevel, txtExpSlider;

    [SerializeField]
    private Image imgSlider;

    [SerializeField]
    private Transform listHero;

    private void OnEnable()
    {
        string heroName = PlayerPrefs.GetString("SELECTED_HERO").Trim(' ');
        foreach (Transform child in this.listHero)
        {
            child.gameObject.SetActive(child.gameObject.name.Equals(heroName));
        }
        Player pl = new Player();
        pl.name = heroName;
        pl.init();
        this.txtNameHero.text = heroName;
        this.txtGold.text = UIController.ins.getCurrentGold() + "";
        this.txtDiamond.text = UIController.ins.getCurentDiamond() + "";
        txtKill.text = PlayerPrefs.GetInt("KILL_ENEMY")+"";
        txtWin.text = PlayerPrefs.GetInt("WIN") + "";
        txtLose.text = PlayerPrefs.GetInt("LOSE") + "";
        this.imgSlider.fillAmount = pl.getValueInSlide();
        // Evaluated left to right, so the numbers are added before the string is joined: level 0
        // shows "1", and level 4 shows "5".
        txtLevel.text = pl.level+1+"";
        this.txtExpSlider.text = pl.getExpSlider();
        this.txtNumHero.text = PlayerPrefs.GetInt("COMPLETE_TASK") + "";
        // Both return values are ignored; the calls matter only for the sprites they set.
        getBg(pl.type);
        getImg(pl.type);
    }

    /// <summary>
    /// Maps the element type to list_Info1 in the order ROCKY, FIRE, METAL, WOOD, WATER (indices 0
    /// to 4), so list_Info1 needs five sprites. An unknown type returns null and leaves imgInfo1
    /// with its previous sprite.
    /// </summary>
    private Sprite getBg(string _code)
    {
        switch (_code)
        {
            case "ROCKY":
                Sprite sp1 = list_Info1[0];
                imgInfo1.sprite = sp1;
                return sp1;
            case "FIRE":
                sp1 = list_Info1[1];
                imgInfo1.sprite = sp1;
                return sp1;
            case "METAL":
                sp1 = list_Info1[2];
                imgInfo1.sprite = sp1;
                return sp1;
            case "WOOD":
                sp1 = list_Info1[3];
                imgInfo1.sprite = sp1;
                return sp1;
            case "WATER":
                sp1 = list_Info1[4];
                imgInfo1.sprite = sp1;
                return sp1;
            default:
                return null;
        }
    }
    /// <summary>
    /// Uses the same mapping as getBg, applied to list_Info2 and imgInfo2.
    /// </summary>
    private Sprite getImg(string _code)
    {
        switch (_code)
        {
            case "ROCKY":
                Sprite sp1 = list_Info2[0];
                imgInfo2.sprite = sp1;
                return sp1;
            case "FIRE":
                sp1 = list_Info2[1];
                imgInfo2.sprite = sp1;
                return sp1;
            case "METAL":
                sp1 = list_Info2[2];
                imgInfo2.sprite = sp1;
                return sp1;
            case "WOOD":
                sp1 = list_Info2[3];
                imgInfo2.sprite = sp1;
                return sp1;
            case "WATER":
                sp1 = list_Info2[4];
                imgInfo2.sprite = sp1;
                return sp1;
            default:
                return null;
        }
    }
}
