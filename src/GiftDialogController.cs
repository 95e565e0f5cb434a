/*
 * Each time the dialog is enabled, picks gold or diamond with equal chance, shows that icon and
 * credits amountGOLD or amountDIAMOND through GameSave.
 */
using UnityEngine;

public class GiftDialogController : MonoBehaviour
{
    [SerializeField]
    private GameObject objGOLD;
    [SerializeField]
    private GameObject objDIAMOND;
    public int amountGOLD = 100;
    public int amountDIAMOND = 20;

    void OnEnable()
    {
        randomGift();
    }
    
    void randomGift()
    {
        // The int overload excludes the upper bound, so the result is only 0 or 1.
        int giftKind = UnityEngine.Random.Range(0, 2);
        if(giftKind == 0)
        {
            objGOLD.SetActive(true);
            GameSave.ins.addGOLD(amountGOLD);
        }
        if(giftKind == 1)
        {
            objDIAMOND.SetActive(true);
            GameSave.ins.addDIAMOND(amountDIAMOND);
        }
    }
}
