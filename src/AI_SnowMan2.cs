/*
 * Every timeCall seconds, a snowman enemy shows a preBanChong object on its own grid cell for
 * timeAlive seconds, creating it once and afterwards reactivating and moving it. Pause or death
 * cancels the repeat, callReturn restarts it, and an explosion or item hit destroys the object so
 * the next tick makes a new one.
 */
using UnityEngine;

public class AI_SnowMan2 : MonoBehaviour
{
    [SerializeField] private GameObject preBanChong;
    public Enemy enemy;
    public bool isFirst = true;
    public float timeCall = 7f;
    public float x;
    public float y;
    private Vector2 savePos;
    [SerializeField] private GameObject child;
    [SerializeField] private UnityEngine.Rendering.SortingGroup sortChild;
    public float timeAlive;
    private Transform transObj;
    [SerializeField] private AudioSource source;
    private void Start()
    {
        GameSave.ins.LIST_SNOWMAN2.Add(this);
        // First attack one second after Start, then one per timeCall; e.g. timeCall 7 and
        // timeAlive 3 show the object 3 s out of every 7.
        InvokeRepeating("attack", 1f, timeCall);
    }

    void attack()
    {
        if (GameSave.pauseGame == false && enemy.isDie == false)
        {
            if (GameAudio.audioSound) { source.Play(); }
            
            if (isFirst)
            {
                child = Instantiate(preBanChong, Vector3.zero, Quaternion.identity);
                transObj = child.transform;
                transObj.SetParent(enemy.transform.parent);
                transObj.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                sortChild = child.GetComponent<UnityEngine.Rendering.SortingGroup>();
                // The negated row as order makes objects on higher rows draw behind those on lower
                // rows.
                sortChild.sortingOrder = -enemy.row;
                Invoke("disableChild", timeAlive);
                isFirst = false;
            }
            else
            {
                enableChild();
                transObj.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                sortChild.sortingOrder = -enemy.row;
                Invoke("disableChild", timeAlive);
            }
        }
        else
        {
            CancelInvoke("attack");
        }
    }
    void enableChild()
    {
        // Unity's null check also matches a destroyed object, so calls queued before a hit do
        // nothing afterwards.
        if (gameObject != null && child != null)
        {
            child.SetActive(true);
        }
    }
    void disableChild()
    {
        if (child != null)
        {
            child.SetActive(false);
        }
    }
    public void callReturn()
    {
        // Cancelling first keeps a single schedule even when callReturn is called repeatedly.
        CancelInvoke("attack");
        InvokeRepeating("attack", 1f, timeCall);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Explosion" || other.tag == "ItemObject")
        {
            Destroy(child);
            // The next attack tick instantiates a fresh object because the old one is gone.
            isFirst = true;
        }
    }
}
