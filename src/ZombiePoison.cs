/*
 * Every 3 seconds (first after 1 second), while the enemy lives and the game runs, puts a poison
 * effect on the enemy's current grid cell. The effect is created under mapParent on first use,
 * then moved and re-enabled on later ticks. The enemy's BoxCollider2D is turned off 2 seconds
 * after each tick and the effect is hidden after 3 seconds. An explosion (unless this object is
 * tagged Boss) or an item destroys the effect and sets isFirst, so the next tick builds a new one.
 */
using UnityEngine;

public class ZombiePoison : MonoBehaviour
{
    public Enemy enemy;
    public int curRow;
    public int curCol;
    public float x;
    public float y;
    bool check;
    Vector2 savePos;
    [SerializeField] GameObject child;
    Transform transObj;
    BoxCollider2D box2D;
    [SerializeField] AudioSource source;
    public bool isFirst = true;

    void OnEnable()
    {
        InvokeRepeating("poison", 1, 3);
        GameSave.ins.LIST_ZOMBIE_POISON.Add(this);
        box2D = GetComponent<BoxCollider2D>();
    }
    public void callReturn()
    {
        CancelInvoke("poison");
        InvokeRepeating("poison", 1, 3);
    }
    void poison()
    {
        if (!GameSave.pauseGame && !enemy.isDie)
        {
            if (GameAudio.audioSound)
            {
                source.Play();
            }
            if (isFirst)
            {
                child = Instantiate(GameSave.ins.effectPoison, Vector3.zero, Quaternion.identity);
                transObj = child.transform;
                transObj.SetParent(GameSetup.ins.mapParent.transform);
                // The effect copies the local position of the cell object in GameSetup.allObjMap.
                // It follows enemy.row and enemy.colt at each tick.
                transObj.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                isFirst = false;
            }
            else
            {
                transObj.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                // Only on reuse are the collider and the effect switched back on.
                enableChild();
            }
            // Both timers fit inside the 3-second period, so the effect is hidden just as the next
            // tick shows it again.
            Invoke("offCollider", 2);
            Invoke("disableChild", 3);

        }
        else
        {
            CancelInvoke("poison");
        }

    }
    void offCollider()
    {
        box2D.enabled = false;
    }
    void enableChild()
    {
        box2D.enabled = true;
        child.SetActive(true);
    }
    void disableChild()
    {
        if (child != null)
        {
            child.SetActive(false);
        }

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Explosion" && tag != "Boss")
        {
            Destroy(child.gameObject);
            isFirst = true;
        }
         if (other.gameObject.tag == "ItemObject")
        {
            Destroy(child.gameObject);
            isFirst = true;
        }
    }

}
