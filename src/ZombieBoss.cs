/*
 * Runs a boss enemy with lifeCurrent hits shown as the fill of uiHeath. It throws objThrow at the
 * player every 4 seconds and cycles a shield that is up for 3 seconds and down for 5, and hits are
 * ignored while the shield is up. The throw loop chains Invoke, then actionThrow, then the action
 * coroutine, then actionThrow again. Shield steps chain through Invoke. A pause breaks both
 * chains, and callReturn starts them again. Each accepted hit may be undone by a one-in-three
 * heal. On the last hit it stops the shield, records the kill in GameSave and PlayerPrefs, and
 * checks for a win.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZombieBoss : MonoBehaviour
{
    public Enemy enemy;
    public int lifeCurrent;
    public int lifeStart;
    [SerializeField] Image uiBG;
    [SerializeField] Image uiHeath;
    [SerializeField] GameObject pointThrow;
    [SerializeField] GameObject objThrow;
    GameObject thrownObj;
    GameObject player;
    public List<string> listEnemyTurn;
    public int numThrow;
    public int numTurn;
    bool isDie;
    bool isProtect;
    [SerializeField] Animator animator;
    [SerializeField] AudioSource audioSource;
    [SerializeField] AudioClip attackClip;
    [SerializeField] AudioClip dieClip;
    [SerializeField] GameObject roundBoss;
    Coroutine throwLoop;
    void Start()
    {
        GameSave.ins.LIST_ZOMBIEBOSS.Add(this);
        player = GameObject.FindGameObjectWithTag("Player");
        // Writes 1 into the boss's own cell of the grid map.
        GameSetup.mapLoader[enemy.row, enemy.colt] = 1;
        Invoke("actionThrow", 4);
        showRound();
    }

    public void callReturn()
    {
        // A pause shorter than the waits leaves the throw loop and shield chain running; both
        // are stopped here so each restarts once.
        CancelInvoke("actionThrow");
        if (throwLoop != null) StopCoroutine(throwLoop);
        CancelInvoke("showRound");
        CancelInvoke("closeRound");
        Invoke("actionThrow", 1);
        showRound();
    }

    IEnumerator action(float times)
    {
        yield return new WaitForSeconds(times);
        actionThrow();
    }

    void actionThrow()
    {
        // The loop ends when the boss is dead or the game is paused, because no next coroutine is
        // started.
        if (lifeCurrent >= 1 && !GameSave.pauseGame)
        {
            if (GameAudio.audioSound)
            {
            audioSource.clip = attackClip;
            audioSource.Play(); 
            }
            animator.Play("attack");
            thrownObj = Instantiate(objThrow, pointThrow.transform.position, Quaternion.identity);
            // objBossThrow reads the player's position once, so the throw aims where the player
            // stood at this moment.
            thrownObj.GetComponent<objBossThrow>().target = player;
            throwLoop = StartCoroutine(action(4));
        }
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "Explosion" || coll.tag == "ItemObject")
        {
            if (lifeCurrent >= 1 && !isProtect)
            {
                lifeCurrent--;
                // The float cast avoids integer division. For example, 3 of 5 lives gives a fill
                // of 0.6, where integer division would give 0.
                uiHeath.fillAmount = (float)this.lifeCurrent / lifeStart;
                enemy.animator.Play("die_normal");
                if (lifeCurrent == 0)
                {
                    if (GameAudio.audioSound)
                    {
                        audioSource.clip = dieClip;
                        audioSource.Play();
                    }
                    Destroy(roundBoss);
                    CancelInvoke("showRound");
                    CancelInvoke("closeRound");
                    GameSave.ins.totalKillBoss++;
                    uiHeath.gameObject.SetActive(false);
                    uiBG.gameObject.SetActive(false);
                    enemy.animator.Play("die");
                    Destroy(gameObject, 2.5f);
                    GameSave.ins.listBoss.Remove(gameObject);
                    // Destroyed Unity objects compare equal to null, so this also drops bosses
                    // that died earlier.
                    GameSave.ins.listBoss.RemoveAll(list_item => list_item == null);
                    // GetInt returns 0 when the key is absent, so the first boss kill stores 1.
                    int bossKills = PlayerPrefs.GetInt("KILL_BOSS");
                    bossKills++;
                    PlayerPrefs.SetInt("KILL_BOSS", bossKills);
                    if (GameSave.ins.checkWIN())
                    {
                        StartCoroutine(enemy.showEndGame(enemy.row));
                    }
                }
                // Not on the killing hit, so a dead boss stays dead.
                if (lifeCurrent > 0)
                {
                    randomBuffHP();
                }
            }

        }
    }
    void randomBuffHP()
    {
        // Integer Range excludes 3, so the value is 0, 1 or 2, and a heal follows one hit in
        // three.
        int randomNum = UnityEngine.Random.Range(0, 3);

        if (randomNum == 0)
        {
            buffHP();
        }
    }

    void buffHP()
    {
        // There is no cap, so lifeCurrent can pass lifeStart. Image.fillAmount clamps the bar at
        // 1.
        lifeCurrent++;
        uiHeath.fillAmount = (float)this.lifeCurrent / lifeStart;
    }

    void Test()
    {
        uiHeath.transform.localScale = Vector3.zero;
        uiBG.transform.localScale = Vector3.zero;
        enemy.animator.Play("die");
        StartCoroutine(showEndGame(2f));
        Destroy(gameObject, 2.5f);
    }

    IEnumerator showEndGame(float times)
    {
        yield return new WaitForSeconds(times);
        GUIInGame.ins.ENDGAME();
    }


    /// <summary>
    /// Each entry is parsed as name|row|colt, and entry i is spawned i+1 seconds later. For
    /// example, three entries spawn at 1, 2 and 3 seconds. After the last one is scheduled, a throw
    /// is queued for 3 seconds and the list is cleared, which also ends the loop. A non-numeric row
    /// or colt makes int.Parse throw.
    /// </summary>
    void showEnemyTurn()
    {
        if (!isDie && !GameSave.pauseGame)
        {
            for (int i = 0; i < GameSave.ins.listDetailsEnemy.Count; i++)
            {
                string[] enemyDetails = GameSave.ins.listDetailsEnemy[i].Split('|');
                StartCoroutine(delayShow(i + 1, enemyDetails[0], int.Parse(enemyDetails[1]), int.Parse(enemyDetails[2])));
                if (i == GameSave.ins.listDetailsEnemy.Count - 1)
                {
                    Invoke("actionThrow", 3);
                    GameSave.ins.listDetailsEnemy.Clear();
                }
            }
        }
    }

    IEnumerator delayShow(float times, string _name, int _row, int _colt)
    {
        yield return new WaitForSeconds(times);

        GameSetup.ins.loadEnemyFromBoss(_name, transform.localPosition, _row, _colt);
    }
    /// <summary>
    /// While isProtect is true, hits are ignored. Each step only schedules the next when the game
    /// is not paused.
    /// </summary>
    void showRound()
    {
        if (!GameSave.pauseGame)
        {
            this.isProtect = true;
            roundBoss.SetActive(true);
            Invoke("closeRound", 3f);
        }

    }
    void closeRound()
    {
        if (!GameSave.pauseGame)
        {
            this.isProtect = false;
            roundBoss.SetActive(false);
            Invoke("showRound", 5f);
        }

    }
}
