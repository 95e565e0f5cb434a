/*
 * Shows a hero's detail card. init activates the child of listHero whose name matches and builds a
 * Player from the trimmed name to fill the stat texts. It also looks up the hero's special skill
 * as an Item to get its sprite and English description. UnlockFast and upgradeHero act on the hero
 * shown, read back from txtNameHero or pl, so init must run first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InfomationController : MonoBehaviour
{
    [SerializeField]
    private Image imgSkillSpecial;

    [SerializeField]
    private Text txtBoomCount, txtLife, txtRange, txtSpeed, txtTimeAlive, txtNameHero, txtNameSkill, txtDesKill;

    [SerializeField]
    private Transform listHero;

    [SerializeField]
    private UnityEngine.Rendering.SortingGroup sortGroup;

    [SerializeField]
    public GameObject btnBuy,btnUpgrade;

    private Player pl;
    /// <summary>
    /// Maps hero names to the index passed to SelectHeroController.onSelected; a name missing here
    /// makes UnlockFast throw KeyNotFoundException.
    /// </summary>
    private Dictionary<string, int> indexHero = new Dictionary<string, int>()
    {
        {"ROCKY",0},
        {"LADY MOON",1},
        {"RED FAIRY",2},
        {"TSUMUGAI",3},
        {"SUPERHEROU",4},
        {"SPAIDEY",5},
        {"BATMOON",6},
        {"ROBBINHUC",7},
        {"MANCAP",8},
        {"SONKUNKAI",9},
    };


    public void init(string input)
    {
        foreach (Transform child in this.listHero)
        {
            child.gameObject.SetActive(child.gameObject.name.Equals(input));
        }
         pl = new Player();
        pl.name = input.Trim(' ');
        pl.init();
        this.txtBoomCount.text = pl.boomCountStart + "";
        this.txtLife.text = pl.life + "";
        this.txtRange.text = pl.boomLength + "";
        this.txtSpeed.text = pl.speed + "";
        this.txtTimeAlive.text = pl.timeBoomAlive + "";
        // Stores input untrimmed; UnlockFast trims it again before the lookup.
        this.txtNameHero.text = input;

        // Skill codes use underscores. The label shows them as spaces, while the sprite path keeps
        // the raw code.
        this.txtNameSkill.text = pl.skillSpecial.Replace("_", " ");
        this.imgSkillSpecial.sprite = Resources.Load<Sprite>("Reward/ItemSpecial/" + pl.skillSpecial);

        Item item = new Item();
        item.code = pl.skillSpecial;
        item.type = "ITEMSPECIAL";
        item.init();
        txtDesKill.text = item.desEN;
    }


    void OnEnable()
    {
        this.btnBuy.SetActive(true);
        this.btnUpgrade.SetActive(false);
    }

    public void UnlockFast()
    {
        SelectHeroController.ins.onSelected(indexHero[this.txtNameHero.text.Trim(' ')]);
        disableSortGroup();
    }

    public void upgradeHero()
    {
        PlayerPrefs.SetString("NAVIGATE_UPGRADE", "HERO");
        UpgradeHeroController.ins.init(pl.name.Trim(' '));
    }

    public void disableSortGroup()
    {
        // The sorting layer flips between Default and UI, and UnlockFast drops it to Default after
        // selecting.
        this.sortGroup.sortingLayerName = "Default";
    }

    public void enableSortGroup()
    {
        this.sortGroup.sortingLayerName = "UI";
    }
}
