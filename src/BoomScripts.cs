/*
 * A bomb on the tile grid held in GameSetup.mapLoader. Start registers it in GameSetup.listBoom
 * and with its owner, snaps it to its tile and schedules explosion, or explosionAuto for automatic
 * bombs, after timeAlive seconds. An explosion writes mapToGo back into its tile, spawns a center
 * piece and flame pieces out to getRange in each of four directions, then sets off other listed
 * bombs through explosionLan. While the owner has isKickBoom, FixedUpdate lets the bomb be kicked,
 * and it slides until a wall, bomb or enemy stops it.
 */
using UnityEngine;

public class BoomScripts : MonoBehaviour
{
    public int length = 1;
    /// <summary>
    /// rowSave and colSave keep the spawn tile, which is freed when a kick starts; row and colt
    /// follow the bomb as it slides.
    /// </summary>
    public int rowSave, colSave, row, colt;
    public float x, y;
    public bool isAlive;
    public GameObject objExplosion;
    public PlayerNPC npcParent;
    public bool boomAlarm;
    public float timeAlive;
    public int dirX, dirY;
    /// <summary>
    /// Units per second; with Unity's default 0.02 s fixed step a kicked bomb moves 14 units per
    /// step.
    /// </summary>
    float speedKick = 700;
    Vector3 target;
    bool checkChangeSprites, isStop;
    public bool isBoomAuto;
    public SpriteRenderer _ren;
    bool isGetDirec;
    /// <summary>
    /// Copied from GameSave.mapToGo at Start, written back into mapLoader when the bomb leaves a
    /// tile, and compared against tile values in getRange.
    /// </summary>
    int mapToGo;
    public bool isBoomFromBoss;
    bool isKick;
    public bool isBoomEnemy;

    void Start()
    {
        rowSave = row;
        colSave = colt;
        // Boss bombs have no owner to notify, and enemy bombs stay out of listBoom, so chain
        // reactions and kick collision checks never see them.
        if (isAlive)
        {
            if (!isBoomFromBoss)
            {
                npcParent.escapeBoom = this;
            }
            if (!isBoomEnemy)
            {
                GameSetup.listBoom.Add(this);
            }
            this.mapToGo = GameSave.mapToGo;
            this.getPosition();
            // With boomAlarm set no timer is scheduled, so explosion must be called from
            // elsewhere.
            if (!boomAlarm && !isBoomAuto)
            {
                Invoke("explosion", this.timeAlive);
            }

        }
        if (isBoomAuto)
        {
            Invoke("explosionAuto", this.timeAlive);
        }


    }

    public void removeList()
    {
        GameSetup.mapLoader[row, colt] = GameSave.mapToGo;
        GameSetup.listBoom.Remove(this);
    }
    public void getPosition()
    {
        if (this != null)
        {
            transform.localPosition = GameSetup.allObjMap[this.row, this.colt].transform.localPosition;
            // Negative row as sorting order draws bombs on higher rows behind those below: row 3
            // gets -3 and sits under row 2's -2.
            _ren.sortingOrder = -row;
        }
    }

    void FixedUpdate()
    {
        if (!isBoomAuto)
        {
            if (npcParent.isKickBoom)
            {
                float distance = Vector2.Distance(this.transform.localPosition, npcParent.transform.localPosition);
                // Once the owner comes within 70 units isKick latches and is never cleared, so the
                // bomb keeps sliding after the owner walks away.
                if (distance < 70)
                {
                    isKick = true;
                }
                if (isKick)
                {
                    // Only on the first kick frame: the spawn tile is freed and the direction
                    // comes from the owner's idleStatus.
                    if (!isGetDirec)
                    {
                        GameSetup.mapLoader[rowSave, colSave] = mapToGo;
                        isGetDirec = true;
                        this.kickBomb(npcParent.idleStatus);
                    }
                    if ((dirX != 0 || dirY != 0))
                    {
                        if (isAlive && !isStop)
                        {
                            Vector2 new_pos = transform.localPosition + new Vector3((speedKick * dirX * Time.deltaTime), speedKick * dirY * Time.deltaTime);
                            // Row and column are refreshed before testing, so a stop snaps the
                            // bomb onto the tile it has reached.
                            int[] _toaDoMap = GameSetup.getRCFromObj(this.gameObject);
                            this.row = _toaDoMap[0];
                            this.colt = _toaDoMap[1];
                            if (checkCollisonWall(new_pos) || checkCollisonBomb(new_pos) || checkCollisonEnemy(new_pos))
                            {
                                this.dirX = 0;
                                this.dirY = 0;
                                this.getPosition();
                                isStop = true;
                            }
                            else
                            {
                                // Background tiles block only this step without setting isStop, so
                                // the bomb tries again on each later step.
                                if (!checkCollisonBG(new_pos))
                                    transform.localPosition = new_pos;
                            }
                        }
                    }
                }
            }
        }
    }


