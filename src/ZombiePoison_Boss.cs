/*
 * Runs a poison-casting boss. Every 4 seconds (first after 1 second) while it has lives and the
 * game runs, it places a poison effect on its grid cell, turning its collider off after 3 seconds
 * and hiding the effect after 4. Explosion and item hits lower lifeCurrent and the health bar. At
 * zero it removes the effect and UI, counts the kill in GameSave and PlayerPrefs, frees its map
 * cell, and checks for a win. isPause and isReturnPause pass pause and resume through to the
 * enemy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZombiePoison_Boss : MonoBehaviour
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
    public int lifeCurrent;
    public int lifeStart;
      [SerializeField] Image uiBG;
    [SerializeField] Image uiHeath;
    [SerializeField] AudioSource source;
    [SerializeField] AudioClip clipFire;
    [SerializeField] AudioClip clipDie;
    public bool isFirst = true;
    void OnEnable()
    {
        InvokeRepeating("poison", 1, 4);
        GameSave.ins.LIST_ZOMBIE_POISON_BOSS.Add(this);
        box2D = GetComponent<BoxCollider2D>();
    }

    public void callReturn()
    {
        CancelInvoke("poison");
        InvokeRepeating("poison", 1, 4);
    }
    public void isPause()
    {
        enemy.isPause();
    }
    public void isReturnPause(){
        enemy.returnPause();
    }
    void poison()
    {
        // This loop is gated on lifeCurrent rather than enemy.isDie, so the tick after the last
        // hit cancels the repetition.
        if (!GameSave.pauseGame && lifeCurrent >= 1)
        {
            if (GameAudio.audioSound)
            {
                source.clip = clipFire;
                source.Play();
            }
            if (isFirst)
            {
                child = Instantiate(GameSave.ins.effectPoison, Vector3.zero, Quaternion.identity);
                transObj = child.transform;
                transObj.SetParent(GameSetup.ins.mapParent.transform);
                transObj.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                isFirst = false;
            }
            else
            {
                transObj.localPosition = GameSetup.allObjMap[enemy.row, enemy.colt].transform.localPosition;
                enableChild();
            }
            Invoke("offCollider", 3);
            Invoke("disableChild", 4);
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
        if(other.gameObject.tag == "Explosion" || other.tag == "ItemObject")
        {
              if (lifeCurrent >= 1)
            {
                lifeCurrent--;
                // For example, 2 of 4 lives leaves the bar half full.
                uiHeath.fillAmount = (float)this.lifeCurrent / lifeStart;
                if (lifeCurrent == 0)
                {
                    Destroy(child.gameObject);
                    if (GameAudio.audioSound)
                    {
                        source.clip = clipDie;
                        source.Play();
                    }
                    Destroy(child);
                    GameSave.ins.totalKillBoss++;
                    uiHeath.gameObject.SetActive(false);
                    uiBG.gameObject.SetActive(false);
                    enemy.animator.Play("die");
                    // Scale 0 hides the boss at once, though the object is only destroyed 2.5
                    // seconds later.
                    transform.localScale = Vector3.zero;
                    Destroy(gameObject, 2.5f);
                    GameSave.ins.listBoss.Remove(gameObject);
                    // The cell is set back to GameSave.mapToGo, the value
                    // AI_Zombie_Spider.randomPosInMap accepts as an open cell.
                    GameSetup.ins.setMapLoader(enemy.row, enemy.colt, GameSave.mapToGo);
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

}
