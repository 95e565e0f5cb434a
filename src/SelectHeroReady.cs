/*
 * Drives one hero entry on the ready-to-play screen. init rebuilds a Player from this object's
 * name and writes its stats into the text fields. It then has the shared ReadyPlayController
 * singleton swap the skill image, avatar and play button, and toggles the lock, unlock, buy-card
 * and upgrade objects by ownership and card count. init2 repeats only the per-entry lock logic,
 * and onSelected and offSelected swap the button sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectHeroReady : MonoBehaviour {

    public ReadyPlayController RPC;

    [SerializeField]
    private Image thisImage;
    [SerializeField]
    private Sprite chooseBtn;
    [SerializeField]
    private Sprite notChooseBtn;

    [SerializeField]
    private Text txtTypePlayer;
    [SerializeField]
    private Text txtDamage;
    [SerializeField]
    private Text txtHP;
    [SerializeField]
    private Text txtRange;
    [SerializeField]
    private Text txtSpeed;
    [SerializeField]
    private Text txtQuantity;
    [SerializeField]
    private Text txtTime;

    [SerializeField]
    private GameObject objLock;
    [SerializeField]
    private GameObject objUnlock;

    public void init() {
        Player player = new Player();
        // Spaces are trimmed from the GameObject name before it names the Player; the avatar call
        // below still passes the untrimmed name.
        player.name = name.Trim(' ');
        player.init();

        txtTypePlayer.text = player.name;
        txtDamage.text = player.damage.ToString();
        txtHP.text = player.life.ToString();
        txtRange.text = player.boomLength.ToString();
        txtQuantity.text = player.boomCountStart.ToString();
        txtTime.text = player.timeBoomAlive.ToString();
        txtSpeed.text = player.speed.ToString();

        ReadyPlayController.ins.getImgSkill(player.skillSpecial.ToString());
        ReadyPlayController.ins.getAvatarHero(name);
        ReadyPlayController.ins.getImgBtnPlay(player.unLock);
        if (player.unLock)
        {
            ReadyPlayController.ins.objBuyCard.SetActive(false);
            objLock.SetActive(false);
            objUnlock.SetActive(false);
            // Hides the shared unlock button for an owned hero.
            ReadyPlayController.ins.objUnlock.SetActive(false);
        } else
        {
            // A locked hero changes its lock objects only when levelUpgrade is 0; otherwise they
            // keep whatever state earlier calls left.
            if(player.levelUpgrade == 0)
            {
                // With enough cards, both unlock markers show and the buy card hides; below the
                // threshold the buy card shows instead and the upgrade panel hides.
                if (player.percent >= HERODEFINE.AMOUNT_HEROCARD_UNLOCL)
                {
                    objUnlock.SetActive(true);
                    ReadyPlayController.ins.objUnlock.SetActive(true);
                    ReadyPlayController.ins.objBuyCard.SetActive(false);
                    objLock.SetActive(true);
                }
                else
                {
                    ReadyPlayController.ins.objUnlock.SetActive(false);
                    ReadyPlayController.ins.objBuyCard.SetActive(true);
                    ReadyPlayController.ins.objUpgradeHero.SetActive(false);
                    objLock.SetActive(true);
                }
            }
        }
        // This runs after both branches, so the upgrade panel ends up shown exactly when the hero
        // is unlocked, whatever the locked branch set above.
        ReadyPlayController.ins.objUpgradeHero.SetActive(player.unLock);
    }

    /// <summary>
    /// Lighter refresh used by onSelected2: it makes the same lock decisions as init, but updates
    /// no text, avatar, skill or play button, and of the shared panels it touches only the buy
    /// card.
    /// </summary>
    public void init2()
    {
        Player player = new Player();
        player.name = name.Trim(' ');
        player.init();
        if (player.unLock)
        {
            ReadyPlayController.ins.objBuyCard.SetActive(false);
            objLock.SetActive(false);
            objUnlock.SetActive(false);
            if (player.levelUpgrade < 5 && player.percent >= 20)
            {
                objUnlock.SetActive(false);
            }
        } else
        {
            if(player.levelUpgrade == 0)
            {
                if (player.percent >= HERODEFINE.AMOUNT_HEROCARD_UNLOCL)
                {
                    objUnlock.SetActive(true);
                    objLock.SetActive(true);
                }
                else
                {
                    objLock.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Highlights this entry, then refreshes the whole shared panel for it and plays the selection
    /// sound.
    /// </summary>
    public void onSelected() {
        thisImage.sprite = chooseBtn;
        init();
        AudioControl.ins.audioSelected();
    }

    public void onSelected2()
    {
        init2();
    }

    public void offSelected() {
        thisImage.sprite = notChooseBtn;
    }

    public void unlockSuccess() {
        Debug.Log(name);
        objUnlock.SetActive(false);
    }

}
