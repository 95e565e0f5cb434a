/*
 * Handles one node on a level-select map. Its GameObject name is read as its level number and
 * compared with the player's reached level to lock or unlock it. The node matching the reached
 * level also carries the hero avatar, and at level 30 it reports the map's pass key to
 * SelectMapController.
 */
using UnityEngine;

public class MapUI : MonoBehaviour
{
    [SerializeField] GameObject objLock;
    [SerializeField] GameObject objNumber;
    [SerializeField] GameObject objCurrent;
    [SerializeField] Animator thisAnimator;
    public int id;
    public int numStep;
    private GameObject objAvatar;
    public bool isClickOK;
    public void init(int levelOfMap)
    {
        // The object's name must parse as an integer or this throws; node "12" unlocks with
        // levelOfMap 15 and locks with 10.
        if (int.Parse(this.name) <= levelOfMap)
        {
            isClickOK = true;
            objLock.SetActive(false);
            if (int.Parse(this.name) == levelOfMap)
            {
                // numStep picks which map's avatar to move; the avatar is reparented beside this
                // node and placed 50 units above it.
                objAvatar = SelectMapController.ins.listObjAvatar[numStep];
                Transform objTransform = objAvatar.transform;
                objTransform.SetParent(transform.parent);
                objTransform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + 50, this.transform.localPosition.z);
                objTransform.localScale = new Vector3(1, 1, 1);
                if(levelOfMap == 30)
                {
                    // Only steps 0 to 2 have a pass key; other steps report nothing.
                    switch (numStep)
                    {
                        case 0: SelectMapController.ins.getMapPass(numStep, "PASS_SNOW");
                            break;
                        case 1:
                            SelectMapController.ins.getMapPass(numStep, "PASS_UFO"); 
                            break; 
                        case 2:
                            SelectMapController.ins.getMapPass(numStep, "PASS_ZOMBIE");
                            break;
                    }
                }
            }
        }
        else
        {
            isClickOK = false;
            objLock.SetActive(true);
            objNumber.SetActive(false);
        }
    }
    public void register()
    {
        // Records this node as the one SelectMapController currently acts on.
        SelectMapController.ins.thismapUI = this;
    }
}
