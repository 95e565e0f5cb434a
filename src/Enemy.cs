/*
 * Moves a grid-based enemy one neighbouring cell at a time. Each physics tick, FixedUpdate checks
 * whether the enemy has nearly reached taregtPos. If so, findTargetPos picks a new cell: getMove
 * lists the open neighbours, and that list is filtered against bombs (GameSetup.listBoom) and
 * burning cells (GameSetup.listExplosion). move then steps the transform toward that cell. Trigger
 * hits from explosions or items lower countLife, and EnemyDie removes the enemy from the shared
 * lists, writes its cell back into GameSetup.mapLoader and may end the level. The remaining
 * coroutines and methods handle freezing, slowing, status icons and dialog bubbles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enemy : PlayerNPC
{
    [SerializeField] public bool isBoss;
    public TargetPosition taregtPos;
    public TargetPosition taregtPosPreview;
    /// <summary>
    /// Candidate cells from the last findTargetPos call; it is reassigned on every call and can end
    /// up empty.
    /// </summary>
    private List<TargetPosition> pos;
    public float targetPosx;
    public float targetPosy;
    public bool wait = false;
    private bool checkSet = false;
    public int rowOld, coltOld;
    public SpriteRenderer _spriteAnimator;
    [SerializeField]
    GameObject objBonus;
    /// <summary>
    /// Bonus id read by showBonus, where 0 or less spawns nothing. EnemyDie overwrites the default
    /// of 2 with a random value.
    /// </summary>
    private int idBonuss = 2;
    bool checkDie;
    public EnemyScripts enemyScripts;

    /// <summary>
    /// Multiplier on speedEnemy that FixedUpdate applies on every tick; isSlow sets it to 0.5 and
    /// nothing in this class resets it.
    /// </summary>
    public float speedSnow = 1;

    /// <summary>
    /// Number of hits still needed to kill the enemy. Death fires only when it reaches exactly 0,
    /// so any later hit takes it negative and never triggers death again.
    /// </summary>
    public int countLife = 1;
    public Animator thisAnimator;
    public int lifeBoss;
    [SerializeField] List<Animator> listAnimator;
    public List<string> listTextDialog;
    [SerializeField] Text textDialog;
    [SerializeField] Image imgIconStatus;
    [SerializeField] List<GameObject> listForce;
    public string idle = "down";

    bool isCollisionBomb = false;
    public float speedEnemy;
    /// <summary>
    /// The mapLoader value that getMove treats as walkable. It is copied from GameSave in Start,
    /// written into the enemy's own cell there, and written back by EnemyDie.
    /// </summary>
    private int mapToGo;

    public bool isDie;
    Transform thisTransform;
    public bool isGetPosWhenRandom;

    /// <summary>
    /// thisTransform is cached before base.Start runs, and mapToGo must be set before
    /// findTargetPos, because getMove compares neighbour cells against it.
    /// </summary>
    void Start()
    {
        thisTransform = transform;
        base.Start();
        rowOld = row;
        coltOld = colt;
        mapToGo = GameSave.mapToGo;
        // Marks the spawn cell with the walkable value, so the enemy does not count its own cell
        // as blocked.
        GameSetup.mapLoader[row, colt] = mapToGo;
        if (isAlive)
        {
            findTargetPos();
            RegisterEnemy();
        }

        // Snaps the enemy to the exact centre of its cell when the setup flag asks for it.
        if (enemyScripts.isGtePoisitionStart)
            getPosition();
    }

    /// <summary>
    /// Converts row/colt to a local position, moves the transform there, then calls
    /// getRowColtPlayer with x and y now matching the cell.
    /// </summary>
    void getPosition()
    {
        float[] XY = GameSetup.getXYFromROWCOLT(row, colt);
        x = XY[0];
        y = XY[1];
        transform.localPosition = new Vector2(x,y);
        getRowColtPlayer();
    }

    /// <summary>
    /// Bosses are kept only as GameObjects in listBoss; ordinary enemies are also recorded as a
    /// "name|row|colt" string through addEnemy.
    /// </summary>
    void RegisterEnemy()
    {
        if(enemyScripts.isZombieBoss || enemyScripts.isBoss)
        {
            GameSave.ins.listBoss.Add(gameObject);
        }
        else
        {
            GameSave.ins.listEnemy.Add(this);
            GameSave.ins.addEnemy(gameObject.name + "|" + row + "|" + colt);
        }
    }
    bool isRandomPosHandled;
    /// <summary>
    /// Zombie bosses and enemies flagged isNotMove never walk, but they still run the
    /// random-relocation block below.
    /// </summary>
    void FixedUpdate()
    {
        if (isAlive && !enemyScripts.isZombieBoss && !enemyScripts.isNotMove)
        {
            // Speed is rebuilt from speedEnemy and speedSnow on every tick. Because of this,
            // freeze methods that set speed to 0 only need to restore isAlive for movement to
            // resume.
            speed = speedEnemy*speedSnow;
        getRowColtPlayer();
            // wait is cleared on every tick, so the !wait part of the arrival test always passes;
            // wait only blocks the move call further down.
            wait = false;

            targetPosx = taregtPos.x;
            targetPosy = taregtPos.y;
            float distanceTarget = Vector3.Distance(new Vector2(x, y), new Vector2(targetPosx, targetPosy));
            // Counts as arrived within 10 units. For example, at (100, 50) with target (106, 50)
            // the distance is 6, so a new target is chosen this tick.
            if (distanceTarget < 10 && !wait)
            {
                dirX = 0;
                dirY = 0;
                // If the current cell lies outside every bomb's blast line, the enemy skips one
                // step while retargeting; if the cell is in a blast line, it moves again straight
                // away.
                if (checkIsSafeWithBomb(row, colt))
                {
                    wait = true;
                }
                findTargetPos();
            }
            if (!wait)
            {
                move();
            }
        }

        // Runs once after a random relocation; isRandomPosHandled blocks a second run until
        // returnCheckRandomMap clears both flags half a second later.
        if (isGetPosWhenRandom && !isRandomPosHandled)
        {
            Invoke("returnCheckRandomMap", 0.5f);
            isRandomPosHandled = true;
            // Replaces the target from before the jump with the cell the enemy now stands on. It
            // stays there unless findTargetPos runs below.
            taregtPos = new TargetPosition(row, colt, x, y);
            if (!wait)
            {
                dirX = 0;
                dirY = 0;
                if (checkIsSafeWithBomb(row, colt))
                {
                    wait = true;
                }
                findTargetPos();
            }
            if (!wait)
            {
                move();
            }
        }
    }

    void returnCheckRandomMap()
    {
        isRandomPosHandled = false;
        isGetPosWhenRandom = false;
    }

    /// <summary>
    /// Moves only the transform and sets scale to 1.5. Unlike randomMapSpider, it leaves row and
    /// colt unchanged.
    /// </summary>
    public void randomMap(int newRow, int newColt)
    {
        isGetPosWhenRandom = true;
        thisTransform.localPosition = GameSetup.allObjMap[newRow, newColt].transform.localPosition;
        thisTransform.localScale = new Vector2(1.5f, 1.5f);
    }
    public void randomMapSpider(int newRow, int newColt)
    {
        isGetPosWhenRandom = true;
        thisTransform.localPosition = GameSetup.allObjMap[newRow, newColt].transform.localPosition;
        thisTransform.localScale = new Vector2(1.0f, 1.0f);
        row = newRow;
        colt = newColt;
        getRowColtPlayer();
    }

    /// <summary>
    /// Returns the first live bomb on the same grid cell as new_pos. Null entries and bombs whose
    /// isAlive is false are skipped; returns null when no bomb matches.
    /// </summary>
    public BoomScripts checkPlayerCollisonBomb(Vector2 new_pos)
    {
        int[] cell = GameSetup.getROWCOLTFromXY(new_pos.x, new_pos.y);
        for (int i = 0; i < GameSetup.listBoom.Count; i++)
        {
            if (GameSetup.listBoom[i] != null && GameSetup.listBoom[i].isAlive)
            {
                int[] bombCell = GameSetup.getRCFromObj(GameSetup.listBoom[i].gameObject);
                if (cell[0] == bombCell[0] && cell[1] == bombCell[1])
                {
                    return GameSetup.listBoom[i];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Tests a 225×225 box centred at new_pos against a 1×1 box at each wall's centre. In effect it
    /// asks whether any wall centre lies within 112.5 units on both axes.
    /// </summary>
    public bool checkPlayerCollisonWall(Vector2 new_pos)
    {
        Rect enemyBox = new Rect(new_pos.x, new_pos.y, 225, 225);

        for (int i = 0; i < GameSetup.listWall.Count; i++)
        {
                GameObject obj = GameSetup.listWall[i];
                Rect wallBox = new Rect(obj.transform.localPosition.x, obj.transform.localPosition.y, 1f, 1f);
                if (collision2Obj(enemyBox, wallBox))
                {
                    return true;
                }
        }
        return false;
    }
    /// <summary>
    /// Treats each Rect's x/y as its centre. Edges that only touch still count as overlapping. For
    /// example, a 225-wide box at x=0 spans -112.5 to 112.5, so a 1-wide box at x=113 (spanning
    /// 112.5 to 113.5) collides.
    /// </summary>
    public bool collision2Obj(Rect obj1, Rect obj2)
    {
        float left1 = obj1.x - obj1.width / 2;
        float top1 = obj1.y - obj1.height / 2;
        float right1 = left1 + obj1.width;
        float bottom1 = top1 + obj1.height;

        float left2 = obj2.x - obj2.width / 2;
        float top2 = obj2.y - obj2.height / 2;
        float right2 = left2 + obj2.width;
        float bottom2 = top2 + obj2.height;

        if (bottom1 < top2) return false;
        if (top1 > bottom2) return false;

        if (right1 < left2) return false;
        if (left1 > right2) return false;

        return true;
    }
    /// <summary>
    /// Chooses the next neighbouring cell and sets dirX/dirY toward it. dirX is the column
    /// difference and dirY the row difference, so exactly one of them is ±1.
    /// </summary>
    public void findTargetPos()
    {
        pos = getMove();

        List<TargetPosition> safeFromBombs = new List<TargetPosition>();
        foreach (var tp in pos)
        {
            if (checkIsSafeWithBomb(tp.row, tp.colt))
                safeFromBombs.Add(tp);
        }
        // When goTargetSafety is on, only neighbours outside blast lines are kept. If there are
        // none, a safe current cell empties the list so the enemy stays put. If the current cell
        // is also unsafe, all moves are kept so it can still flee.
        if (enemyScripts.goTargetSafety)
        {
            if (safeFromBombs.Count > 0)
                pos = safeFromBombs;
            else
                if (checkIsSafeWithBomb(row, colt))
                pos = new List<TargetPosition>();
        }

        if (enemyScripts.findTargetNotBoom)
        {
            List<TargetPosition> safeFromExplosions = new List<TargetPosition>();
            foreach (var tp in pos)
            {
                if (checkIsSafeWithBombExplosion(tp.row, tp.colt))
                    safeFromExplosions.Add(tp);
            }
            // Uses the same fallback as above, this time for cells that are burning now rather
            // than cells threatened by a bomb.
            if (enemyScripts.goTargetNotBoom)
            {
                if (safeFromExplosions.Count > 0)
                    pos = safeFromExplosions;
                else
                if (checkIsSafeWithBombExplosion(row, colt))
                    pos = new List<TargetPosition>();
            }
        }
        // Removes the cell the enemy just came from, but only when another choice remains. This
        // stops it bouncing back and forth while still letting it reverse out of a dead end.
        if (pos.Count > 1 && taregtPosPreview != null)
        {
            foreach (var tp in pos)
            {
                if (tp.row == taregtPosPreview.row && tp.colt == taregtPosPreview.colt)
                {
                    pos.Remove(tp);
                    break;
                }
            }
        }
        // Records the current cell only after filtering, so the next call excludes the cell being
        // left now.
        taregtPosPreview = new TargetPosition(row, colt, x, y);
        if (pos.Count > 1)
        {
            // The integer Random.Range excludes its upper bound, so every index from 0 to Count-1
            // can be picked.
            taregtPos = pos.ToArray()[Random.Range(0, pos.Count)];
            dirX = taregtPos.colt - colt;
            dirY = taregtPos.row - row;
        }
        else if (pos.Count == 1)
        {
            taregtPos = pos.ToArray()[0];
            dirX = taregtPos.colt - colt;
            dirY = taregtPos.row - row;
        }
        else if (pos.Count == 0)
        {
            // With no options the target becomes the current cell. dirX/dirY keep whatever value
            // the caller left, which FixedUpdate sets to 0.
            taregtPos = new TargetPosition(row, colt, x, y);
        }
    }
    /// <summary>
    /// nếu vị trí (row_,col_) an toàn true, không an toàn false
    /// </summary>
    public bool checkIsSafeWithBombExplosion(int row_, int col_)
    {
        foreach (var explosion in GameSetup.listExplosion)
        {
            if (row_ == explosion.row && col_ == explosion.colt)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// nếu vị trí (row_,col_) an toàn true, không an toàn false
    /// </summary>
    public bool checkIsSafeWithBomb(int row_, int col_)
    {
        foreach (var bomb in GameSetup.listBoom)
        {
            int row1 = bomb.row - bomb.getRange("down");
            int row2 = bomb.row + bomb.getRange("up");
            int col1 = bomb.colt - bomb.getRange("left");
            int col2 = bomb.colt + bomb.getRange("right");
            if (row_ == bomb.row && (col1 <= col_ && col_ <= col2))
            {
                return false;
            }
            else if (col_ == bomb.colt && (row1 <= row_ && row_ <= row2))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Plyaer có đang dứng cạnh bom
    /// </summary>
    public bool checkBombing()
    {
        bool isBombNext = false, hasSafeMove = false;
        if (GameSetup.mapLoader[row, colt + 1] >= 2)
        {
            isBombNext = true;
        }
        else if (GameSetup.mapLoader[row, colt - 1] >= 2)
        {
            isBombNext = true;
        }
        else if (GameSetup.mapLoader[row - 1, colt] >= 2)
        {
            isBombNext = true;
        }
        else if (GameSetup.mapLoader[row + 1, colt] >= 2)
        {
            isBombNext = true;
        }

        List<TargetPosition> moves = getMove();
        foreach (var tp in moves)
        {
            if (checkIsSafeWithBomb(tp.row, tp.colt) && checkIsSafeWithBombExplosion(tp.row, tp.colt))
            {
                hasSafeMove = true;
                break;
            }
        }
        return isBombNext && hasSafeMove;
    }
    /// <summary>
    /// Get list pos có thể đến từ vị trí (row,colt)
    /// </summary>
    public List<TargetPosition> getMove()
    {
        List<TargetPosition> arrPos = new List<TargetPosition>();
        float[] XY;
        if (GameSetup.mapLoader[row, colt + 1] == mapToGo)
        {
            XY = GameSetup.getXYFromROWCOLT(row, colt + 1);
            arrPos.Add(new TargetPosition(row, colt + 1, XY[0], XY[1], "right"));

        }
        if (GameSetup.mapLoader[row, colt - 1] == mapToGo)
        {
             XY = GameSetup.getXYFromROWCOLT(row, colt - 1);
            arrPos.Add(new TargetPosition(row, colt - 1, XY[0], XY[1], "left"));
        }
        if (GameSetup.mapLoader[row - 1, colt] == mapToGo)
        {
            XY = GameSetup.getXYFromROWCOLT(row - 1, colt);
            arrPos.Add(new TargetPosition(row - 1, colt, XY[0], XY[1], "down"));
        }
        if (GameSetup.mapLoader[row + 1, colt] == mapToGo)
        {
            XY = GameSetup.getXYFromROWCOLT(row + 1, colt);
            arrPos.Add(new TargetPosition(row + 1, colt, XY[0], XY[1], "up"));
        }

        // Cells that hold a bomb are dropped even when their mapLoader value is walkable.
        List<TargetPosition> freeMoves = new List<TargetPosition>();
        foreach (TargetPosition pos in arrPos)
        {
            bool isAdd = true;
            foreach (var bom in GameSetup.listBoom)
            {
                if (bom.row == pos.row && bom.colt == pos.colt)
                {
                    isAdd = false;
                }
            }
            if (isAdd)
            {
                freeMoves.Add(pos);
            }
        }
        arrPos = freeMoves;
        return arrPos;
    }
    /// <summary>
    /// Runs 1 s after a bomb hit to end the reversed movement and the wait.
    /// </summary>
    void returnCollision()
    {
        isCollisionBomb = false;
        wait = false;
    }
    /// <summary>
    /// điều hưởng di chuyển
    /// </summary>
    public void move()
    {
        float maxMove = (speed) * Time.deltaTime;
        float distanceX = Mathf.Abs(targetPosx - x);
        float distanceY = Mathf.Abs(targetPosy - y);
        // The step is clipped to the remaining distance on the axis it moves along, so the enemy
        // stops on the target instead of overshooting. Only one axis changes per move.
        if (dirY != 0 && distanceY > 0 && distanceY < maxMove)
        {
            maxMove = distanceY;
        }
        else if (dirX != 0 && distanceX > 0 && distanceX < maxMove)
        {
            maxMove = distanceX;
        }
        // After hitting a bomb, the step is negated. The direct override below then resets the
        // sign of the moving axis, so the net effect is that the enemy backs away along that axis
        // while still facing the target.
        if (isCollisionBomb)
        {
            maxMove = -maxMove;
            dirX = -dirX;
            dirY = -dirY;
        }

        if (taregtPos.direct == "up")
        {
            dirY = 1;
        }
        else
        if (taregtPos.direct == "down")
        {
            dirY = -1;
        }
        else
        if (taregtPos.direct == "left")
        {
            dirX = -1;
        }
        else
        if (taregtPos.direct == "right")
        {
            dirX = 1;
        }
        else
        {

        }
        // Built from transform.localPosition, not from x/y.
        Vector3 new_pos = transform.localPosition + (new Vector3(maxMove * dirX, maxMove * dirY, 0));

        BoomScripts bombTemp = checkPlayerCollisonBomb(new_pos);
        // The position is applied in both branches. On a bomb hit, the enemy still enters the cell
        // once and then backs out on later ticks.
        if (bombTemp == null)
        {
            transform.localPosition = new_pos;
        }
        else
        {
            isCollisionBomb = true;
            wait = true;
            transform.localPosition = new_pos;

            Invoke("returnCollision", 1.0f);
        }

        // Horizontal direction wins when choosing the animation, because only one axis is non-zero
        // for a neighbour target.
        if (dirX == 1)
        {
            idle = "right";
        }
        else if (dirX == -1)
        {
            idle = "left";
        }
        else if (dirY == 1)
        {
            idle = "up";
        }
        else if (dirY == -1)
        {
            idle = "down";
        }
        animator.Play(idle);
    }

    public void isAutoDestroy()
    {
        EnemyDie();
    }

    /// <summary>
    /// Pauses through thisAnimator, whereas isPause and isSnow use the animator field.
    /// </summary>
    public void pauseGame()
    {
        isAlive = false;
        thisAnimator.speed = 0;
    }
    public void enableGame()
    {
        isAlive = true;
        thisAnimator.speed = 1;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Explosion")
        {
            if (tag != "Boss")
            {
                if (!checkDie && !enemyScripts.isBoss)
                {
                    // Hits are counted on every explosion trigger. For example, with countLife 2
                    // the first blast leaves 1 and the second reaches 0, credits the kill and
                    // calls EnemyDie.
                    countLife--;
                    if (countLife == 0)
                    {
                        other.GetComponent<ExplosionScripts>().addEnemyKilled();
                        EnemyDie();
                        checkDie = true;
                    }
                }
            }
        }
        // Item hits have no checkDie guard and give no kill credit.
        if (other.tag == "ItemObject")
        {
            if (tag != "Boss")
            {
                countLife--;
                if (countLife == 0)
                {
                    EnemyDie();
                    checkDie = true;
                }
            }
        }
    }
    void EnemyDie()
    {
        isDie = true;
        speed = 0;
        // Hides the enemy at once by scaling it to zero; the object itself is destroyed 1.5 s
        // later.
        thisTransform.localScale = Vector3.zero;
        GameAudio.ins.audioEnemyDie();
        GameObject effecDie = Instantiate(GameSave.ins.effectEnemyDie, transform.position, Quaternion.identity);
        Destroy(effecDie, 1.5f);
        // The effect's sorting order is the negative row, so lower rows draw on top. For example,
        // row 3 gets -3, which is above row 5 at -5.
        effecDie.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = -row;
        isAlive = false;
        speed = 0;
        idBonuss = GameSetup.BonusGameDefine.randomEnemyDie();

        thisAnimator.Play("die");

        #region EffectDie
        Transform effecDieTransform = effecDie.transform;
        // Re-parents the effect to the map and copies the enemy's local position, so it sits in
        // map space.
        effecDieTransform.SetParent(GameSetup.ins.mapParent.transform);
        effecDieTransform.localPosition = thisTransform.localPosition;
        #endregion

        Destroy(this.gameObject, 1.5f);

        #region GamePlay
        GameSave.ins.listEnemy.Remove(this);
        GameSetup.listEnemy.Remove(this);
        // Restores the walkable value so other enemies can path through the freed cell.
        GameSetup.ins.setMapLoader(row, colt, mapToGo);
        GameSave.ins.totalKillEnemy++;
        if (GameSave.ins.checkWIN())
        {
            // The coroutine runs on this object, so its 1 s wait must stay shorter than the 1.5 s
            // Destroy delay above.
            StartCoroutine(showEndGame(row));
        }
        else
        {

        }
        #endregion

    }


    public IEnumerator showEndGame(int _row)
    {
        yield return new WaitForSeconds(1f);
        // havePort means ENDGAME fires once, even if several enemies die in the same second.
        if (!GameSave.ins.havePort)
        {
            GameSave.ins.havePort = true;
            GUIInGame.ins.ENDGAME();
        }
    }

    /// <summary>
    /// Spawns a bonus at the centre of the enemy's cell after the delay, passing idBonuss and the
    /// cell to the spawned BonusScripts.
    /// </summary>
    IEnumerator showBonus(float times)
    {
        yield return new WaitForSeconds(times);
        if (idBonuss> 0)
        {
            GameObject objBonusTemp = Instantiate(objBonus, this.transform.position, Quaternion.identity);
            objBonusTemp.transform.parent = this.transform.parent;
            objBonusTemp.transform.localPosition = GameSetup.allObjMap[row, colt].transform.localPosition;
            BonusScripts bonusScrip = objBonusTemp.GetComponent<BonusScripts>();
            bonusScrip.idBonus = idBonuss;
            bonusScrip.row = row;
            bonusScrip.col = colt;
        }

    }

    #region tao su kien bang bang bang bang
    /// <summary>
    /// Freezes the enemy for timeSnowLimid seconds with an ice effect that lasts just as long.
    /// returnSnow then restores isAlive, and FixedUpdate rebuilds speed.
    /// </summary>
    public void isSnow()
    {
        speed = 0;
        isAlive = false;
        animator.speed = 0;
        GameObject effecItem = Instantiate(GameSave.ins.effectICE, transform.localPosition, Quaternion.identity);
        Transform effecItemTrans = effecItem.transform;
        effecItemTrans.SetParent(transform.parent);
        effecItemTrans.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y);
        Destroy(effecItem, timeSnowLimid);
        StartCoroutine(returnSnow(timeSnowLimid));
    }
    /// <summary>
    /// returnPause does not restore speed because FixedUpdate recomputes it once isAlive is true.
    /// </summary>
    public void isPause()
    {
        speed = 0;
        isAlive = false;
        animator.speed = 0;
    }
    public void returnPause()
    {
        isAlive = true;
        animator.speed = 1;
    }
    IEnumerator returnSnow(float times)
    {
        yield return new WaitForSeconds(times);
        isAlive = true;
        animator.speed = 1;
    }

    public void isSlow()
    {
        speedSnow = 0.5f;
    }
    #endregion
    /// <summary>
    /// Shows listIcon[index] after the delay and hides the other bubbles, then randomly queues
    /// either a text bubble or the force objects.
    /// </summary>
    IEnumerator showIconStatus(int index,float times)
    {
        yield return new WaitForSeconds(times);
        imgIconStatus.gameObject.SetActive(true);
        imgIconStatus.sprite = GameSave.ins.listIcon[index];
        textDialog.gameObject.SetActive(false); // out bubble chat
        for (int i = 0; i < listForce.Count; i++)
        {
            listForce[i].SetActive(false); // out bubble chat
        }

        int indexRandom = Random.Range(0, 2);
        if(indexRandom == 0)
        {
            // The integer Random.Range(4,8) gives a whole-number delay of 4 to 7 seconds.
            StartCoroutine(showText(Random.Range(4,8)));
        }
        else
        if (indexRandom == 1)
        {
            StartCoroutine(showForce(Random.Range(4, 8)));
        }
    }

    IEnumerator showText(float time)
    {
        yield return new WaitForSeconds(time);
        int lineIndex = 0;
        // When listTextDialog is empty, lineIndex stays 0 and the read below it throws.
        if (listTextDialog.Count > 0)
        {
            lineIndex = Random.Range(0, listTextDialog.Count);
        }
        imgIconStatus.gameObject.SetActive(false);
        textDialog.gameObject.SetActive(true); 
        textDialog.text = listTextDialog[lineIndex];
        for (int i = 0; i < listForce.Count; i++)
        {
            listForce[i].SetActive(false); // out bubble chat
        }
        int indexRandom = Random.Range(0, 2);
        if (indexRandom == 0)
        {
        }
        else
        if (indexRandom == 1)
        {
        }
    }
    /// <summary>
    /// Turns on every object in listForce and hides the status icon.
    /// </summary>
    IEnumerator showForce(float times)
    {
        yield return new WaitForSeconds(times);
        for (int i = 0; i < listForce.Count; i++)
        {
            listForce[i].SetActive(true);
        }
        imgIconStatus.gameObject.SetActive(false);

        int indexRandom = Random.Range(0, 2);
        if (indexRandom == 0)
        {
        }
        else
        if (indexRandom == 1)
        {
        }
    }
    /// <summary>
    /// Returns the direction label of the current target, which can be null or empty when the
    /// target is the enemy's own cell.
    /// </summary>
    public string getDirect()
    {
        return taregtPos.direct;
    }
}
