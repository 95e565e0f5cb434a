/*
 * Displays a dropped power-up card and credits it to the player. getImg builds the card code as
 * nameIcons + "_" + nameTypeBgs and loads the sprite with that name from Resources under
 * sourcePath. It shows the amount as "x" plus the number, and passes the same code to a Card whose
 * quantity is raised by amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class DropUI : MonoBehaviour {

    [SerializeField]
    public Image icons;
    [SerializeField]
    public Image typeBg;
    [SerializeField]
    private Text txtAmount;
    public int amount;

    public string nameIcons = string.Empty;
    public string nameTypeBgs = string.Empty;

    private string sourcePath = "Reward/PowerUp/";
    
    private string nameFull = string.Empty;
    private bool saved;

    public void getImg()
    {
        this.nameFull = this.nameIcons + "_" + this.nameTypeBgs;
        this.icons.sprite = Resources.Load<Sprite>(this.sourcePath + this.nameFull);
        this.txtAmount.text = "x" + this.amount.ToString();

        // Only the first getImg credits the card; showing the drop again adds nothing.
        if (!this.saved)
        {
            this.saved = true;
            this.saveData();
        }
    }

    private void saveData()
    {
        Card card = new Card();
        card.code = this.nameFull;
        card.init();

        card.addQuantity(this.amount);
    }
}
