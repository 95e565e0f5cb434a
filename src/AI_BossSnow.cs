/*
 * Drives a boss that fires a three-bullet spread whenever the player shares its row or column,
 * loses one life per explosion or item hit, and may regain a life after a hit it survives. Update
 * detects alignment and uses enemy.isAlive as a one-shot gate; EnemyAttack then sets a rotation
 * and offset for that direction, and Fire spawns AI_Bullet_Boss objects that read them.
 * returnIsAttack reopens the gate two seconds after a volley. randomPosInMap, appearEffect and
 * appearNPCNewPosition form a self-rescheduling teleport loop over interior grid cells holding
 * GameSave.mapToGo, and random_Snow places short-lived snow objects on such cells.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AI_BossSnow : MonoBehaviour
{
    public Enemy enemy;
    public PlayerNPC playerNPC;
    [SerializeField] private Animator thisAnimator;
    [SerializeField] private GameObject objBall;
    /// <summary>
    /// Blocks EnemyAttack from starting a new volley until returnIsAttack clears it two seconds
    /// after Fire.
    /// </summary>
    private bool isAttack;
    /// <summary>
    /// Holds the last detected direction; the same string is played as the animator state in
    /// EnemyAttack.
    /// </summary>
    string direct = string.Empty;
    public int lifeCurrent;
    public int lifeStart;
    [SerializeField] private Image uiBG;
    [SerializeField] private Image uiHeath;
    public Vector2 posVec;
    public Vector3 target;
    [SerializeField] private GameObject objFlash;
    [SerializeField] private GameObject objSnow_Boss;
    private int randomRow;
    private int randomColt;
    /// <summary>
    /// Set 0.15 s after Start; until then Update only keeps enemy.isAlive reset to true.
    /// </summary>
    bool isStart;
    [SerializeField] private AudioSource source;
    [SerializeField] private AudioClip clipFire;
    [SerializeField] private AudioClip clipDie;
    private void Start()
    {
        GameSave.ins.LIST_BOSSSNOW.Add(this);
        playerNPC = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerNPC>();
        Invoke("setStart", .15f);
    }
    /// <summary>
    /// Schedules setStart again and reopens the attack gate held in enemy.isAlive.
    /// </summary>
    public void callReturn()
    {
        Invoke("setStart", .15f);
        enemy.isAlive = true;
    }
    void setStart()
    {
        isStart = true;
    }
    void Update()
    {
        // Column match is tested before row match, so when both hold (the player on the boss's own
        // cell) the vertical branch wins, and a higher enemy.y gives "down".
        if (GameSave.pauseGame == false && isStart)
        {
            if (enemy.colt == playerNPC.colt)
            {
                if (enemy.y > playerNPC.y)
                {
                    if (enemy.isAlive)
                    {
                        // Clearing isAlive is what stops later frames from queuing more
                        // EnemyAttack calls while this one waits its 0.5 s.
                        enemy.isAlive = false;
                        direct = "down";
                        Invoke("EnemyAttack", .5f);
                    }
                }
                else
                {
                    if (enemy.isAlive)
                    {
                        enemy.isAlive = false;
                        direct = "up";
                        Invoke("EnemyAttack", .5f);
                    }
                }
            }
            else if (enemy.row == playerNPC.row)
            {
                if (enemy.x > playerNPC.x)
                {
                    if (enemy.isAlive)
                    {
                        enemy.isAlive = false;
                        direct = "left";
                        Invoke("EnemyAttack", .5f);
                    }
                }
                else
                {
                    if (enemy.isAlive)
                    {
                        enemy.isAlive = false;
                        direct = "right";
                        Invoke("EnemyAttack", .5f);
                    }
                }
            }
        }
        else
        {
            // While paused nothing changes, because returnIsAlive checks the pause too; before
            // isStart is set this keeps isAlive true every frame.
            returnIsAlive();
        }
    }
    void returnIsAlive()
    {
        if (GameSave.pauseGame == false)
        {
            enemy.isAlive = true;
        }
    }
    void EnemyAttack()
    {
        if (isAttack == false && GameSave.pauseGame == false)
        {
            // target is the bullet's base Z rotation and posVec its spawn offset from the boss
            // cell; AI_Bullet_Boss moves along its local down axis, so Z 0 heads down, 180 up, -90
            // left and 90 right.
            switch (direct)
            {
                case "down":
                    target = new Vector3(0, 0, 0);
                    posVec = new Vector2(-50, 0);
                    break;
                case "up":
                    target = new Vector3(0, 0, 180f);
                    posVec = new Vector2(50, 0);
                    break;
                case "left":
                    target = new Vector3(0, 0, -90f);
                    posVec = new Vector2(-100, 50);
                    break;
                case "right":
                    target = new Vector3(0, 0, 90f);
                    posVec = new Vector2(100, 50);
                    break;
            }
            isAttack = true;
            thisAnimator.Play(direct);
            Fire();
        }
    }
    void returnIsAttack()
    {
        isAttack = false;
        returnIsAlive();
    }
    public void Fire()
    {
        //instance Bullet 3 direct
        if (GameSave.pauseGame == false)
        {
            // A boss with no life fires nothing, and returnIsAttack is only scheduled after a
            // volley.
            if (lifeCurrent >= 1)
            {
                if (GameAudio.audioSound)
                {
                    source.clip = clipFire;
                    source.Play();
                }
                // The three calls share target and posVec and differ only in the extra Z turn,
                // giving one straight shot and two shots angled 30 degrees to either side.
                Ins_Bullet(0);
                Ins_Bullet(-30f);
                Ins_Bullet(30f);
                Invoke("returnIsAttack", 2f);
            }
        }
    }
    void Ins_Bullet(float _rotateZ)
    {
        // Spawn rotation comes from target; the bullet's Start adds rotateZ and moves itself to
        // the boss cell plus posVec, so the zero spawn position is overwritten.
        GameObject objBullet = Instantiate(objBall, Vector3.zero, Quaternion.Euler(target));
        objBullet.transform.SetParent(enemy.transform.parent);
        AI_Bullet_Boss ai_Bullet = objBullet.GetComponent<AI_Bullet_Boss>();
        // These fields are set right after Instantiate, before the bullet's Start runs, so Start
        // already sees the boss's cell.
        ai_Bullet.rowTarget = playerNPC.row;
        ai_Bullet.colTarget = playerNPC.colt;
        ai_Bullet.row = enemy.row;
        ai_Bullet.colt = enemy.colt;
        ai_Bullet.rotateZ = _rotateZ;
        ai_Bullet.posVec = posVec;
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Explosion" || coll.tag == "ItemObject")
        {
            if (lifeCurrent >= 1)
            {
                lifeCurrent--;
                // fillAmount is the remaining fraction, e.g. lifeStart 10 and lifeCurrent 7 give
                // 0.7.
                uiHeath.fillAmount = (float)lifeCurrent / lifeStart;
                if (lifeCurrent == 0)
                {
                    if (GameAudio.audioSound)
                    {
                        source.clip = clipDie;
                        source.Play();
                    }
                    GameSave.ins.totalKillBoss += 1;
                    uiHeath.transform.localScale = Vector3.zero;
                    uiBG.transform.localScale = Vector3.zero;
                    enemy.animator.Play("die");
                    // Zero scale hides the boss at once while Destroy waits 2.5 s, so clipDie on
                    // this object's AudioSource can keep playing.
                    transform.localScale = Vector3.zero;
                    // A pending appearNPCNewPosition would set the scale back to 1.5 and show the
                    // dead boss again.
                    CancelInvoke("appearNPCNewPosition");
                    Destroy(gameObject, 2.5f);
                    GameSave.ins.listBoss.Remove(gameObject);
                    // Writes GameSave.mapToGo into the boss's cell, the same value the random cell
                    // searches accept.
                    GameSetup.ins.setMapLoader(enemy.row, enemy.colt, GameSave.mapToGo);
                    // GetInt returns 0 when the key is missing, so the first stored boss kill is
                    // 1.
                    int bossKills = PlayerPrefs.GetInt("KILL_BOSS");
                    bossKills++;
                    PlayerPrefs.SetInt("KILL_BOSS", bossKills);
                    if (GameSave.ins.checkWIN())
                    {
                        StartCoroutine(enemy.showEndGame(enemy.row));
                    }
                }
                // Only a surviving boss can heal, so a killing hit is final.
                if (lifeCurrent > 0)
                {
                    randomBuffHP();
                }
            }
        }
    }
    void randomBuffHP()
    {
        // The integer overload excludes the upper bound, so index is 0, 1 or 2 and a heal follows
        // one surviving hit in three on average.
        int index = Random.Range(0, 3);
        if (index == 0)
        {
            buffHP();
        }
    }
    void buffHP()
    {
        lifeCurrent += 1;
        uiHeath.fillAmount = (float)lifeCurrent / lifeStart;
    }
    public void randomPosInMap()
    {
        // Bounds 1 and total-1 (exclusive) keep the pick off the outer ring, e.g. totalRow 11
        // gives rows 1 to 9. Each miss recurses, so at least one interior cell must hold
        // GameSave.mapToGo.
        randomRow = Random.Range(1, GameSetup.ins.totalRow - 1);
        randomColt = Random.Range(1, GameSetup.ins.totalColt - 1);
        if (GameSetup.ins.returnMapLoad(randomRow, randomColt) != GameSave.mapToGo)
        {
            randomPosInMap();
        }
        else
        {
            Invoke("appearEffect", .15f);
        }
    }
    void appearEffect()
    {
        GameObject obj = Instantiate(objFlash, Vector3.zero, Quaternion.identity);
        Transform transObj = obj.transform;
        transObj.SetParent(GameSetup.ins.mapParent.transform);
        transObj.localPosition = GameSetup.allObjMap[randomRow, randomColt].transform.localPosition;
        // One step below -enemy.row, so the flash sorts behind objects using the boss row's order.
        obj.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = -enemy.row - 1;
        // The flash lives 3 s and the boss moves as it disappears; appearNPCNewPosition waits 3 s
        // more before the next search, so one teleport cycle takes about 6.15 s.
        Invoke("appearNPCNewPosition", 3f);
        Destroy(obj, 3f);
    }

    void appearNPCNewPosition()
    {
        // Only the transform moves here; enemy.row and enemy.colt, which the attack checks read,
        // are not changed by this method.
        transform.localPosition = GameSetup.allObjMap[randomRow, randomColt].transform.localPosition;
        transform.localScale = new Vector2(1.5f, 1.5f);
        Invoke("randomPosInMap", 3f);
    }

    void action_Fight_snow()
    {
        // Five independent searches, so two snow objects may land on the same cell.
        for (int i = 0; i < 5; i++)
        {
            random_Snow();
        }
    }
    void random_Snow()
    {
        // Same interior-cell search as randomPosInMap, recursing until a cell holds
        // GameSave.mapToGo.
        randomRow = Random.Range(1, GameSetup.ins.totalRow - 1);
        randomColt = Random.Range(1, GameSetup.ins.totalColt - 1);
        if (GameSetup.ins.returnMapLoad(randomRow, randomColt) != GameSave.mapToGo)
        {
            random_Snow();
        }
        else
        {
            apply_random_snow();
            GameSetup.ins.setMapLoader(randomRow, randomColt, GameSave.mapToGo);
        }
    }
    void apply_random_snow()
    {
        GameObject obj = Instantiate(objSnow_Boss, Vector3.zero, Quaternion.identity);
        Transform transObj = obj.transform;
        transObj.SetParent(GameSetup.ins.mapParent.transform);
        transObj.localPosition = GameSetup.allObjMap[randomRow, randomColt].transform.localPosition;
        // The negated row as order makes objects on higher rows draw behind those on lower rows;
        // each snow object is removed after 5 s.
        obj.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = -randomRow;
        Destroy(obj, 5f);
    }
}
