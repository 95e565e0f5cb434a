/*
 * Runs a boss version of the snowman: while it has life, it shows a preBanChong object on its own
 * cell every timeCall seconds and plays clipFire. Explosion and item hits consume the colliding
 * object and one life and shrink the health bar; the last life runs the death sequence, which
 * hides the bars, zeroes the scale, writes mapToGo into the boss's cell, counts the kill and
 * checks for a win. isPause, isReturnPause, EnemyHit and returnSpeed only forward to or adjust the
 * shared Enemy component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AI_SnowMan2_Boss : MonoBehaviour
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
    public int lifeCurrent;
    public int lifeStart;
    [SerializeField] private Image uiBG;
    [SerializeField] private Image uiHeath;
    [SerializeField] private AudioSource source;
    [SerializeField] private AudioClip clipFire;
    [SerializeField] private AudioClip clipDie;
    float speedMove;
    private void Start()
    {
        GameSave.ins.LIST_SNOWMAN2_BOSS.Add(this);
        InvokeRepeating("attack", 1f, timeCall);
    }

    void attack()
    {
        // Gated on life rather than enemy.isDie, so the first tick after the boss reaches zero
        // life cancels the repeat.
        if (GameSave.pauseGame == false && lifeCurrent >=1)
        {
            if (GameAudio.audioSound)
            {
                source.clip = clipFire;
                source.Play();
            }
            if (isFirst)
            {
                child = Instantiate(preBanChong, Vector3.zero, Quaternion.identity);
                transObj = child.transform;
                transObj.SetParent(enemy.transform.parent);
                transObj.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                sortChild = child.GetComponent<UnityEngine.Rendering.SortingGroup>();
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
    public void isPause()
    {
        enemy.isPause();
    }
    public void isReturnPause()
    {
        enemy.returnPause();
    }
    void enableChild()
    {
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
        CancelInvoke("attack");
        InvokeRepeating("attack", 1f, timeCall);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Explosion" || other.tag == "ItemObject")
        {
            Debug.Log("ok va cham");
            // The hitting explosion or item is destroyed whatever life the boss has left.
            Destroy(other.gameObject);
            if (lifeCurrent >= 1)
            {
                lifeCurrent--;
                // Fraction left, e.g. lifeStart 4 and lifeCurrent 3 give 0.75; this boss has no
                // chance to heal after a hit.
                uiHeath.fillAmount = (float)lifeCurrent / lifeStart;
                if (lifeCurrent == 0)
                {
                    if (GameAudio.audioSound)
                    {
                        source.clip = clipDie;
                        source.Play();
                    }
                    // Removes the hazard object so it does not outlive the boss.
                    Destroy(child);
                    GameSave.ins.totalKillBoss += 1;
                    uiHeath.gameObject.SetActive(false);
                    uiBG.gameObject.SetActive(false);
                    enemy.animator.Play("die");
                    // Zero scale hides the boss at once, but destruction waits 2.5 s, so clipDie
                    // on this object's AudioSource keeps playing.
                    transform.localScale = Vector3.zero;
                    Destroy(gameObject, 2.5f);
                    GameSave.ins.listBoss.Remove(gameObject);
                    // Writes GameSave.mapToGo into the cell the boss stood on.
                    GameSetup.ins.setMapLoader(enemy.row, enemy.colt, GameSave.mapToGo);

                    // GetInt gives 0 for a missing key, so the stored total starts from 1.
                    int bossKills = PlayerPrefs.GetInt("KILL_BOSS");
                    bossKills++;
                    PlayerPrefs.SetInt("KILL_BOSS", bossKills);

                    if (GameSave.ins.checkWIN())
                    {
                        StartCoroutine(enemy.showEndGame(enemy.row));
                    }
                }
            }
        }
    }
    void EnemyHit()
    {
        // Freezes the enemy for one second: isAlive and speed are cleared here and returnSpeed
        // restores the speed saved in speedMove.
        enemy.isAlive = false;
        speedMove = enemy.speed;
        enemy.speed = 0;
        Invoke("returnSpeed", 1f);
    }
    void returnSpeed()
    {
        enemy.isAlive = true;
        enemy.speed = speedMove;
    }
}
