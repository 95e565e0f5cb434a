using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a reward drop and credits it straight away to the matching power card.
/// </summary>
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

    public void getImg()
    {
        // The card code and sprite name are "icon_bg", e.g. nameIcons "A" and nameTypeBgs "B" make
        // "A_B".
        this.nameFull = this.nameIcons + "_" + this.nameTypeBgs;
        this.icons.sprite = Resources.Load<Sprite>(this.sourcePath + this.nameFull);
        this.txtAmount.text = "x" + this.amount.ToString();

        // Every getImg call adds the amount again, so calling it twice credits the card twice.
        this.saveData();
    }

    private void saveData()
    {
        Card card = new Card();
        card.code = this.nameFull;
        card.init();

        card.addQuantity(this.amount);
    }
}