    public void kickBomb(string direc)
    {
        if (direc == "up")
        {
            dirY = 1;
            dirX = 0;
        }
        else if (direc == "down")
        {
            dirY = -1;
            dirX = 0;
        }
        else if (direc == "left")
        {
            dirX = -1;
            dirY = 0;
        }
        else if (direc == "right")
        {
            dirX = 1;
            dirY = 0;
        }
    }
    /// <summary>
    /// Walks outward up to length tiles and returns how many the flame reaches. A free tile (equal
    /// to mapToGo) is passed unless a listed bomb stands on it, in which case that tile is counted
    /// and the walk stops. Values above 1 other than 14 and 18 are counted and stop the walk; 0, 14
    /// and 18 stop it uncounted; any other value is passed. Example: length 3, tiles to the right
    /// free, free, 0 gives range 1, 2, then 3 dropped back to 2.
    /// </summary>
    public int getRange(string direc)
    {
        int range = 0;
        int rowOffset = 0;
        int colOffset = 0;
        for (int i = 0; i < length; i++)
        {
            range += 1;
            if (direc == "right")
            {
                colOffset = range;
            }
            else if (direc == "left")
            {
                colOffset = -range;
            }
            else if (direc == "up")
            {
                rowOffset = range;
            }
            else if (direc == "down")
            {
                rowOffset = -range;
            }

            bool isBreak = false;
            int value = GameSetup.mapLoader[row + rowOffset, colt + colOffset];
            if (value == this.mapToGo)
            {
                foreach (BoomScripts item in GameSetup.listBoom)
                {
                    if (item != null)
                    {
                        int[] boomRC = GameSetup.getRCFromObj(item.gameObject);
                        if (row + rowOffset == boomRC[0] && colt + colOffset == boomRC[1])
                        {
                            isBreak = true;
                            break;
                        }
                    }

                }
            }
            else if (value > 1 && value != 14 && value != 18)
            {
                isBreak = true;
            }
            else if (value == 0 || value == 14 || value == 18)
            {
                range = range - 1;
                isBreak = true;
            }
            if (isBreak)
            {
                break;
            }
        }
        return range;
    }

    public void processExplosion(string direc)
    {
        drawExplosion(direc, getRange(direc));
    }

    /// <summary>
    /// Every tile but the last gets "midle_horizontal" or "midle_vertical" and the last gets "end_"
    /// plus the direction: count 3 to the right gives midle_horizontal, midle_horizontal,
    /// end_right, and count 0 draws nothing.
    /// </summary>
    public void drawExplosion(string direc, int count)
    {
        int rowOffset = 0;
        int colOffset = 0;
        for (int i = 1; i <= count; i++)
        {
            if (direc == "right")
            {
                colOffset = i;
            }
            else if (direc == "left")
            {
                colOffset = -i;
            }
            else if (direc == "up")
            {
                rowOffset = i;
            }
            else if (direc == "down")
            {
                rowOffset = -i;
            }

            int _row = this.row + rowOffset;
            int _col = this.colt + colOffset;

            string piece = string.Empty;
            if (i != count)
            {
                piece = "midle";
            }
            else
            {
                piece = "end";
            }
            if (piece == "midle")
            {
                if (direc == "left" || direc == "right")
                {
                    piece = piece + "_horizontal";
                }
                else
                {
                    piece = piece + "_vertical";
                }
            }
            else
            {
                piece = piece + "_" + direc;
            }
            createExplosion(_row, _col, piece);
        }
    }

    /// <summary>
    /// Each piece is spawned at the bomb's position under the bomb's parent and handed its tile,
    /// piece name and this bomb.
    /// </summary>
    public void createExplosion(int row, int col, string direct)
    {
        GameObject obj = Instantiate(objExplosion, transform.position, Quaternion.identity);
        obj.transform.parent = this.transform.parent;
        ExplosionScripts exp = obj.GetComponent<ExplosionScripts>();
        exp.parentEx = this;
        exp.row = row;
        exp.colt = col;
        exp.isAlive = true;
        exp.direct = direct;
        if (direct == "center")
        {
            exp.parentEx = this;
        }
    }
    public void explosion()
    {
        // isAlive is cleared before explosionLan runs, so when the chain walk reaches this bomb or
        // any bomb already going off, explosion returns at once and the recursion ends.
        if (this.isAlive)
        {
            // Releases the owner: its bomb count drops by one and it no longer tracks this bomb as
            // the one to escape.
            if (!isBoomFromBoss)
            {
                this.npcParent.checkEscape = false;
                this.npcParent.escapeBoom = null;
                this.npcParent.countBomb--;
            }
            this.getPosition();
            GameSetup.ins.setMapLoader(row, colt, mapToGo);
            this.isAlive = false;
            createExplosion(row, colt, "center");
            processExplosion("left");
            processExplosion("right");
            processExplosion("up");
            processExplosion("down");
            explosionLan();
            // Shrunk to zero so it vanishes at once, while the object lives another half second.
            this.gameObject.transform.localScale = Vector2.zero;
            Invoke("delayDestroy", 0.5f);

            GameAudio.ins.audioBomb();
        }
    }
    void delayDestroy()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The same blast sequence without the isAlive guard or owner bookkeeping, destroyed
    /// immediately.
    /// </summary>
    public void explosionAuto()
    {

        this.getPosition();
        GameSetup.ins.setMapLoader(row, colt, mapToGo);

        createExplosion(row, colt, "center");
        processExplosion("left");
        processExplosion("right");
        processExplosion("up");
        processExplosion("down");
        explosionLan();
        Destroy(this.gameObject);
    }

