/*
 * Drives the pre-match screen where the player picks a hero, fills three item slots and three
 * power slots, and chooses a type-boom, an effect-boom and a pet, keeping those choices in
 * PlayerPrefs. OnEnable rebuilds the screen from saved keys. It restores the left-side previews
 * and reselects the saved hero through onSelectedHero, which clears the item slots and puts the
 * hero's default skill in slot 0; it may also start the first unfinished tutorial step. The open
 * methods fill each picker from saved state and then call the matching onSelected method, which
 * updates the detail panel and, for owned entries, the slot or preview. Slot choices live in
 * listNumItem and listNumPower, indexed by numChooseSlotItem and numChooseSlotPower, and are
 * written back as comma-separated strings. Quick-buy dialogs are fed by buyItemFast, and after a
 * purchase updateWhenBuy applies the bought entry at the shared static idSaveBuyFast.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ReadyPlayController : MonoBehaviour
{
    #region MEMBERS

    /// <summary>
    /// Static handle to the instance, set in Awake; if several instances awaken, only the last one
    /// is kept.
    /// </summary>
    public static ReadyPlayController ins;

    /// <summary>
    /// Sprite put back on every item slot image by resetWhenSelectNewHero.
    /// </summary>
    [SerializeField] UnityEngine.Sprite slotPickUpNormal;
    /// <summary>
    /// Both canvases are put on the UI sorting layer at order 0 by OnEnable and resetGuide.
    /// </summary>
    [SerializeField] private Canvas canvas;
    [SerializeField] private Canvas canvas2;

    /// <summary>
    /// Type-boom entry currently marked as chosen; openTypeBoom and updateWhenBuy replace it and
    /// set its isSelected flag.
    /// </summary>
    [SerializeField] public RPSelectTypeBoomUI saveTypeBoomSelected;
    [SerializeField] public RPSelectEffectUI saveEffectBoomSelected;
    [SerializeField] private GameObject requiedLevelDialog;
    [SerializeField] private Text txtRequired;
    #region PLAYERINFO
    [SerializeField] private Image imgPlay;

    /// <summary>
    /// Scrolled horizontally by OnEnable to the x offset that dicPosHero holds for the saved hero.
    /// </summary>
    [SerializeField] private RectTransform rectTrans;
    /// <summary>
    /// Hero entries; a hero's position here is its value in dicHero, and idSave points into this
    /// list.
    /// </summary>
    [SerializeField] private List<SelectHeroReady> listHero;

    /// <summary>
    /// Children are matched by name to the selected hero in onSelectedHero; a child named
    /// effectSelectHero stays active for every hero.
    /// </summary>
    [SerializeField] private Transform listShowPlayer;
    #endregion

    #region INIT
    /// <summary>
    /// Sorting group whose layer toggles between Default (disableSortList) and UI (returnSortList).
    /// </summary>
    [SerializeField] private UnityEngine.Rendering.SortingGroup sortList;
    [SerializeField] private GameObject objBtnPlay;
    [SerializeField] private GameObject objUnlockDialog;
    [SerializeField] private GameObject objBuyCardDialog;
    [SerializeField] private GameObject objIntroduce;
    [SerializeField] public GameObject objBuyCard;
    [SerializeField] public GameObject objUnlock;
    [SerializeField] public GameObject objUpgradeHero;
    [SerializeField] private Image avatarHero;
    [SerializeField] private Image avatarHeroUpgrade;
    [SerializeField] private Image imgSkill;
    [SerializeField] private Text txtDesSkill;
    [SerializeField] private Text txtLevel;
    [SerializeField] private Text txtLevelUpgrade;
    [SerializeField] private Text txtCardHave;

    /// <summary>
    /// Only one of these two tables is active at a time: Navigate_PickUp and Navigate_Info flip
    /// them and swap the tab sprites.
    /// </summary>
    [SerializeField] private GameObject tablePICKUP;
    [SerializeField] private GameObject tableINFO;

    [SerializeField] private Text txtTypePlayer;
    [SerializeField] private Image imgSkillType;

    [SerializeField] private Sprite chooseBtn;
    [SerializeField] private Sprite notChooseBtn;
    [SerializeField] private Image imgBtnPickUp;
    [SerializeField] private Image imgBtnInfo;

    /// <summary>
    /// Shows the owned amount of the picked item; it is set to 1 when the entry is the hero's
    /// default skill and none is owned.
    /// </summary>
    [SerializeField] public Text txtQuantityItem;
    [SerializeField] public Text txtQuantityPower;

    [SerializeField] private Text txtDamage;
    [SerializeField] private Text txtHP;
    [SerializeField] private Text txtRange;
    [SerializeField] private Text txtSpeed;
    [SerializeField] private Text txtQuantity;
    [SerializeField] private Text txtTime;
    #endregion

    #region CHOOSEITEM
    /// <summary>
    /// Images of the three item slots, indexed like listNumItem.
    /// </summary>
    [SerializeField] List<Image> listImgITEM;
    [SerializeField] List<Image> listImgPOWER;

    /// <summary>
    /// Item sprites indexed by item id, the same index used for listRPItem and for the values kept
    /// in listNumItem; getImgSkill finds the default skill here by sprite name.
    /// </summary>
    public List<Sprite> listSpriteITEM;
    public List<Sprite> listSpritePOWER;
    /// <summary>
    /// Hero portraits read one position past the hero index: onSelectedHero uses index + 1, and
    /// Navigate_BuyCard uses idSaveBuyHeroFast, which already holds index + 1.
    /// </summary>
    public List<Sprite> listImgHero;
    [SerializeField] private Sprite resetImage;

    [SerializeField] GameObject CHOOSEITEM;
    [SerializeField] GameObject CHOOSEPOWER;
    [SerializeField] GameObject CHILD;

    [SerializeField] Image imgChooseItem;
    [SerializeField] Image imgChoosePower;
    [SerializeField] Image imgChooseTypeBoom;
    [SerializeField] Image imgChooseEffectBoom;
    [SerializeField] UnityEngine.UI.Image imgChoosePet;

    [SerializeField] Text txtUseForItem;
    [SerializeField] Text txtNameChooseItem;

    [SerializeField] Text txtUseForPower;
    [SerializeField] Text txtNameChoosePower;

    [SerializeField] Text txtDescripTypeBoom;
    [SerializeField] Text txtNameTypeBoom;

    [SerializeField] Text txtDescripEffectBoom;
    [SerializeField] Text txtNameEffectBoom;

    [SerializeField] Text txtDescripPet;
    [SerializeField] Text txtNamePet;

    [SerializeField] List<Sprite> listSpriteEFFECTBOOM;
    [SerializeField] List<Sprite> listSpriteTYPEBOOM;
    [SerializeField] List<Sprite> listSpritePET;
    /// <summary>
    /// Item entries; every loop over this list in this class skips index 0, so selectable ids start
    /// at 1.
    /// </summary>
    [SerializeField] List<RPSelectItemUI> listRPItem;
    [SerializeField] List<RPSelectPowerUI> listRPPower;
    /// <summary>
    /// Parallel to list_TypeBoomHave and listSpriteTYPEBOOM; an entry's position is its value in
    /// indexTypeBoom.
    /// </summary>
    [SerializeField] public List<RPSelectTypeBoomUI> listChooseTypeBoom;
    [SerializeField] public List<RPSelectEffectUI> listChooseEffectBoom;
    /// <summary>
    /// Pet entries shifted by one against indexPet, so the pet code whose value is n sits at n + 1.
    /// </summary>
    [SerializeField] List<RPSelectPetUI> listChoosePet;
    /// <summary>
    /// Read only for the price-lookup name of an effect in buyItemFast, at the same index as
    /// listSpriteEFFECTBOOM.
    /// </summary>
    [SerializeField] List<Sprite> listShowEffectSPRITE;
    [SerializeField] List<GameObject> tableChooseItem;
    [SerializeField] List<GameObject> tableChoosePower;
    /// <summary>
    /// Slot (0 to 2) that item picks write into; set by onSelectedSlotItem.
    /// </summary>
    public int numChooseSlotItem;
    public int numChooseSlotPower;
    /// <summary>
    /// Item ids held in the three item slots, with 0 meaning empty. The array is created only in
    /// OnEnable, so the item methods need the object to have been enabled once.
    /// </summary>
    int[] listNumItem;
    /// <summary>
    /// Power ids in the three power slots; OnEnable replaces the array with zeros each time the
    /// screen is shown.
    /// </summary>
    int[] listNumPower = new int[3];

    [SerializeField] GameObject chooseTypeBoom;
    [SerializeField] GameObject chooseEffectBoom;
    [SerializeField] GameObject choosePet;

    /// <summary>
    /// Parents of the left-side previews: the child whose name matches the current choice is shown
    /// and all others are hidden.
    /// </summary>
    [SerializeField] private Transform imgChooseTypeLeft;
    [SerializeField] private Transform imgChooseEffectLeft;
    [SerializeField] private Transform imgChoosePetLeft;
    #region BOXSKILLHAVE
    /// <summary>
    /// Parallel to listChooseTypeBoom; openTypeBoom compares each object's name with the saved type
    /// to decide which entry to equip.
    /// </summary>
    [SerializeField] public List<GameObject> list_TypeBoomHave;
    [SerializeField] public List<GameObject> list_EffectBoomHave;
    [SerializeField] public List<GameObject> list_PetHave;

    /// <summary>
    /// Saved codes read from PlayerPrefs by the open methods; str_Pet starts empty, which openPet
    /// treats as no saved pet.
    /// </summary>
    string str_TypeBoom;
    string str_EffectBoom;
    string str_Pet = string.Empty;
    #endregion
    #endregion

    /// <summary>
    /// Index into listHero of the hero last selected; being static, it survives when the screen is
    /// disabled and reopened.
    /// </summary>
    public static int idSave = 0;
    /// <summary>
    /// Index of the entry that the quick-buy dialog and updateWhenBuy act on, in whichever list
    /// matches the type; it is read here but not written in this class.
    /// </summary>
    public static int idSaveBuyFast = 0;
    /// <summary>
    /// Hero index plus one, set by onSelectedHero; it indexes listImgHero directly, and listHero
    /// after one is subtracted.
    /// </summary>
    public static int idSaveBuyHeroFast = 0;
    /// <summary>
    /// Item code of the selected hero's default skill, set by getImgSkill; applySlotSkillDefault
    /// needs it to be a key of dicItem.
    /// </summary>
    public string skillDefault = string.Empty;
    public int siblingIndex;

    /// <summary>
    /// Hero code as passed to getAvatarHero, possibly padded with spaces; Navigate_BuyCard trims it
    /// before the price lookup.
    /// </summary>
    string nameHeroSelected = string.Empty;
    int priceBuyHeroFast;
    [SerializeField] GameObject loading;

    [SerializeField] public GameObject btnBuyItem;
    [SerializeField] public GameObject btnBuyTypeBoom;
    [SerializeField] public GameObject btnBuyEffectBoom;
    [SerializeField] public GameObject btnBuyPower;
    [SerializeField] public GameObject btnBuyPet;
    [SerializeField] GameObject objBuyItemFastDialog;
    [SerializeField] GameObject notEnoughtGoldDialog;
    public BuyItemFast BIF;
    [SerializeField] GameObject buyHeroSuccessDialog;
    #region GUIDE
    [SerializeField] List<GameObject> listGuide_Type;
    [SerializeField] List<GameObject> listGuide_Effect;
    [SerializeField] List<GameObject> listGuide_Pet;
    [SerializeField] List<GameObject> listGuide_Hero;
    [SerializeField] List<GameObject> listGuide_Upgrade;
    [SerializeField] List<GameObject> listGuide_Item;
    [SerializeField] List<GameObject> listGuide_Power;
    #endregion
    [SerializeField] private Image imgBuyHeroFast;
    [SerializeField] private Text txtPriceBuyHeroFast;

    [SerializeField] GameObject btnGold;
    #region DICTIONARY
    /// <summary>
    /// Maps a skill code to its item id so applySlotSkillDefault can fill slot 0; for example
    /// CARD_BOOM gives id 3, so slot 0 shows listSpriteITEM[3].
    /// </summary>
    Dictionary<string, int> dicItem = new Dictionary<string, int>()
        {
          {"BOOM_ARLARM",1},
          {"POWER_GHOST",2},
          {"CARD_BOOM",3},
           {"CARD_KICK_BOOM",4},
           {"CARD_ICE_BOUND",5},
           {"CARD_HP",6},
            {"CARD_SUPER_ARMOR",7},
            {"CARD_TRIGGER_WALL",8},
        };

    /// <summary>
    /// Maps the saved hero name, after trimming, to its position in listHero.
    /// </summary>
    Dictionary<string, int> dicHero = new Dictionary<string, int>()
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

    /// <summary>
    /// Horizontal offset for rectTrans per hero, so the saved hero scrolls into view; for example
    /// LADY MOON moves the list to x = -75 with y unchanged. The last three heroes share -510.
    /// </summary>
    Dictionary<string, int> dicPosHero = new Dictionary<string, int>()
        {
            {"ROCKY",0},
            {"LADY MOON",-75},
            {"RED FAIRY",-145},
            {"TSUMUGAI",-218},
            {"SUPERHEROU",-295},
            {"SPAIDEY",-365},
            {"BATMOON",-440},
            {"ROBBINHUC",-510},
            {"MANCAP",-510},
            {"SONKUNKAI",-510},
        };

    public static Dictionary<string, int> LEVEL_BUY_ITEM = new Dictionary<string, int>()
    {
        {"BOOM_ARLARM",5},
        {"POWER_GHOST",10},
        {"CARD_HP",5},
        {"CARD_BOOM",5},
        {"CARD_KICK_BOOM",10},
        {"CARD_TRIGGER_WALL",10},
        {"CARD_WATER",10},
        {"CARD_ICE",10},
        {"CARD_SUPER_ARMOR",10},
        {"CARD_ICE_BOUND",10}
    };

    /// <summary>
    /// Pet code to position; listChoosePet holds each pet at position + 1, so PET_TIGER (3) is
    /// entry 4.
    /// </summary>
    Dictionary<string, int> indexPet = new Dictionary<string, int>()
    {
            {"PET_TURTLE",0},
            {"PET_DONKEY",2},
            {"PET_OSTRICK",1},
            {"PET_TIGER",3},
            {"PET_ELEPHANT",4},
            {"PET_DRAGON",5},

        };

    /// <summary>
    /// Saved type-boom code to its index in listChooseTypeBoom and listSpriteTYPEBOOM; the saved
    /// value must be one of these keys, or openTypeBoom throws KeyNotFoundException.
    /// </summary>
    Dictionary<string, int> indexTypeBoom = new Dictionary<string, int>()
        {
            {"BOOM_DEFAULT",0},
            {"BOOM_GREEN_1EYES",6},
            {"BOOM_SUPERMAN_PINK",3},
            {"BOOM_HALOWEEN",1},
            {"BOOM_FOX",5},
            {"BOOM_SNOW",4},
             {"BOOM_BLUE_1EYES",2},
        };

    /// <summary>
    /// Same role for effect codes and listChooseEffectBoom, used by openEffectBoom.
    /// </summary>
    public static Dictionary<string, int> indexEffectBoom = new Dictionary<string, int>()
        {
            {"TYPE_DEFAULT",0},
            {"TYPE_LIGHT",6},
            {"TYPE_RED_HEART",3},
            {"TYPE_GREEN",1},
            {"TYPE_VIOLET",2},
            {"TYPE_WHITE",5},
            {"TYPE_STAR",4}

        };

    public static Dictionary<string, int> indexItem = new Dictionary<string, int>()
     {
           {"BOOM_ARLARM",0},
          {"POWER_GHOST",1},
          {"CARD_HP",5},
          {"CARD_BOOM",2},
           {"CARD_KICK_BOOM",3},
           {"CARD_TRIGGER_WALL",7},
           {"CARD_SUPER_ARMOR",6},
           {"CARD_ICE_BOUND",4},
     };
    #endregion

    #endregion
    #region UNITY_FUNCTION

    /// <summary>
    /// Unity calls Awake before OnEnable on the same object, so ins is set before the screen first
    /// builds itself.
    /// </summary>
    private void Awake()
    {
        ins = this;
    }
    /// <summary>
    /// Runs each time the screen is shown. It applies the tutorial or canvas setup, recreates the
    /// slot arrays, opens the pick-up tab and reinitialises the hero entries. It then restores the
    /// saved type-boom, effect, hero and pet.
    /// </summary>
    private void OnEnable()
    {
        // When DONESTEP is YES, the tutorial check decides the canvas setup; otherwise both
        // canvases go straight to UI order 0.
        if (PlayerPrefs.GetString("DONESTEP").Equals("YES"))
        {
            resetGuide();
        }
        else
        {
            canvas.sortingLayerName = "UI";
            canvas.sortingOrder = 0;
            canvas2.sortingLayerName = "UI";
            canvas2.sortingOrder = 0;
        }
        // The arrays are recreated before onSelectedHero below, which writes into listNumItem; as
        // a result, power slots start empty on every opening.
        listNumPower = new int[3];
        listNumItem = new int[3];

        Navigate_PickUp();
        // Each hero entry is reinitialised before the saved hero is reselected further down.
        for (int i = 0; i < listHero.Count; i++)
        {
            listHero[i].init2();
        }
        UIController.ins.enableTop();

        #region SAVE_PLAYER

        // Saved codes use BOOM_DEFAULT and TYPE_DEFAULT, while the preview children for the
        // default are named DEFAULT, hence the remap.
        string typeBoom = PlayerPrefs.GetString("SAVE_TYPEBOOM");
        if (typeBoom.Equals("BOOM_DEFAULT"))
        {
            typeBoom = "DEFAULT";
        }

        string effectBoom = PlayerPrefs.GetString("SAVE_EFFECTBOOM");
        if (effectBoom.Equals("TYPE_DEFAULT"))
        {
            effectBoom = "DEFAULT";
        }

        // Shows only the preview child named after the saved type; if no child matches, every
        // child is hidden.
        foreach (Transform go in imgChooseTypeLeft)
        {
            if (go.gameObject.name.Equals(typeBoom))
            {
                go.gameObject.SetActive(true);
            }
            else
            {
                go.gameObject.SetActive(false);
            }
        }

        foreach (Transform go in imgChooseEffectLeft)
        {
            if (go.gameObject.name.Equals(effectBoom))
            {
                go.gameObject.SetActive(true);
            }
            else
            {
                go.gameObject.SetActive(false);
            }
        }
        #region SELECTEDHERO
        // Trim is needed because names are stored with padding spaces elsewhere. If the name
        // matches no entry, no hero is selected and the item slots keep the zeros set above.
        string nameSelected = PlayerPrefs.GetString("SELECTED_HERO").Trim(' ');

        // Selecting through onSelectedHero also resets the item slots and fills slot 0 with
        // skillDefault.
        foreach (KeyValuePair<string, int> entry in dicHero)
        {
            if (entry.Key.Equals(nameSelected))
            {
                onSelectedHero(entry.Value);
                break;
            }
        }

        // The loop does not stop at the match, but keys are unique, so at most one offset is
        // applied; an unknown name leaves the list where it was.
        foreach (KeyValuePair<string, int> entry in dicPosHero)
        {
            if (entry.Key.Equals(nameSelected))
            {
                rectTrans.localPosition = new Vector2(entry.Value, rectTrans.localPosition.y);
            }
        }

        #endregion
        // GetString returns an empty string for a missing key, and that case falls back to the
        // DEFAULT preview.
        string petSave = PlayerPrefs.GetString("SAVE_PET");
        if (petSave == null || petSave == string.Empty)
        {
            petSave = "DEFAULT";
        }
        foreach (Transform go in imgChoosePetLeft)
        {
            if (go.gameObject.name.Equals(petSave))
            {
                go.gameObject.SetActive(true);
            }
            else
            {
                go.gameObject.SetActive(false);
            }
        }

        #endregion

    }

    /// <summary>
    /// Starts only the first unfinished tutorial step, in the order type, effect, pet, upgrade,
    /// item, power. Only the exact value NO counts as unfinished, so a missing key or any other
    /// value skips that step. DONE_READY set to anything other than NO skips all of them.
    /// </summary>
    private void resetGuide()
    {
        if (PlayerPrefs.GetString("DONE_READY").Equals("NO"))
        {
            canvas.sortingLayerName = "UI";
            canvas.sortingOrder = 0;
            canvas2.sortingLayerName = "UI";
            canvas2.sortingOrder = 0;

            #region GUIDE
            //TYPE BOOM NOT DONE - EFFECT NOT DONE - PET NOT DONE - UPGRADE NOT DONE - ITEM NOT DONE - POWER NOT DONE
            if (PlayerPrefs.GetString("DONE_TYPEBOOM").Equals("NO"))
            {
                enableStepTYPE();
            }
            //EFFECT NOT DONE - PET NOT DONE - UPGRADE NOT DONE - ITEM NOT DONE - POWER NOT DONE
            else if (PlayerPrefs.GetString("DONE_EFFECTBOOM").Equals("NO"))
            {
                enableStepEFFECT();
            }
            // PET NOT DONE -UPGRADE NOT DONE - ITEM NOT DONE - POWER NOT DONE
            else if (PlayerPrefs.GetString("DONE_PET").Equals("NO"))
            {
                enableStepPET();
            }
            //UPGRADE NOT DONE - ITEM NOT DONE - POWER NOT DONE
            else if (PlayerPrefs.GetString("DONE_UPGRADEHERO").Equals("NO"))
            {
                enableStepUPGRADE();
            }
            //ITEM NOT DONE - POWER NOT DONE
            else if (PlayerPrefs.GetString("DONE_ITEMPOWER").Equals("NO"))
            {
                enableStepITEM();
            }
            //POWER NOT DONE
            else if (PlayerPrefs.GetString("DONE_POWER").Equals("NO"))
            {
                enableStepPOWER();
            }

            #endregion
        }

    }

    #endregion
    #region NAVIGATE

    // dieu huong giao dien "Chon nguoi choi"
    public void Navigate_PickUp()
    {
        tablePICKUP.SetActive(true);
        tableINFO.SetActive(false);
        imgBtnPickUp.sprite = chooseBtn;
        imgBtnInfo.sprite = notChooseBtn;
    }

    // dieu huong giao dien Nhan vat chua duoc mo khoa
    public void Navigate_Unlock()
    {
        // Shows the mask and stores READYPLAY under NAVIGATE_SELECTHERO; nothing else on this
        // screen changes.
        UIController.ins.enableMask();
        PlayerPrefs.SetString("NAVIGATE_SELECTHERO", "READYPLAY");
    }

    /// <summary>
    /// Prepares the quick hero-buy dialog. It drops the hero list behind other UI, stores READYPLAY
    /// as the shop return marker, and prices the hero as card count times card price; 10 cards at
    /// 50 each would give 500. nameHeroSelected must already be set by getAvatarHero, and its
    /// trimmed value must be a key of priceCard.
    /// </summary>
    public void Navigate_BuyCard()
    {
        disableSortList();
        PlayerPrefs.SetString("SAVENAVIGATESHOP", "READYPLAY");
        PlayerPrefs.SetString("BACKSHOP", "READYPLAY");
        imgBuyHeroFast.sprite = listImgHero[idSaveBuyHeroFast];
        priceBuyHeroFast = HERODEFINE.AMOUNT_HEROCARD_UNLOCL * PRICEDEFINE.priceCard[nameHeroSelected.Trim(' ')];
        txtPriceBuyHeroFast.text = priceBuyHeroFast.ToString();
    }

    /// <summary>
    /// Compares current gold with the price computed in Navigate_BuyCard, so that method must run
    /// first. On success it deducts by passing the negated price to setGold, saves the hero as
    /// unlocked, swaps the buy button for the upgrade and play objects, and refreshes the hero
    /// entry.
    /// </summary>
    public void buyHeroFast()
    {
        if (UIController.ins.getCurrentGold() >= priceBuyHeroFast)
        {
            AudioControl.ins.audioChange();
            buyHeroSuccessDialog.SetActive(true);
            UIController.ins.setGold(-priceBuyHeroFast);
            Player _player = new Player();
            _player.name = nameHeroSelected;
            _player.init();
            _player.unLock = true;
            _player.saveData();
            objUpgradeHero.SetActive(true);
            objBuyCard.SetActive(false);
            objBtnPlay.SetActive(true);

            //GA
            UIController.ins.writeGA(nameHeroSelected, 1);
            UIController.ins.addHero(1, nameHeroSelected);
            // idSaveBuyHeroFast holds the hero index plus one, so subtracting one targets the
            // bought hero in listHero.
            listHero[idSaveBuyHeroFast - 1].init2();
        }
        else
        {
            // Not enough gold: the dialog and the gold button are shown and the failure sound
            // plays; no gold is deducted.
            notEnoughtGoldDialog.SetActive(true);
            btnGold.SetActive(true);
            AudioControl.ins.audioFailed();
        }
    }

    /// <summary>
    /// Depends on idSave still pointing at the hero chosen by onSelectedHero.
    /// </summary>
    public void refresh()
    {
        objUnlock.SetActive(false);
        listHero[idSave].onSelected2();
    }


    // dieu huong giao dien "Thao tac"
    public void Navigate_Info()
    {
        tablePICKUP.SetActive(false);
        tableINFO.SetActive(true);

        imgBtnInfo.sprite = chooseBtn;
        imgBtnPickUp.sprite = notChooseBtn;
    }

    #endregion
    #region CARD
    /// <summary>
    /// Reads the saved hero name, trims its spaces, and shows the percent value of a Player created
    /// with that name.
    /// </summary>
    public void UpdateCardHave()
    {
        string heroName = PlayerPrefs.GetString("SELECTED_HERO");
        Player _player = new Player();
        _player.name = heroName.Trim();
        txtCardHave.text = _player.percent.ToString();
    }
    #endregion
    #region CHOOSEPLAYER
    /// <summary>
    /// Clears the item slots, marks listHero[index] as selected and all other heroes off, shows the
    /// matching showcase child, and finally puts the default skill in slot 0. idSave becomes index
    /// and idSaveBuyHeroFast becomes index + 1; for example index 2 gives 3, which picks
    /// listImgHero[3] for the upgrade avatar. skillDefault must be a key of dicItem by then.
    /// </summary>
    public void onSelectedHero(int index)
    {
        resetWhenSelectNewHero();

        avatarHeroUpgrade.sprite = listImgHero[index + 1];
        idSaveBuyHeroFast = index + 1;
        for (int i = 0; i < listHero.Count; i++)
        {
            if (i == index)
            {
                idSave = i;
                listHero[i].onSelected();
                Navigate_PickUp();
            }
            else
            {
                listHero[i].offSelected();
            }
        }

        #region SHOW_EFFECT_HERO
        // Children named after the hero are shown, effectSelectHero stays on for every selection,
        // and all other children are hidden.
        foreach (Transform tm in listShowPlayer)
        {
            if (tm.name.Equals(listHero[index].name))
            {
                tm.gameObject.SetActive(true);
            }
            else
            {
                if (tm.name.Equals("effectSelectHero"))
                {
                    tm.gameObject.SetActive(true);
                }
                else
                {
                    tm.gameObject.SetActive(false);
                }
            }
        }
        #endregion

        applySlotSkillDefault();
    }

    /// <summary>
    /// Loads the portrait from Resources at Reward/Hero/ plus the trimmed code and keeps the
    /// untrimmed code for quick-buy pricing. It shows the level, the upgrade progress out of 5 and
    /// the card percent. The stored level is shown plus one, so level 0 shows as 1.
    /// </summary>
    public void getAvatarHero(string _code)
    {
        avatarHero.sprite = Resources.Load<Sprite>("Reward/Hero/" + _code.Trim(' '));
        nameHeroSelected = _code;
        Player playerInfo = new Player();
        playerInfo.name = _code.Trim(' ');
        playerInfo.init();
        txtLevel.text = (playerInfo.level + 1).ToString();
        txtLevelUpgrade.text = playerInfo.levelUpgrade + "/" + 5;
        txtCardHave.text = playerInfo.percent.ToString();
    }

    #endregion
    #region CHOOSE_ITEM
    /// <summary>
    /// Shows the chosen item's details; when the item is owned or is the default skill, it also
    /// stores the item in the current slot and saves the slots. Every other entry is redrawn as
    /// equipped if any slot holds it, otherwise as unselected. Example: with slot 1 current and id
    /// 4 owned twice, listNumItem[1] becomes 4, slot 1 shows listSpriteITEM[4], and SLOTITEM is
    /// saved as a,4,c.
    /// </summary>
    public void onSelectedItem(int id)
    {
        // The slot takes the id before the loop, so the item it replaces loses its equipped look;
        // only the empty entry (id 0), an owned item or the hero's default skill goes in.
        if (id == 0 || listRPItem[id].amount > 0 || listRPItem[id].gameObject.name.Equals(skillDefault))
        {
            listNumItem[numChooseSlotItem] = id;
        }
        for (int i = 0; i < listRPItem.Count; i++)
        {
            if (i != 0)
            {
                if (i == id)
                {
                    listRPItem[i].onSelected();
                    txtNameChooseItem.text = listRPItem[i].name;
                    txtUseForItem.text = listRPItem[i].usefor;
                    txtQuantityItem.text = listRPItem[i].amount.ToString();
                    imgChooseItem.sprite = listSpriteITEM[id];
                    if (listRPItem[id].amount > 0)
                    {
                        listNumItem[numChooseSlotItem] = id;
                        listImgITEM[numChooseSlotItem].sprite = listSpriteITEM[id];
                        saveNumItem();
                    }
                    else if (listRPItem[i].gameObject.name.Equals(skillDefault))
                    {
                        listNumItem[numChooseSlotItem] = id;
                        listImgITEM[numChooseSlotItem].sprite = listSpriteITEM[id];
                        saveNumItem();
                        txtQuantityItem.text = "1";
                        listRPItem[i].equip();
                    }
                }
                else if (listRPItem[i] != null)
                {
                    if (i == listNumItem[0] || i == listNumItem[1] || i == listNumItem[2])
                    {
                        listRPItem[i].equip2();
                    }
                    else
                    {
                        listRPItem[i].notSelected();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Slot 0 always receives the default skill; the dicItem lookup throws KeyNotFoundException if
    /// skillDefault is not one of its keys.
    /// </summary>
    private void applySlotSkillDefault()
    {
        int id = dicItem[skillDefault];
        listNumItem[0] = id;
        saveNumItem();
        listImgITEM[0].sprite = listSpriteITEM[id];
    }
    #endregion
    #region CHOOSE_POWER
    /// <summary>
    /// Follows the same flow as onSelectedItem, but for powers: there is no default-skill case and
    /// index 0 is included in the loop. An unowned power only updates the detail panel.
    /// </summary>
    public void onSelectedPower(int id)
    {
        for (int i = 0; i < listRPPower.Count; i++)
        {
            if (i == id)
            {
                listRPPower[i].onSelected();
                txtNameChoosePower.text = listRPPower[i].name;
                txtUseForPower.text = listRPPower[i].usefor;
                txtQuantityPower.text = listRPPower[i].amount.ToString();
                imgChoosePower.sprite = listSpritePOWER[id];
                // Only an owned power is put into the current slot and saved under SLOTPOWER.
                if (listRPPower[i].amount > 0)
                {
                    listNumPower[numChooseSlotPower] = id;
                    listImgPOWER[numChooseSlotPower].sprite = listSpritePOWER[id];
                    saveNumPower();
                }
            }
            else if (listRPPower[i] != null)
            {
                if (i == listNumPower[0] || i == listNumPower[1] || i == listNumPower[2])
                {
                    listRPPower[i].equip2();
                }
                else
                {
                    listRPPower[i].notSelected();
                }

            }
        }
    }
    #endregion

    #region OPEN_SPECIAL

    #region OPEN_ITEM
    /// <summary>
    /// Restores the three item slots from SLOTITEM, which must hold three comma-separated integers
    /// as written by saveNumItem; int.Parse throws on anything else. It then initialises every
    /// entry except index 0, equips the slotted ones, and reselects the current slot's item to fill
    /// the detail panel.
    /// </summary>
    public void openItem()
    {
        string[] listSlot = PlayerPrefs.GetString("SLOTITEM").Split(',');

        listNumItem[0] = int.Parse(listSlot[0]);
        listNumItem[1] = int.Parse(listSlot[1]);
        listNumItem[2] = int.Parse(listSlot[2]);
        saveNumItem();

        for (int i = 0; i < listRPItem.Count; i++)
        {
            if (i != 0)
            {
                listRPItem[i].init();
            }
        }

        for (int i = 0; i < listRPItem.Count; i++)
        {
            if (i != 0)
            {
                if (i == listNumItem[0] || i == listNumItem[1] || i == listNumItem[2])
                {
                    listRPItem[i].equip();
                }
            }
        }
        // With an empty current slot this passes 0; since index 0 is skipped, the call only
        // redraws the other entries.
        onSelectedItem(listNumItem[numChooseSlotItem]);
    }
    #endregion

    #region OPEN_POWER
    /// <summary>
    /// Works from the in-memory power slots, not from SLOTPOWER. After OnEnable these are zeros, so
    /// nothing is equipped and no power is preselected until slots are filled.
    /// </summary>
    public void openPower()
    {
        for (int i = 0; i < listRPPower.Count; i++)
        {
            if (i != 0)
            {
                listRPPower[i].init2();
            }
        }



        for (int i = 0; i < listRPPower.Count; i++)
        {
            if (i != 0)
            {
                if (i == listNumPower[0] || i == listNumPower[1] || i == listNumPower[2])
                {
                    listRPPower[i].equip();
                }
            }
        }
        // A slot value of 0 means empty, and in that case no power is preselected.
        if (listNumPower[numChooseSlotPower] > 0)
        {
            onSelectedPower(listNumPower[numChooseSlotPower]);
        }
    }
    #endregion

    #region OPEN_TYPEBOOM
    /// <summary>
    /// Resets every type entry and equips the one whose parallel object in list_TypeBoomHave is
    /// named like the saved code, unequipping the rest; it then marks and selects that entry.
    /// isSelected is set before onSelectedTypeBoom because that method fills the panel only for
    /// entries whose isSelected is true.
    /// </summary>
    public void openTypeBoom()
    {
        str_TypeBoom = PlayerPrefs.GetString("SAVE_TYPEBOOM");

        for (int i = 0; i < listChooseTypeBoom.Count; i++)
        {
            listChooseTypeBoom[i].init2();
        }

        for (int i = 0; i < list_TypeBoomHave.Count; i++)
        {
            if (list_TypeBoomHave[i].name.Equals(str_TypeBoom))
            {
                listChooseTypeBoom[i].equip();
            }
            else
            {
                listChooseTypeBoom[i].notEquip();
            }
        }

        saveTypeBoomSelected = listChooseTypeBoom[indexTypeBoom[str_TypeBoom]];
        saveTypeBoomSelected.isSelected = true;
        onSelectedTypeBoom(indexTypeBoom[str_TypeBoom]);
    }

    #endregion

    #region OPEN_EFFECTBOOM
    /// <summary>
    /// Same steps for effects, except that index 0 is left out of both the init loop and the equip
    /// loop; onSelectedEffectBoom can still select index 0 when the saved code is TYPE_DEFAULT.
    /// </summary>
    public void openEffectBoom()
    {
        str_EffectBoom = PlayerPrefs.GetString("SAVE_EFFECTBOOM");
        for (int i = 0; i < listChooseEffectBoom.Count; i++)
        {
            if (i > 0)
            {
                listChooseEffectBoom[i].init2();
            }
        }

        for (int i = 0; i < list_EffectBoomHave.Count; i++)
        {
            if (i > 0)
            {
                if (list_EffectBoomHave[i].name.Equals(str_EffectBoom))
                {
                    listChooseEffectBoom[i].equip();
                }
                else
                {
                    listChooseEffectBoom[i].notEquip();
                }
            }
        }

        saveEffectBoomSelected = listChooseEffectBoom[indexEffectBoom[str_EffectBoom]];
        saveEffectBoomSelected.isSelected = true;
        onSelectedEffectBoom(indexEffectBoom[str_EffectBoom]);
    }
    #endregion

    #region OPEN_PET
    /// <summary>
    /// Initialises and equips pets from index 1, then selects the saved pet at its indexPet value
    /// plus one; with no saved pet, entry 1 is selected. A saved code that is not in indexPet
    /// throws KeyNotFoundException.
    /// </summary>
    public void openPet()
    {
        str_Pet = PlayerPrefs.GetString("SAVE_PET");
        for (int i = 0; i < listChoosePet.Count; i++)
        {
            if (i != 0)
            {
                listChoosePet[i].init();
            }
        }

        for (int i = 0; i < list_PetHave.Count; i++)
        {
            if (i > 0)
            {
                if (list_PetHave[i].gameObject.name.Equals(str_Pet))
                {
                    listChoosePet[i].equip();
                }
                else
                {
                    listChoosePet[i].notEquip();
                }
            }
        }
        if (str_Pet == null || str_Pet == string.Empty)
        {
            onSelectedPet(1);
        }
        else
        {
            onSelectedPet(indexPet[str_Pet] + 1);
        }
    }
    #endregion
    #endregion

    #region CHOOSE_SPECIAL
    #region TYPEBOOM
    /// <summary>
    /// Calls onSelected on the chosen entry, then updates the name, description and large image
    /// only if that entry's isSelected is true afterwards. The left preview changes only for an
    /// owned entry (amount above 0). Every other non-null entry gets notSelected.
    /// </summary>
    public void onSelectedTypeBoom(int id)
    {
        for (int i = 0; i < listChooseTypeBoom.Count; i++)
        {
            if (i == id)
            {
                listChooseTypeBoom[i].onSelected();
                if (listChooseTypeBoom[i].isSelected)
                {

                    txtNameTypeBoom.text = listChooseTypeBoom[i].name;
                    txtDescripTypeBoom.text = listChooseTypeBoom[i].description;
                    imgChooseTypeBoom.sprite = listSpriteTYPEBOOM[id];

                    if (listChooseTypeBoom[i].amount > 0)
                    {
                        foreach (Transform go in imgChooseTypeLeft)
                        {
                            if (go.gameObject.name.Equals(listChooseTypeBoom[i].gameObject.name))
                            {
                                go.gameObject.SetActive(true);
                            }
                            else
                            {
                                go.gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else if (listChooseTypeBoom[i] != null)
            {
                listChooseTypeBoom[i].notSelected();
            }
        }
    }
    #endregion

    #region EFFECTBOOM
    /// <summary>
    /// Mirror of onSelectedTypeBoom for effects, using listSpriteEFFECTBOOM and the effect preview.
    /// </summary>
    public void onSelectedEffectBoom(int id)
    {
        for (int i = 0; i < listChooseEffectBoom.Count; i++)
        {
            if (i == id)
            {
                listChooseEffectBoom[i].onSelected();
                if (listChooseEffectBoom[i].isSelected)
                {
                    txtNameEffectBoom.text = listChooseEffectBoom[i].name;
                    txtDescripEffectBoom.text = listChooseEffectBoom[i].description;
                    imgChooseEffectBoom.sprite = listSpriteEFFECTBOOM[id];

                    if (listChooseEffectBoom[i].amount > 0)
                    {
                        foreach (Transform go in imgChooseEffectLeft)
                        {
                            if (go.gameObject.name.Equals(listChooseEffectBoom[i].gameObject.name))
                            {
                                go.gameObject.SetActive(true);
                            }
                            else
                            {
                                go.gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            else if (listChooseEffectBoom[i] != null)
            {
                listChooseEffectBoom[i].notSelected();
            }
        }
    }
    #endregion

    #region PET
    /// <summary>
    /// Unlike the type and effect versions, there is no isSelected check, so the panel always shows
    /// the clicked pet; the preview changes only when amount is above 0. Ids are indexPet values
    /// plus one.
    /// </summary>
    public void onSelectedPet(int id)
    {
        for (int i = 0; i < listChoosePet.Count; i++)
        {
            if (i == id)
            {
                listChoosePet[i].onSelected();
                txtNamePet.text = listChoosePet[i].name;
                txtDescripPet.text = listChoosePet[i].description;
                imgChoosePet.sprite = listSpritePET[id];

                if (listChoosePet[i].amount > 0)
                {
                    foreach (Transform go in imgChoosePetLeft)
                    {
                        if (go.gameObject.name.Equals(listChoosePet[i].gameObject.name))
                        {
                            go.gameObject.SetActive(true);
                        }
                        else
                        {
                            go.gameObject.SetActive(false);
                        }
                    }
                }
            }
            else if (listChoosePet[i] != null)
            {
                listChoosePet[i].notSelected();
            }
        }
    }
    #endregion
    #endregion

    #region
    /// <summary>
    /// Clears only the item detail panel; slots and saved values are untouched.
    /// </summary>
    public void resetAll()
    {
        txtNameChooseItem.text = string.Empty;
        txtUseForItem.text = string.Empty;
        imgChooseItem.sprite = resetImage;
    }

    /// <summary>
    /// Makes slot id the target for later item picks and re-equips every item held in a slot; items
    /// not in any slot are left as they are.
    /// </summary>
    public void onSelectedSlotItem(int id)
    {
        numChooseSlotItem = id;
        for (int i = 0; i < listRPItem.Count; i++)
        {
            if (i > 0)
            {
                if (i == listNumItem[0] || i == listNumItem[1] || i == listNumItem[2])
                {
                    listRPItem[i].equip();
                }
            }
        }
    }

    /// <summary>
    /// Power counterpart of onSelectedSlotItem, driven by listNumPower.
    /// </summary>
    public void onSelectedSlotPower(int id)
    {
        numChooseSlotPower = id;
        for (int i = 0; i < listRPPower.Count; i++)
        {
            if (i > 0)
            {
                if (i == listNumPower[0] || i == listNumPower[1] || i == listNumPower[2])
                {
                    listRPPower[i].equip();
                }
            }
        }
    }

    /// <summary>
    /// Writes the slots as three comma-separated ids, such as 3,0,5, which is the format openItem
    /// parses back.
    /// </summary>
    private void saveNumItem()
    {
        PlayerPrefs.SetString("SLOTITEM", listNumItem[0] + "," + listNumItem[1] + "," + listNumItem[2]);
    }

    /// <summary>
    /// Same format as saveNumItem, stored under SLOTPOWER.
    /// </summary>
    private void saveNumPower()
    {
        PlayerPrefs.SetString("SLOTPOWER", listNumPower[0] + "," + listNumPower[1] + "," + listNumPower[2]);
    }

    private void saveTypeBoom()
    {
        PlayerPrefs.SetString("SAVE_TYPEBOOM", str_TypeBoom);
    }
    private void saveEffectBoom()
    {
        PlayerPrefs.SetString("SAVE_EFFECTBOOM", str_EffectBoom);
    }
    private void savePet()
    {
        PlayerPrefs.SetString("SAVE_PET", str_Pet);
    }

    #endregion

    public void openGO(GameObject obj)
    {
        obj.SetActive(true);
    }

    public void closeGO(GameObject obj)
    {
        obj.SetActive(false);
    }

    /// <summary>
    /// Finds the item sprite named _code, then shows it together with the English description of an
    /// ITEMSPECIAL item with that code; finally it records _code as the default skill. skillDefault
    /// is set even when no sprite matches, and null sprites are skipped.
    /// </summary>
    public void getImgSkill(string _code)
    {
        for (int i = 0; i < listSpriteITEM.Count; i++)
        {
            if (listSpriteITEM[i] != null)
            {
                if (listSpriteITEM[i].name.Equals(_code))
                {

                    imgSkill.sprite = listSpriteITEM[i];
                    Item item = new Item();
                    item.type = "ITEMSPECIAL";
                    item.code = listSpriteITEM[i].name + "";
                    item.init();
                    txtDesSkill.text = item.desEN + "";

                    break;
                }
            }

        }
        skillDefault = _code;

    }

    /// <summary>
    /// Plays the click sound, then starts the match only if the hero at idSave is unlocked. In that
    /// case it saves the hero name, the hero's skillSpecial under SAVE_LOCATION_MOVING and the
    /// default skill, then hides this UI and shows loading. A locked hero leaves everything
    /// unchanged.
    /// </summary>
    public void checkUnlockPlayer()
    {
        AudioControl.ins.audioMouseClick();
        Player playerUnlock = new Player();
        playerUnlock.name = listHero[idSave].name.Trim(' ');
        playerUnlock.init();
        if (playerUnlock.unLock == true)
        {
            // The entry name is saved untrimmed; OnEnable trims it when reading it back.
            PlayerPrefs.SetString("SELECTED_HERO", listHero[idSave].name + "");
            PlayerPrefs.SetString(Constants.SAVE_LOCATION_MOVING, playerUnlock.skillSpecial + "");
            UIController.ins.NavigateDefault();
            SelectMapController.ins.PlayGame();
            PlayerPrefs.SetString("SKILL_DEFAULT", skillDefault);

            UIController.ins.disableUIToPlay();
            loading.SetActive(true);
        }

    }

    /// <summary>
    /// Undoes disableSortList by putting the hero list back on the UI layer, and hides the
    /// introduction.
    /// </summary>
    public void returnSortList()
    {
        sortList.sortingLayerName = "UI";
        disableUnlock();
    }
    void disableSortList()
    {
        sortList.sortingLayerName = "Default";
    }

    public void disableUnlock()
    {
        
        objIntroduce.SetActive(false);
    }

    /// <summary>
    /// Leaves return markers for the upgrade screen and passes it the name of the hero at idSave.
    /// </summary>
    public void upgradeHero()
    {
        PlayerPrefs.SetString("NAVIGATE_MENU", "READYPLAY");
        PlayerPrefs.SetString("NAVIGATEUI", "UPGRADE");
        PlayerPrefs.SetString("NAVIGATE_UPGRADE", "READY");
        UpgradeHeroController.ins.init(listHero[idSave].name);
    }
    #region BUY_FAST

    /// <summary>
    /// The play and buy-card buttons are mutually exclusive: true shows play, false shows buy-card.
    /// </summary>
    public void getImgBtnPlay(bool isActive)
    {
        objBtnPlay.SetActive(isActive);
        objBuyCard.SetActive(!isActive);
    }


    /// <summary>
    /// Opens the quick-buy dialog for the entry at idSaveBuyFast in the list that matches _type.
    /// Type, effect and pet are priced in DIAMOND, items and powers in GOLD, each looked up by
    /// sprite name in the matching price table. An unknown _type does nothing.
    /// </summary>
    public void buyItemFast(string _type)
    {
        switch (_type)
        {
            case "TYPEBOOM":
                objBuyItemFastDialog.SetActive(true);
                BIF.type = _type;
                BIF.gettInfo(listSpriteTYPEBOOM[idSaveBuyFast], "DIAMOND", PRICEDEFINE.priceTypeBoom[listSpriteTYPEBOOM[idSaveBuyFast].name], listChooseTypeBoom[idSaveBuyFast].gameObject.name);
                break;

            case "EFFECTBOOM":
                objBuyItemFastDialog.SetActive(true);
                BIF.type = _type;
                // The effect price key comes from listShowEffectSPRITE at the same index, not from
                // listSpriteEFFECTBOOM.
                BIF.gettInfo(listSpriteEFFECTBOOM[idSaveBuyFast], "DIAMOND", PRICEDEFINE.priceEffectBoom[listShowEffectSPRITE[idSaveBuyFast].name], listChooseEffectBoom[idSaveBuyFast].gameObject.name);
                break;

            case "ITEMSPECIAL":
                objBuyItemFastDialog.SetActive(true);
                BIF.type = _type;
                BIF.gettInfo(listSpriteITEM[idSaveBuyFast], "GOLD", PRICEDEFINE.priceItem[listSpriteITEM[idSaveBuyFast].name], listRPItem[idSaveBuyFast].gameObject.name);
                break;

            case "POWERCARD":
                objBuyItemFastDialog.SetActive(true);
                BIF.type = _type;
                BIF.gettInfo(listSpritePOWER[idSaveBuyFast], "GOLD", PRICEDEFINE.pricePower[listSpritePOWER[idSaveBuyFast].name], listRPPower[idSaveBuyFast].gameObject.name);
                break;
            case "PET":
                objBuyItemFastDialog.SetActive(true);
                BIF.type = _type;
                BIF.gettInfo(listSpritePET[idSaveBuyFast], "DIAMOND", PRICEDEFINE.pricePet[listSpritePET[idSaveBuyFast].name], listChoosePet[idSaveBuyFast].gameObject.name);
                break;
        }
    }

    /// <summary>
    /// Applies a finished quick purchase of the entry at idSaveBuyFast, in the list chosen by
    /// _type.
    /// </summary>
    public void updateWhenBuy(string _type)
    {
        switch (_type)
        {
            case "TYPEBOOM":
                // The previous selection keeps isSelected true before the bought entry replaces
                // it; only the bought entry, found as the same component in the list, is equipped.
                saveTypeBoomSelected.isSelected = true;
                saveTypeBoomSelected = listChooseTypeBoom[idSaveBuyFast];
                for (int i = 0; i < listChooseTypeBoom.Count; i++)
                {
                    if (listChooseTypeBoom[i].Equals(saveTypeBoomSelected))
                    {
                        listChooseTypeBoom[i].equip();
                    }
                    else
                    {
                        listChooseTypeBoom[i].notEquip();
                    }
                }

                foreach (Transform go in imgChooseTypeLeft)
                {
                    if (go.gameObject.name.Equals(listChooseTypeBoom[idSaveBuyFast].gameObject.name))
                    {
                        go.gameObject.SetActive(true);
                    }
                    else
                    {
                        go.gameObject.SetActive(false);
                    }
                }
                listChooseTypeBoom[idSaveBuyFast].onSelected();
                break;

            case "EFFECTBOOM":

                saveEffectBoomSelected.isSelected = true;
                saveEffectBoomSelected = listChooseEffectBoom[idSaveBuyFast];
                for (int i = 0; i < listChooseEffectBoom.Count; i++)
                {
                    if (listChooseEffectBoom[i].Equals(saveEffectBoomSelected))
                    {
                        listChooseEffectBoom[i].equip();
                    }
                    else
                    {
                        listChooseEffectBoom[i].notEquip();
                    }
                }

                foreach (Transform go in imgChooseEffectLeft)
                {
                    if (go.gameObject.name.Equals(listChooseEffectBoom[idSaveBuyFast].gameObject.name))
                    {
                        go.gameObject.SetActive(true);
                    }
                    else
                    {
                        go.gameObject.SetActive(false);
                    }
                }
                listChooseEffectBoom[idSaveBuyFast].onSelected();
                break;

            // The bought item goes straight into the current slot and SLOTITEM is saved; the power
            // case does the same with SLOTPOWER.
            case "ITEMSPECIAL":
                Debug.Log("id save: " + idSaveBuyFast + "num Slot: " + numChooseSlotItem);
                listNumItem[numChooseSlotItem] = idSaveBuyFast;
                listImgITEM[numChooseSlotItem].sprite = listSpriteITEM[idSaveBuyFast];
                saveNumItem();
                listRPItem[idSaveBuyFast].onSelected();
                break;

            case "POWERCARD":
                listNumPower[numChooseSlotPower] = idSaveBuyFast;
                listImgPOWER[numChooseSlotPower].sprite = listSpritePOWER[idSaveBuyFast];
                saveNumPower();
                listRPPower[idSaveBuyFast].onSelected();
                break;

            // For a pet, only the preview and the entry's look change; nothing is saved here.
            case "PET":

                foreach (Transform go in imgChoosePetLeft)
                {
                    if (go.gameObject.name.Equals(listChoosePet[idSaveBuyFast].gameObject.name))
                    {
                        go.gameObject.SetActive(true);
                    }
                    else
                    {
                        go.gameObject.SetActive(false);
                    }
                }
                listChoosePet[idSaveBuyFast].onSelected();
                break;
        }
    }
    #endregion

    /// <summary>
    /// Empties all three item slots in memory and shows the empty-slot sprite; the
    /// applySlotSkillDefault call that follows in onSelectedHero saves the slots with only slot 0
    /// filled.
    /// </summary>
    private void resetWhenSelectNewHero()
    {
        listNumItem[0] = listNumItem[1] = listNumItem[2] = 0;
        for (int i = 0; i < listImgITEM.Count; i++)
        {
            listImgITEM[i].sprite = slotPickUpNormal;
        }
    }

    public void openUpgrade()
    {
        UpgradeHeroController.ins.init(listHero[idSave].gameObject.name);
    }

    /// <summary>
    /// Sets countSelect to zero on every type entry; clearSelectedEffect does the same for effects.
    /// </summary>
    public void clearSelectedTYpe()
    {
        for (int i = 0; i < listChooseTypeBoom.Count; i++)
        {
            listChooseTypeBoom[i].countSelect = 0;
        }
    }

    public void clearSelectedEffect()
    {
        for (int i = 0; i < listChooseEffectBoom.Count; i++)
        {
            listChooseEffectBoom[i].countSelect = 0;
        }
    }

    /// <summary>
    /// Shows only the guide object whose name parses to index; for example index 3 shows the object
    /// named 3 and hides the rest. Every name in the list must be an integer, or int.Parse throws.
    /// </summary>
    private void enableGUI(List<GameObject> listGO, int index)
    {
        for (int i = 0; i < listGO.Count; i++)
        {
            listGO[i].SetActive(int.Parse(listGO[i].name) == index);
        }
    }

    /// <summary>
    /// While DONE_READY is NO, advances NUM_GUIDE_HERO by one, up to 4. Steps 1 and 3 schedule the
    /// next step after 4 seconds through Invoke, which finds the method by its name string. So 0
    /// goes to 1 and then to 2, and a later call goes to 3 and then to 4.
    /// </summary>
    public void enableStepHERO()
    {
        #region GUIDE
        if (PlayerPrefs.GetString("DONE_READY").Equals("NO"))
        {
            int index = PlayerPrefs.GetInt("NUM_GUIDE_HERO");
            if (index < 4)
            {
                index++;
                PlayerPrefs.SetInt("NUM_GUIDE_HERO", index);
                enableGUI(listGuide_Hero, index);
                if (index == 1 || index == 3)
                {
                    Invoke("enableStepHERO", 4.0f);
                }
            }

        }
        #endregion
    }

    /// <summary>
    /// Advances NUM_GUIDE_TYPE and shows that guide step; reaching 5 writes DONE_TYPEBOOM as YES,
    /// after which later calls return at the outer check.
    /// </summary>
    public void enableStepTYPE()
    {
        #region GUIDE
        if (PlayerPrefs.GetString("DONE_TYPEBOOM").Equals("NO"))
        {
            int index = PlayerPrefs.GetInt("NUM_GUIDE_TYPE");
            if (index < 6)
            {
                index++;
                PlayerPrefs.SetInt("NUM_GUIDE_TYPE", index);
                enableGUI(listGuide_Type, index);
                if (index == 5)
                {
                    PlayerPrefs.SetString("DONE_TYPEBOOM", "YES");
                }
            }

        }
        #endregion
    }

    public void enableEffectGuide()
    {

    }

    /// <summary>
    /// Advances NUM_GUIDE_EFFECT; at step 4 it schedules another call after 5 seconds and marks the
    /// effect guide done in the same call.
    /// </summary>
    public void enableStepEFFECT()
    {
        #region GUIDE
        if (PlayerPrefs.GetString("DONE_EFFECTBOOM").Equals("NO"))
        {
            int index = PlayerPrefs.GetInt("NUM_GUIDE_EFFECT");
            if (index <= 5)
            {
                index++;
                PlayerPrefs.SetInt("NUM_GUIDE_EFFECT", index);
                enableGUI(listGuide_Effect, index);
                if (index == 4)
                {
                    Invoke("enableStepEFFECT", 5.0f);
                    PlayerPrefs.SetString("DONE_EFFECTBOOM", "YES");
                }
            }

        }
        #endregion
    }

    /// <summary>
    /// The step-4 check sits outside the counter block; at step 4 it schedules another call after 5
    /// seconds and writes DONE_PET as YES.
    /// </summary>
    public void enableStepPET()
    {
        #region GUIDE
        if (PlayerPrefs.GetString("DONE_PET").Equals("NO"))
        {
            int index = PlayerPrefs.GetInt("NUM_GUIDE_PET");
            if (index < 5)
            {
                index++;
                PlayerPrefs.SetInt("NUM_GUIDE_PET", index);
                enableGUI(listGuide_Pet, index);
            }
            if (index == 4)
            {
                Invoke("enableStepPET", 5.0f);
                Debug.Log("Done Pet");
                PlayerPrefs.SetString("DONE_PET", "YES");
            }
        }
        #endregion
    }

    /// <summary>
    /// Step 2 schedules step 3 after 4 seconds; step 4 writes DONE_UPGRADEHERO as YES.
    /// </summary>
    public void enableStepUPGRADE()
    {
        #region GUIDE
        if (PlayerPrefs.GetString("DONE_UPGRADEHERO").Equals("NO"))
        {
            int index = PlayerPrefs.GetInt("NUM_GUIDE_UPGRADE");
            if (index < 5)
            {
                index++;
                PlayerPrefs.SetInt("NUM_GUIDE_UPGRADE", index);
                enableGUI(listGuide_Upgrade, index);
            }
            if (index == 2)
            {
                Invoke("enableStepUPGRADE", 4.0f);
            }
            if (index == 4)
            {
                Debug.Log("Done Upgrade");
                PlayerPrefs.SetString("DONE_UPGRADEHERO", "YES");
            }
        }
        #endregion
    }

    /// <summary>
    /// Step 5 writes DONE_ITEMPOWER as YES, which lets resetGuide move on to the power guide.
    /// </summary>
    public void enableStepITEM()
    {
        #region GUIDE
        if (PlayerPrefs.GetString("DONE_ITEMPOWER").Equals("NO"))
        {
            int index = PlayerPrefs.GetInt("NUM_GUIDE_ITEM");
            if (index < 6)
            {
                index++;
                PlayerPrefs.SetInt("NUM_GUIDE_ITEM", index);
                enableGUI(listGuide_Item, index);
            }
            if (index == 5)
            {

                PlayerPrefs.SetString("DONE_ITEMPOWER", "YES");
            }
        }
        #endregion
    }

    /// <summary>
    /// Step 5 ends the power guide and the whole ready-screen guide by writing DONE_READY as TRUE;
    /// resetGuide and enableStepHERO treat that as finished because they test for NO.
    /// </summary>
    public void enableStepPOWER()
    {
        #region GUIDE
        if (PlayerPrefs.GetString("DONE_POWER").Equals("NO"))
        {
            int index = PlayerPrefs.GetInt("NUM_GUIDE_POWER");
            if (index < 5)
            {
                index++;
                PlayerPrefs.SetInt("NUM_GUIDE_POWER", index);
                enableGUI(listGuide_Power, index);
            }
            if (index == 5)
            {

                PlayerPrefs.SetString("DONE_POWER", "YES");
                PlayerPrefs.SetString("DONE_READY", "TRUE");
            }
        }
        #endregion
    }

    /// <summary>
    /// Marks the whole guide as finished; any value other than NO stops resetGuide and
    /// enableStepHERO.
    /// </summary>
    public void doneStepGuide()
    {
        PlayerPrefs.SetString("DONE_READY", "TRUE");
    }

    /// <summary>
    /// Only stores READYPLAY under NAVIGATE_MENU.
    /// </summary>
    public void notEnought()
    {
        PlayerPrefs.SetString("NAVIGATE_MENU", "READYPLAY");
    }

}
