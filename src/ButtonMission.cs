/*
 * Toggles a mission button between its selected and unselected looks by activating one child
 * object and deactivating the other.
 */
using UnityEngine;

public class ButtonMission : MonoBehaviour {

    [SerializeField]
    private GameObject selected, notSelected;
    public void onSelected()
    {
        
        selected.SetActive(true);
        notSelected.SetActive(false);
    }
    public void offSelected()
    {
        selected.SetActive(false);
        notSelected.SetActive(true);
    }

}
