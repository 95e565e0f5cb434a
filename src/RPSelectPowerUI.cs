/*
 * One power-card slot on the ready-play screen, backed by a Card named after this object. init
 * unlocks and equips the slot when the card quantity is above zero, and writes that quantity to
 * ReadyPlayController.ins.txtQuantityPower. It shows the shared buy button only when the quantity
 * is zero. init2 applies the same lock rule but leaves the equipped mark, the quantity text and
 * the buy button alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class RPSelectPowerUI : MonoBehaviour
{
    public string name = string.Empty;
    public string usefor = string.Empty;
    public int amount;
    [SerializeField]
    private GameObject border;
    [SerializeField]
    private GameObject equipted;
    [SerializeField]
    private Image child;
    [SerializeField]
    private GameObject objLock;
    public int id;

    public void init()
    {

        Card card = new Card();
        card.code = this.gameObject.name;
        card.init();
        this.name = card.nameEN.ToString();
        this.usefor = card.useForEN.ToString();

        if (card.quantity > 0)
        {
            this.gameObject.SetActive(true);
            ReadyPlayController.ins.txtQuantityPower.text = card.quantity.ToString();
            this.amount = card.quantity;
            this.equipted.SetActive(true);
            this.objLock.SetActive(false);
        }
        else
        {
            this.equipted.SetActive(false);
           
            this.objLock.SetActive(true);
        }
        ReadyPlayController.ins.btnBuyPower.SetActive(card.quantity <= 0);
    }

    public void init2()
    {

        Card card = new Card();
        card.code = this.gameObject.name;
        card.init();
        this.name = card.nameEN.ToString();
        this.usefor = card.useForEN.ToString();

        if (card.quantity > 0)
        {
            this.gameObject.SetActive(true);
            this.amount = card.quantity;
            this.objLock.SetActive(false);
        }
        else
        {
            this.objLock.SetActive(true);
        }
    }

    /// <summary>
    /// Turns off raycasts on the image of the child named "child" so it stops taking clicks;
    /// notSelected turns them back on.
    /// </summary>
    public void equip2()
    {
        transform.Find("child").GetComponent<Image>().raycastTarget = false;
        this.equipted.SetActive(true);
    }

    public void equip()
    {
        this.equipted.SetActive(true);
        this.border.SetActive(true);
    }

    public void onSelected()
    {
        init();
        this.border.SetActive(true);
        // idSaveBuyFast is static on ReadyPlayController. It therefore holds the id from whichever
        // pet, item, power or other chooser was tapped last.
        ReadyPlayController.idSaveBuyFast = this.id;
    }

    public void notSelected()
    {
        transform.Find("child").GetComponent<Image>().raycastTarget = true;
        this.equipted.SetActive(false);
        this.border.SetActive(false);
    }
}
