/*
 * On enable, plays the attack animation (with sound when audio is on) every 4 seconds and moves
 * the enemy to a random open cell every 6 seconds, each loop starting after 1 second.
 * randomPosInMap keeps drawing inner cells until GameSetup reports the value GameSave.mapToGo. A
 * quarter second later it passes the cell to enemy.randomMapSpider. The component registers in
 * GameSave.ins.LIST_ZOMBIE_SPIDER so callReturn can restart both loops.
 */
using UnityEngine;

public class AI_Zombie_Spider : MonoBehaviour
{
    [SerializeField] Enemy enemy;
    [SerializeField] GameObject bullet;
    public int curRow;
    public int curCol;
    [SerializeField] Animator thisAnimator;
    int randomRow;
    int randomColt;
    protected AudioSource source;
    [SerializeField] AudioClip clipFire;

    void OnEnable()
    {
        source = GetComponent<AudioSource>();
        GameSave.ins.LIST_ZOMBIE_SPIDER.Add(this);
        InvokeRepeating("Fire", 1, 4);
        InvokeRepeating("randomPosInMap", 1, 6);
    }

    void getRowColt()
    {
        curCol = enemy.colt;
        curRow = enemy.row;
    }

    public void callReturn()
    {
        // Loops a short pause did not stop are cancelled, so each runs once.
        CancelInvoke("Fire");
        CancelInvoke("randomPosInMap");
        InvokeRepeating("Fire", 1, 4);
        InvokeRepeating("randomPosInMap", 1, 6);
    }

    public void randomPosInMap()
    {
        // Random.Range with ints excludes the upper bound, so randomRow runs from 1 to totalRow - 2.
        randomRow = UnityEngine.Random.Range(1, GameSetup.ins.totalRow - 1);
        randomColt = UnityEngine.Random.Range(1, GameSetup.ins.totalColt - 1);
        // Each rejected cell triggers a fresh draw through recursion. For example, with totalRow
        // 10 a cell is tried from rows 1 to 8 until one matches.
        if (GameSetup.ins.returnMapLoad(randomRow, randomColt) != GameSave.mapToGo)
        {
            randomPosInMap();
        }
        else
        {
            // The chosen cell is held in fields until appearNPCNewPosition reads it.
            Invoke("appearNPCNewPosition", 0.25f);
        }
    }
    void appearNPCNewPosition()
    {
        enemy.randomMapSpider(randomRow, randomColt);
    }
    void attack()
    {
        thisAnimator.Play("attack");
    }
    void Fire()
    {
        if (!GameSave.pauseGame && !enemy.isDie)
        {
            if (GameAudio.audioSound)
            {
                source.clip = clipFire;
                source.Play();
            }
            thisAnimator.Play("attack");
           
        }
        // Only the firing loop stops on pause. randomPosInMap keeps repeating.
        if (GameSave.pauseGame)
        {
            CancelInvoke("Fire");
            Debug.Log("Pause Game");
        }

    }



}
