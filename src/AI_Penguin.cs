/*
 * Runs two independent timed effects for a penguin enemy: a cycle that stamps alternating
 * footprint objects at its position while its parent SortingGroup is off, and a repeating flash on
 * its grid cell. Each effect creates its object once, then reuses it by reactivating, moving and
 * re-sorting it, and a pending Invoke hides it again. The leg cycle loops through random, showLeg,
 * Ins_Leg and disableLeg, while the flash runs from callReturn. An explosion or item hit destroys
 * both objects and resets the first-use flags so the next tick creates new ones.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AI_Penguin : MonoBehaviour
{
    public Enemy enemy;
    public EnemyScripts enemyScripts;
    [SerializeField] private GameObject preFlash;
    [SerializeField] private GameObject legPenguin;
    [SerializeField] private Animator animLegPenguin;
    public UnityEngine.Rendering.SortingGroup sortParent;

    /// <summary>
    /// One step counter per direction; each flips the frame between 0 and 1 for steps taken in that
    /// direction.
    /// </summary>
    int indexLeft;
    int indexRight;
    int indexUp;
    int indexDown;
    int legFrame;

    /// <summary>
    /// True until the single flash object exists, and set back to true on a hit after that object
    /// is destroyed.
    /// </summary>
    public bool isFirstFlash = true;
    public bool isHaveFlash;
    public float timeCallFlash = 5f;
    public float x;
    public float y;
    [SerializeField] private GameObject childFlash;
    [SerializeField] private UnityEngine.Rendering.SortingGroup sortChildFlash;
    public float timeAliveFlash;
    private Transform transObjFlash;

    public bool isFirstFLeg = true;
    public float timeCallLeg = 5f;
    [SerializeField] private GameObject childLeg;
    [SerializeField] private UnityEngine.Rendering.SortingGroup sortChildLeg;
    public float timeAliveLeg;
    private Transform transObjLeg;
    [SerializeField] private AudioSource source;

    private void OnEnable()
    {
        // The leg cycle only starts when EnemyScripts reports the penguin as transparent.
        if (enemyScripts.isTransparent)
        {
            random();
        }
        if (isHaveFlash)
        {
            callReturn();

        }
    }
    void random()
    {
        // The int overload excludes 3, so the wait before footprints start is 1 or 2 seconds.
        StartCoroutine(showLeg(Random.Range(1, 3)));
    }
    IEnumerator showLeg(float times)
    {
        yield return new WaitForSeconds(times);
        // Turned off for the whole footprint phase and turned back on in disableLeg.
        sortParent.enabled = false;        
        InvokeRepeating("Ins_Leg", 1f, 1f);
        // The footprint phase lasts 5 to 9 seconds, after which disableLeg stops it and calls
        // random to schedule the next.
        StartCoroutine(disableLeg(Random.Range(5, 10)));
    }
    void Ins_Leg()
    {
        // Pause or death cancels the repeat but not the disableLeg coroutine, which still calls
        // random and so starts Ins_Leg again later.
        if (GameSave.pauseGame == false && enemy.isDie == false)
        {
            if (isFirstFLeg)
            {
                childLeg = Instantiate(legPenguin, Vector3.zero, Quaternion.identity);
                transObjLeg = childLeg.transform;
                transObjLeg.SetParent(GameSetup.ins.mapParent.transform);
                transObjLeg.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y);
                switch (enemy.getDirect())
                {
                    case "up":
                        {
                            indexUp += 1;
                            // E.g. the third "up" step makes indexUp 3, odd, so frame 1; the
                            // fourth gives frame 0.
                            legFrame = indexUp % 2 == 0 ? 0 : 1;
                        }
                        break;
                    case "down":
                        {
                            indexDown += 1;
                            legFrame = indexDown % 2 == 0 ? 0 : 1;
                        }
                        break;
                    case "left":
                        {
                            indexLeft += 1;
                            legFrame = indexLeft % 2 == 0 ? 0 : 1;
                        }
                        break;
                    case "right":
                        {
                            indexRight += 1;
                            legFrame = indexRight % 2 == 0 ? 0 : 1;
                        }
                        break;

                }
                // Plays a state such as leg_left_1, built from enemy.taregtPos.direct and the
                // chosen frame.
                childLeg.GetComponent<Animator>().Play("leg_" + enemy.taregtPos.direct + "_" + legFrame);
                sortChildLeg = childLeg.GetComponent<UnityEngine.Rendering.SortingGroup>();
                if (sortChildLeg.enabled)
                {
                    sortChildLeg.sortingOrder = -enemy.row;
                }
                // Hidden after 1 s, the same period as the repeat, so each footprint shows until
                // about when the next is placed.
                Invoke("disableChildLeg", 1f);
                isFirstFLeg = false;
            }
            else
            {
                // Later ticks reuse the one footprint object, with sortChildLeg cached from the
                // first tick.
                enableChildLeg();
                transObjLeg.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y);
                switch (enemy.getDirect())
                {
                    case "up":
                        {
                            indexUp += 1;
                            legFrame = indexUp % 2 == 0 ? 0 : 1;
                        }
                        break;
                    case "down":
                        {
                            indexDown += 1;
                            legFrame = indexDown % 2 == 0 ? 0 : 1;
                        }
                        break;
                    case "left":
                        {
                            indexLeft += 1;
                            legFrame = indexLeft % 2 == 0 ? 0 : 1;
                        }
                        break;
                    case "right":
                        {
                            indexRight += 1;
                            legFrame = indexRight % 2 == 0 ? 0 : 1;
                        }
                        break;
                }
                childLeg.GetComponent<Animator>().Play("leg_" + enemy.taregtPos.direct + "_" + legFrame);
                if (sortChildLeg.enabled)
                {
                    sortChildLeg.sortingOrder = -enemy.row;
                }
                Invoke("disableChildLeg", 1f);
            }
        }
        else
        {
            CancelInvoke("Ins_Leg");
        }
    }
    void enableChildLeg()
    {
        childLeg.SetActive(true);
    }
    void disableChildLeg()
    {
        // Unity's null check is also true for a destroyed object, so a hide queued before a hit
        // does nothing after Destroy.
        if (childLeg != null)
        {
            childLeg.SetActive(false);
        }
    }
    IEnumerator disableLeg(float times)
    {
        yield return new WaitForSeconds(times);
        sortParent.enabled = true;
        CancelInvoke("Ins_Leg");
        // Loops back, so footprint phases keep alternating with short waits while the component
        // runs.
        random();
    }

    //flash
    public void callReturn()
    {
        // Each call adds another repeating schedule without cancelling an earlier one; OnEnable
        // calls it whenever isHaveFlash is set.
        InvokeRepeating("Ins_Flash", 1f, timeCallFlash);
    }
    void Ins_Flash()
    {
        if (GameSave.pauseGame == false && enemy.isDie == false)
        {
            if(GameAudio.audioSound){ source.Play(); }
            // The first call creates the flash; later calls reuse and move it.
            if (isFirstFlash)
            {
                childFlash = Instantiate(preFlash, Vector3.zero, Quaternion.identity);
                transObjFlash = childFlash.transform;
                transObjFlash.SetParent(GameSetup.ins.mapParent.transform);
                // The flash goes on the enemy's current grid cell object rather than at the enemy
                // transform.
                transObjFlash.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                sortChildFlash = childFlash.GetComponent<UnityEngine.Rendering.SortingGroup>();
                if (sortChildFlash.enabled)
                {
                    sortChildFlash.sortingOrder = -enemy.row;
                }
                // E.g. timeCallFlash 5 and timeAliveFlash 2 show the flash 2 s out of every 5.
                Invoke("disableChild", timeAliveFlash);
                isFirstFlash = false;
            }
            else
            {
                enableChild();
                transObjFlash.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                // Unlike the first tick, the order is set here whether or not the group is
                // enabled.
                sortChildFlash.sortingOrder = -enemy.row;
                Invoke("disableChild", timeAliveFlash);
            }
        }
        else
        {
            CancelInvoke("Ins_Flash");
        }
    }
    void enableChild()
    {
        childFlash.SetActive(true);
    }
    void disableChild()
    {
        if (gameObject != null && childFlash != null)
        {
            childFlash.SetActive(false);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Explosion" || other.tag == "ItemObject")
        {
            Destroy(childFlash);
            Destroy(childLeg);
            // Reset so the next Ins_Flash or Ins_Leg tick creates new objects instead of
            // reactivating destroyed ones.
            isFirstFlash = true;
            isFirstFLeg = true;
        }
    }
}