    public void explositonAutoTop()
    {
    }
    /// <summary>
    /// For each listed bomb, computes that bomb's own blast cross and sets it off if this bomb's
    /// tile lies inside it.
    /// </summary>
    public void explosionLan()
    {
        foreach (BoomScripts item in GameSetup.listBoom)
        {
            int rowMin = item.row - item.getRange("down");
            int rowMax = item.row + item.getRange("up");
            int colMin = item.colt - item.getRange("left");
            int colMax = item.colt + item.getRange("right");
            if (row == item.row && colMin <= colt && colt <= colMax)
            {
                item.explosion();
            }
            else if (colt == item.colt && rowMin <= row && row <= rowMax)
            {
                item.explosion();
            }
        }

    }

    public bool checkCollisonBomb(Vector2 new_pos)
    {
        // The moving bomb's box is 45 units wide against 175 for each other live bomb; destroyed
        // entries and this bomb are skipped.
        Rect rectBomb = new Rect(new_pos.x, new_pos.y, 45, 45);
        foreach (BoomScripts item in GameSetup.listBoom)
        {
            if (item != null)
            {
                if (item.isAlive && item != this)
                {
                    Rect rect = new Rect(item.transform.localPosition.x, item.transform.localPosition.y, 175, 175);
                    bool isCheck = collision2Obj(rectBomb, rect);
                    if (isCheck)
                    {
                        return isCheck;
                    }
                }
            }
        }
        return false;
    }
    public bool checkCollisonEnemy(Vector2 new_pos)
    {
        Rect rectBomb = new Rect(new_pos.x, new_pos.y, 30, 30);
        foreach (Enemy item in GameSetup.listEnemy)
        {
            Rect rectEnemy = new Rect(item.transform.localPosition.x, item.transform.localPosition.y, 175, 175);
            bool isCheck = collision2Obj(rectBomb, rectEnemy);
            if (isCheck)
            {
                if (this)
                {
                    return isCheck;
                }
            }
        }
        return false;
    }
    public bool checkCollisonWall(Vector2 new_pos)
    {
        Rect rectBomb = new Rect(new_pos.x, new_pos.y, 30, 30);
        foreach (GameObject item in GameSetup.listWall)
        {
            Rect rectWall = new Rect(item.transform.localPosition.x, item.transform.localPosition.y, 175, 175);
            bool isCheck = collision2Obj(rectBomb, rectWall);
            if (isCheck)
            {
                return isCheck;
            }
        }
        return false;
    }

    public bool checkCollisonBG(Vector2 new_pos)
    {
        Rect rectBomb = new Rect(new_pos.x, new_pos.y, 30, 30);
        foreach (GameObject item in GameSetup.listBg)
        {
            Rect _bg = new Rect(item.transform.localPosition.x, item.transform.localPosition.y, 175, 175);
            bool isCheck = collision2Obj(rectBomb, _bg);
            if (isCheck)
            {
                return isCheck;
            }
        }
        return false;
    }

    /// <summary>
    /// Rects are treated as centred on x and y, and touching edges count as overlap because each
    /// test is strict. A 30-wide box at x 0 spans -15 to 15 and a 175-wide one at x 100 spans 12.5
    /// to 187.5, so they overlap.
    /// </summary>
    public bool collision2Obj(Rect obj1, Rect obj2)
    {
        float l1 = obj1.x - obj1.width / 2;
        float t1 = obj1.y - obj1.height / 2;
        float r1 = l1 + obj1.width;
        float b1 = t1 + obj1.height;

        float l2 = obj2.x - obj2.width / 2;
        float t2 = obj2.y - obj2.height / 2;
        float r2 = l2 + obj2.width;
        float b2 = t2 + obj2.height;

        if (b1 < t2) return false;
        if (t1 > b2) return false;
        if (r1 < l2) return false;
        if (l1 > r2) return false;

        return true;
    }
}
