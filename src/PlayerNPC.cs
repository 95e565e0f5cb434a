/*
 * Drives one character on a tile grid: each physics step it reads keyboard or shared direction
 * input, moves with rectangle and cell checks, places bombs, and reacts to trigger contacts for
 * pickups, damage and map effects. GameSetup supplies the shared grid state (mapLoader cell codes,
 * cell and position conversion, bomb, wall and background lists), and GameSave and GUIInGame
 * receive life, score and end-of-game events. Movement, spawning and explosion hits treat a cell
 * as open when its mapLoader code matches indexGo or GameSave.mapToGo. Timed states such as armor,
 * poison, snow, wall passing and the post-hit grace period are switched on by one method and
 * cleared later by a coroutine or Invoke.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class PlayerNPC : MonoBehaviour
{
    /// <summary>
    /// Static keyboard helpers. Each direction test returns whether its WASD or arrow key is held
    /// and records that direction in direct only when it is; a test that isn't reached, or finds no
    /// key, leaves direct unchanged. Because the state is static, all instances share it.
    /// </summary>
    private class controlMovement
    {
        public static string direct = "idle";

        public static bool isUp()
        {
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                direct = "up";
                return true;
            }
            return false;
        }
        public static bool isDown()
        {
            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                direct = "down";
                return true;
            }
            return false;
        }
        public static bool isLeft()
        {
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                direct = "left";
                return true;
            }
            return false;
        }
        public static bool isRight()
        {
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                direct = "right";
                return true;
            }
            return false;
        }
        /// <summary>
        /// True on every frame Space stays down; pushBoom's own cooldown limits how often a bomb is
        /// actually placed.
        /// </summary>
        public static bool isBom()
        {
            if (Input.GetKey(KeyCode.Space))
            {
                return true;
            }
            return false;
        }

        public static string getDirect()
        {
            return direct;
        }
    }

    /// <summary>
    /// Points to the last PlayerNPC whose Awake ran.
    /// </summary>
    public static PlayerNPC ins = null;
    public bool isAlive = false;

    /// <summary>
    /// Grid cell of this object. getRowColtPlayer refreshes it from the position each FixedUpdate
    /// while alive, and bomb placement and explosion checks read it.
    /// </summary>
    public int row = 0, colt = 0;
    /// <summary>
    /// speed is the world-units-per-second value derived by getSpeed; speedSave holds it while an
    /// objTo contact freezes movement, and getSpeedAlive copies it back.
    /// </summary>
    public float x = 0, y = 0, speed = 0, speedSave = 0;
    public float speedAimation = 0;
    private Vector3 target;
    /// <summary>
    /// Current step direction, -1, 0 or 1 on one axis at a time. movement may replace it with a
    /// sideways step while sliding around a corner, and the animation follows that replacement.
    /// </summary>
    public int dirX = 0, dirY = 0;

    /// <summary>
    /// Static direction command that movement reads alongside the keys, so setting it steers every
    /// instance; "idle" or any other value adds no direction.
    /// </summary>
    public static string statusMove = "idle";

    /// <summary>
    /// Multiplier in getSpeed: 1 normally, 0.5 or 1.5 for poisons 0 and 1, and -1 for poison 2,
    /// which flips every move.
    /// </summary>
    private float speedFactor = 1;

    public Animator animator;
    public Animator animatorPet;

    public GameObject objExplosion = null;

    /// <summary>
    /// Bonus id dropped by showBonus after this object dies; a negative value drops nothing.
    /// </summary>
    public int idBonus = 2;

    /// <summary>
    /// Last facing direction, used to build idle, sit and die animation names such as idle_left.
    /// </summary>
    public string idleStatus = "down";

    public float speedDefault = 200f;
    public float increaseSpeed = 0.2f;

    /// <summary>
    /// The show* counters only feed the UI. They start at 1 and rise by one per pickup up to the
    /// same caps, while the real stats (speedCount, boomLength, maxBomb) may start from the hero's
    /// values.
    /// </summary>
    private int showSpeedCount = 1;
    public int speedCount = 1;
    public int speedCountMax = 6;

    private bool checkPushBoom = true;
    private int showBomLength = 1;
    public int boomLength = 1;
    public int boomLengthMax = 10;

    private int showMaxBomb = 1;
    public int maxBomb = 1;
    public int maxBombMax = 10;

    /// <summary>
    /// Bombs placed by pushBoom, compared against maxBomb before each placement.
    /// </summary>
    public int countBomb = 0;

    public float timeBoomAlive = 1.5f;

    public int totalLife = 4;

    public int countPet = 0;

    public int gold = 0;

    public int diamond = 0;

    private string currentPet = string.Empty;

    public bool usePet = false;

    public GameObject objPet = null;

    /// <summary>
    /// When true, bombs placed by pushBoom play boom_alarm, and the latest one is kept in
    /// arlarmBoom.
    /// </summary>
    public bool isBoomArlarm = false;

    /// <summary>
    /// Both isSuperArmor and isArmor make checkStatusDie and checkDie ignore hits. Each has its own
    /// timer coroutine, and isArmor is also held while standing in an objLeu cell.
    /// </summary>
    public bool isSuperArmor = false;
    private float _timeArmor = 0;
    public float timeSuperArmorLimid = 5f;
    public bool isArmor = false;
    public float timeAromorLimid = 5f;

    private float _timeSnow = 0;
    public bool isSnow = false;
    public float timeSnowLimid = 5f;

    private float _timePoison = 0;
    public float timePoisonLimid = 5f;
    public bool isPoison = false;

    private float _timeKickBoom = 0;
    public bool isKickBoom = false;
    public float timeKickBoomLimid = 15f;

    private float _timeTriggerWall = 0;
    public bool isTriggerWall = false;
    public float timeTriggerWall = 10f;

    public bool checkEscape = false;

    /// <summary>
    /// A bomb the character may still walk through. checkPlayerCollisonBomb clears it once the next
    /// position is in a cell with no live bomb.
    /// </summary>
    public BoomScripts escapeBoom = null;
    public BoomScripts arlarmBoom = null;

    /// <summary>
    /// While false, movement ignores input and glides toward newPosition, setting this back to true
    /// on arrival.
    /// </summary>
    public bool isMove = true;
    public Vector2 newPosition = Vector2.zero;

    [SerializeField]
    private List<Image> listImg_Support;
    [SerializeField]
    private GameObject objBoom;
    [SerializeField]
    private SpriteRenderer _renAnimator;
    [SerializeField]
    private Image uiLife;
    [SerializeField]
    private Image uiBg;
    [SerializeField]
    private Sprite spBoomArlarm;
    [SerializeField]
    private GameObject pointG;
    [SerializeField]
    private SortingGroup sortGroup;
    [SerializeField]
    private SortingGroup sortGroupPet;
    [SerializeField]
    private GameObject animArmor;
    [SerializeField]
    private Animator animatorText;
    [SerializeField]
    private Animator animatorHeart;

    private string sourceEffect = "Effect/";
    private string sourceType = "Bomb/";

    /// <summary>
    /// curCol is compared with colt in getRowColtPlayer to decide whether the draw order is
    /// refreshed.
    /// </summary>
    public int curRow;
    public int curCol;

    private int randomRow = 0;
    private int randomColt = 0;

    private string _pet = string.Empty;

    private Transform thisTransform;

    /// <summary>
    /// Set when the wall-passing timer ends with the character still inside a closed cell;
    /// FixedUpdate then waits for an open cell before turning isTriggerWall off.
    /// </summary>
    private bool isTriggerWithMapLoader = false;
    public BoxCollider2D box2D;

    /// <summary>
    /// mapLoader code that counts as open ground for this character; Start takes it from
    /// GameSave.mapToGo when the object is alive.
    /// </summary>
    public int indexGo = 0;

    private bool check1 = false;
    private bool check2 = false;
    /// <summary>
    /// isDie1Life is a one-second grace flag after a hit: checkDie loses no life while it is set,
    /// and movement won't replace the hit animation with idle. isPlayerDie makes trigger contacts
    /// ignored until returnBoxCollider2D clears it.
    /// </summary>
    private bool isDie1Life = false;
    private bool isPlayerDie = false;

    //SOUND
    [SerializeField]
    private AudioSource souce;
    [SerializeField]
    private AudioClip clipEatItem;
    [SerializeField]
    private AudioClip clipDie;
    [SerializeField]
    private AudioClip clipCuoiThu;
    [SerializeField]
    private AudioClip clipKhien;
    [SerializeField]
    private AudioClip clipHoiMau;
    [SerializeField]
    private AudioClip clipItemSpecial;
    [SerializeField]
    private AudioClip clipOhNo;

    /// <summary>
    /// True while standing in an objLeu cell; it switches the sorting layer to Default and holds
    /// isArmor until the trigger is left.
    /// </summary>
    private bool isTriggerLeu = false;

    void Awake()
    {
        ins = this;
    }

    /// <summary>
    /// Plays only when game sound is on. Swapping the clip on the single AudioSource stops whatever
    /// it was playing.
    /// </summary>
    void runAudioClip(AudioClip clip)
    {
        if (GameAudio.audioSound)
        {
            souce.clip = clip;
            souce.Play();
        }
    }

    // Use this for initialization
    public void Start()
    {
        // The serialized AudioSource is replaced by the component on this object.
        souce = GetComponent<AudioSource>();
        thisTransform = gameObject.transform;
        if (isAlive)
        {
            animator = GetComponent<Animator>();
            box2D = GetComponent<BoxCollider2D>();
            // An alive character is snapped to the centre of its starting cell.
            float[] xy = GameSetup.getXYFromROWCOLT(row, colt);
            x = xy[0];
            y = xy[1];
            transform.localPosition = new Vector2(x, y);
            controlMovement.isDown();

            indexGo = GameSave.mapToGo;
        }
        // Marks the start cell with indexGo so the first movement checks see it as open; an object
        // that isn't alive keeps its current indexGo.
        GameSetup.mapLoader[row, colt] = indexGo;

        // Only the object tagged Player loads the selected hero's stats, saved currency, bomb and
        // explosion prefabs and saved pet, and registers with GUIInGame.
        if (tag == "Player")
        {
            string namePlayer = PlayerPrefs.GetString("SELECTED_HERO");

            // Hero stats come from a Player built from the saved hero name, with spaces trimmed.
            Player p = new Player();
            p.name = namePlayer.Trim(' ');
            p.init();

            boomLength = p.boomLength;
            maxBomb = p.boomCountStart;
            speedCount = 1;
            speedDefault = p.speed;
            totalLife = p.life;
            timeBoomAlive = (float)p.timeBoomAlive;

            //SET TYPE
            gold = PlayerPrefs.GetInt("GOLD");
            diamond = PlayerPrefs.GetInt("DIAMOND");

            //BOOM CUSTOM
            string typeBoom = PlayerPrefs.GetString("SAVE_TYPEBOOM");

            // Saved style names map to prefab paths under Bomb/ and Effect/; the default names map
            // to objBoom and objExplosion.
            if (typeBoom.Equals("BOOM_DEFAULT"))
            {
                typeBoom = "objBoom";
            }
            objBoom = Resources.Load(sourceType + typeBoom, typeof(GameObject)) as GameObject;

            //EFFECT BOOM CUSTOM
            string typeEffectBoom = PlayerPrefs.GetString("SAVE_EFFECTBOOM");

            if (typeEffectBoom.Equals("TYPE_DEFAULT"))
            {
                typeEffectBoom = "objExplosion";
            }
            objExplosion = Resources.Load(sourceEffect + typeEffectBoom, typeof(GameObject)) as GameObject;

            //PET
            _pet = PlayerPrefs.GetString("SAVE_PET");

            // A saved pet is equipped at start, and its speed bonus is added to the base speed.
            // checkStatusDie subtracts the same bonus when a pet is first lost.
            if (_pet != null && _pet != string.Empty)
            {
                int speedPet = PETDEFINE.SPEED_PET[_pet];

                currentPet = _pet;
                useeePet(_pet);

                speedDefault += speedPet;
            }

            GUIInGame.ins.playerNPC = this;

            updateUIFirst();
        }

        // Base animation speed that speed pickups and poisons adjust through updateSpeedAnimation.
        // When isAlive is false, animator must already be assigned here, since only the alive
        // branch fetches it.
        speedAimation = animator.speed;

        getSpeed();
    }

    /// <summary>
    /// Shows 1 for all three counters, matching the reset show* fields, while gold, diamonds and
    /// lives come from the loaded values.
    /// </summary>
    private void updateUIFirst()
    {
        if (tag == "Player")
        {
            GUIInGame.ins.setAll(gold, totalLife, 1, 1, 1, diamond);

            showSpeedCount = 1;
            showBomLength = 1;
            showMaxBomb = 1;
        }
    }

    private void updateUI()
    {
        if (tag == "Player")
        {
            GUIInGame.ins.setAll(gold, totalLife, showBomLength, showMaxBomb, showSpeedCount, diamond);
        }
    }

    /// <summary>
    /// Revives with exactly one life. The collider turns back on after 3 s, and only then does
    /// returnBoxCollider2D clear isPlayerDie, so trigger contacts stay ignored until that point.
    /// </summary>
    public void resetLife()
    {
        this.isAlive = true;
        this.totalLife = 1;
        GUIInGame.ins.setLife(totalLife);
        getSpeed();
        GameSave.pauseGame = false;
        controlMovement.isDown();
        this.animator.Play("idle_down");
        this.Invoke("returnBoxCollider2D", 3f);
    }

    /// <summary>
    /// Same revival as resetLife, but keeps the current life count.
    /// </summary>
    public void resetTime()
    {
        this.isAlive = true;
        getSpeed();
        GameSave.pauseGame = false;
        controlMovement.isDown();
        this.animator.Play("idle_down");
        this.Invoke("returnBoxCollider2D", 3f);
    }

    void returnBoxCollider2D()
    {
        isPlayerDie = false;
        box2D.enabled = true;
    }

    /// <summary>
    /// Changes accumulate on the stored value, which returnPause reapplies: +0.2 from a speed
    /// pickup or poison 1, -0.2 from poison 0.
    /// </summary>
    public void updateSpeedAnimation(float _sp)
    {
        speedAimation += _sp;
        animator.speed = speedAimation;
    }

    public void returnPause()
    {
        this.animator.speed = this.speedAimation;
    }

    /// <summary>
    /// Invoked from FixedUpdate to end wall passing.
    /// </summary>
    void returnTrigger()
    {
        isTriggerWall = false;
    }

    /// <summary>
    /// If the wall-passing timer expired while the character was inside a closed cell, this waits
    /// until it is back on an open cell and ends wall passing 0.25 s later.
    /// </summary>
    public void FixedUpdate()
    {
        if (isTriggerWithMapLoader && GameSetup.mapLoader[row, colt] == indexGo)
        {
            this.Invoke("returnTrigger", 0.25f);
            isTriggerWithMapLoader = false;
        }

        if (isAlive)
        {
            // The cell must be refreshed before movement, which uses row, colt, x and y for its
            // corner checks.
            this.getRowColtPlayer();
            movement();
        }
    }

    private void getSpeed()
    {
        // Example: speedDefault 200, increaseSpeed 0.2, speedCount 1, speedFactor 1 gives 200 * 1.2 =
        // 240 units per second. With speedCount 6 it gives 200 * 2.2 = 440.
        speed = speedDefault * (1f + increaseSpeed * speedCount) * speedFactor;
    }

    /// <summary>
    /// Each physics step: drops a bomb on Space, picks one direction, tests the next position
    /// against bombs, background tiles and walls, slides around corners, then plays the matching
    /// animation. Keys or statusMove are tested in the order up, down, right, left, so only the
    /// first match counts and diagonal input resolves to one axis.
    /// </summary>
    private void movement()
    {
        if (controlMovement.isBom())
        {
            pushBoom();
        }

        if (controlMovement.isUp() || statusMove == "up")
        {
            dirY = 1;
            dirX = 0;
        }
        else if (controlMovement.isDown() || statusMove == "down")
        {
            dirY = -1;
            dirX = 0;
        }
        else if (controlMovement.isRight() || statusMove == "right")
        {
            dirX = 1;
            dirY = 0;
        }
        else if (controlMovement.isLeft() || statusMove == "left")
        {
            dirX = -1;
            dirY = 0;
        }
        else
        {
            dirX = 0;
            dirY = 0;
        }

        if (isMove)
        {
            // Step size is speed times deltaTime on each axis; with speed 240 and a 0.02 s step
            // that is 4.8 units.
            Vector3 new_pos = transform.localPosition + new Vector3(speed * dirX * Time.deltaTime, speed * dirY * Time.deltaTime);

            BoomScripts bs = this.checkPlayerCollisonBomb(new_pos);

            // A live bomb or a background tile at the next position stops the move entirely. Walls
            // are handled below unless wall passing is active.
            if (bs == null && !this.checkPlayerCollisonBG(new_pos))
            {
                // Blocked by a wall: instead of simply stopping, try to steer toward a cell lined
                // up with an opening.
                if (this.checkPlayerCollisonWall(new_pos) && !isTriggerWall)
                {
                    new_pos = transform.localPosition;
                    int[] _arrNewRC = null;
                    // mapLoader is indexed [row, colt], with row following dirY and colt following
                    // dirX, so sideA and sideB are the two cells beside the current one, across
                    // the direction of travel. Example: moving right (dirX 1) from row 5, colt 3,
                    // the cell ahead is [5,4], sideA is [6,3] and sideB is [4,3].
                    int[] sideA = { row + dirX, colt + dirY };
                    int[] sideB = { row - dirX, colt - dirY };

                    float[] sideAXY = GameSetup.getXYFromROWCOLT(sideA[0], sideA[1]);
                    float[] sideBXY = GameSetup.getXYFromROWCOLT(sideB[0], sideB[1]);
                    int rangeXY = 125;
                    //TRIGGER BY ROW_COLT

                    if (!isPoison)
                    {
                        // Corner help is skipped under reversed-control poison. If the cell ahead
                        // is open, the target is the current cell so the character recentres on
                        // it. Otherwise a side cell is used only when it is open, lies within 125
                        // units of the current x and y, and the cell beyond it in the travel
                        // direction is also open.
                        if (GameSetup.mapLoader[row + dirY, colt + dirX] == indexGo)
                        {
                            _arrNewRC = new int[] { row, colt };
                        }
                        else if (GameSetup.mapLoader[sideA[0], sideA[1]] == indexGo && Mathf.Abs(sideAXY[0] - x) < rangeXY && Mathf.Abs(sideAXY[1] - y) < rangeXY)
                        {
                            if (GameSetup.mapLoader[sideA[0] + dirY, sideA[1] + dirX] == indexGo)
                            {
                                _arrNewRC = sideA;
                            }
                        }
                        else if (GameSetup.mapLoader[sideB[0], sideB[1]] == indexGo && Mathf.Abs(sideBXY[0] - x) < rangeXY && Mathf.Abs(sideBXY[1] - y) < rangeXY)
                        {
                            if (GameSetup.mapLoader[sideB[0] + dirY, sideB[1] + dirX] == indexGo)
                            {
                                _arrNewRC = sideB;
                            }
                        }
                    }

                    // With a target, the move turns sideways toward the target's centre on the
                    // other axis. Example: moving right with the target's y above the current y
                    // gives dirX 0, dirY 1; a difference of exactly zero gives -1.
                    if (_arrNewRC != null && GameSetup.mapLoader[_arrNewRC[0], _arrNewRC[1]] == indexGo)
                    {
                        float[] targetXY = GameSetup.getXYFromROWCOLT(_arrNewRC[0], _arrNewRC[1]);

                        int stepX = 0;
                        int stepY = 0;

                        if (dirX != 0)
                        {
                            stepY = targetXY[1] - y > 0 ? 1 : -1;
                        }
                        else
                        {
                            stepX = targetXY[0] - x > 0 ? 1 : -1;
                        }

                        // dirX and dirY now hold the sideways step, so the animation below shows
                        // the slide direction.
                        dirX = stepX;
                        dirY = stepY;

                        new_pos = (Vector2)transform.localPosition + new Vector2(speed * dirX * Time.deltaTime, speed * dirY * Time.deltaTime);
                    }
                }

                // When no target was found, new_pos was reset above, so the character stays where
                // it is against the wall.
                transform.localPosition = new_pos;
            }

            if (dirX == 1)
            {
                idleStatus = "right";
                runAnimation(idleStatus);
            }
            else if (dirX == -1)
            {
                idleStatus = "left";
                runAnimation(idleStatus);
            }
            else if (dirY == 1)
            {
                idleStatus = "up";
                runAnimation(idleStatus);
            }
            else if (dirY == -1)
            {
                idleStatus = "down";
                runAnimation(idleStatus);
            }
            else if (!isDie1Life)
            {
                // Standing still: plain idle, or the rider's sit pose with the pet's idle. This is
                // skipped during the hit grace period so the hit animation isn't overwritten.
                if (havePet())
                {
                    animator.Play("sit_" + idleStatus);
                    animatorPet.Play("idle_" + idleStatus);
                }
                else
                {
                    animator.Play("idle_" + idleStatus);
                }
            }
        }
        else
        {
            // Scripted move: MoveTowards advances at most 7 units per physics step, not scaled by
            // time, and normal movement resumes once within 3 units of newPosition.
            thisTransform.localPosition = Vector2.MoveTowards(thisTransform.localPosition, newPosition, 7f);
            if (Vector2.Distance(thisTransform.localPosition, newPosition) < 3)
            {
                returnMove();
            }
        }
    }

    public void returnMove()
    {
        this.isMove = true;
    }

    /// <summary>
    /// With a pet, the rider sits and the pet plays the run animation.
    /// </summary>
    void runAnimation(string _direc)
    {
        if (havePet())
        {
            animatorPet.Play("run_" + _direc);
            animator.Play("sit_" + _direc);
        }
        else
        {
            animator.Play("run_" + _direc);
        }
    }

    /// <summary>
    /// Like the animation part of movement, but always on the rider's animator; checkStatusDie uses
    /// it right after the pet is removed.
    /// </summary>
    void getAnimation()
    {
        if (dirX == 1)
        {
            idleStatus = "right";
            animator.Play("run_right");
        }
        else if (dirX == -1)
        {
            idleStatus = "left";
            animator.Play("run_left");
        }
        else if (dirY == 1)
        {
            idleStatus = "up";
            animator.Play("run_up");
        }
        else if (dirY == -1)
        {
            idleStatus = "down";
            animator.Play("run_down");
        }
        else if (!isDie1Life)
        {
            animator.Play("idle_" + idleStatus);
        }
    }

    /// <summary>
    /// A pet counts as present exactly when animatorPet is set; checkStatusDie and the pet bonus
    /// set it to null when the pet goes.
    /// </summary>
    bool havePet()
    {
        if (animatorPet != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the cell holds this character's open-ground code.
    /// </summary>
    bool checkHaveCollision(int _row, int _colt)
    {
        if (GameSetup.mapLoader[_row, _colt] == indexGo)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Recomputes x, y, row and colt from the local position, then sets draw order from the row
    /// whenever curCol differs from colt.
    /// </summary>
    public void getRowColtPlayer()
    {
        x = transform.localPosition.x;
        y = transform.localPosition.y;

        int[] rc = GameSetup.getROWCOLTFromXY(x, y);

        row = rc[0];
        colt = rc[1];

        if (curCol != colt && sortGroup.enabled == true)
        {
            if (!isTriggerLeu)
            {
                // Order is minus the row, and the same value goes into z. Example: row 7 gives
                // order -7 and pet order -14. Inside an objLeu cell the Default layer is used
                // instead of player.
                sortGroup.sortingOrder = -rc[0];
                thisTransform.localPosition = new Vector3(thisTransform.localPosition.x, thisTransform.localPosition.y, -rc[0]);
                if (havePet())
                {
                    sortGroupPet.sortingOrder = -rc[0] * 2;
                }
                sortGroup.sortingLayerName = "player";
            }
            else
            {
                sortGroup.sortingLayerName = "Default";
                sortGroup.sortingOrder = -rc[0];
            }
        }
    }

    /// <summary>
    /// All contacts are ignored while isPlayerDie is set. Bonus pickups show an effect at pointG
    /// and apply by id; damage tags route through checkStatusDie, which applies the armor and pet
    /// rules.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D coll)
    {
        if (!isPlayerDie)
        {
            if (coll.gameObject.tag == "Bonus")
            {

                GameObject effect = GameObject.Instantiate(GameSave.ins.effectEatItem, pointG.transform.localPosition, Quaternion.identity);
                effect.transform.SetParent(this.transform);
                effect.transform.localPosition = pointG.transform.localPosition;
                Destroy(effect, 1f);

                BonusScripts bs = coll.GetComponent<BonusScripts>();

                // Speed pickup: speedCount rises by one up to speedCountMax. Example with the
                // defaults: 5 becomes 6, and a further pickup leaves it at 6. The animation speed
                // still rises by 0.2 on every pickup.
                if (bs.idBonus == GameSetup.BonusGameDefine.bonusSpeed())
                {
                    runAudioClip(clipEatItem);

                    //show
                    showSpeedCount = showSpeedCount + 1 <= speedCountMax ? showSpeedCount + 1 : showSpeedCount;

                    speedCount = speedCount + 1 <= speedCountMax ? speedCount + 1 : speedCount;
                    updateUI();
                    getSpeed();

                    this.updateSpeedAnimation(0.2f);

                    Destroy(coll.gameObject, 0.15f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusBomCount())
                {
                    // maxBomb and its UI counter each rise by one, capped at maxBombMax; the fire
                    // pickup below does the same for boomLength with boomLengthMax.
                    runAudioClip(clipEatItem);
                    showMaxBomb = showMaxBomb + 1 <= maxBombMax ? showMaxBomb + 1 : showMaxBomb;
                    maxBomb = maxBomb + 1 <= maxBombMax ? maxBomb + 1 : maxBomb;
                    updateUI();

                    Destroy(coll.gameObject, 0.15f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusFire())
                {
                    runAudioClip(clipEatItem);
                    showBomLength = showBomLength + 1 <= boomLengthMax ? showBomLength + 1 : showBomLength;
                    boomLength = boomLength + 1 <= boomLengthMax ? boomLength + 1 : boomLength;
                    updateUI();

                    Destroy(coll.gameObject, 0.15f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusLife())
                {
                    runAudioClip(clipEatItem);
                    // No cap here, unlike buffHP, which stops at 4.
                    totalLife++;
                    updateUI();

                    Destroy(coll.gameObject, 0.15f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusPet())
                {
                    runAudioClip(clipCuoiThu);
                    // Any current pet is destroyed before the bonus's own pet object is attached.
                    // No speed is added for it, and currentPet keeps the saved pet's name.
                    if (animatorPet != null)
                    {
                        Destroy(objPet);
                        animatorPet = null;
                    }
                    usePetBonus(bs.objPet);

                    this._pet = bs.namePet;

                    Destroy(coll.gameObject, 0.25f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusArmor())
                {
                    runAudioClip(clipKhien);
                    // isArmor lasts timeAromorLimid, while isProtectArmor also starts the separate
                    // super-armor timer.
                    isArmor = true;
                    isProtectArmor();
                    StartCoroutine(returnIsArmor(timeAromorLimid));

                    Destroy(coll.gameObject, 0.15f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusPoison())
                {
                    runAudioClip(clipEatItem);
                    // Poison variants: 0 halves speed for 10 s, 1 gives 1.5x speed for 5 s, 2
                    // reverses controls for 10 s. The same coroutine restores speedFactor to 1
                    // afterwards.
                    switch (bs.indexPoison)
                    {
                        // An index outside 0-2 leaves speedFactor as it was, and the coroutine
                        // below still sets it to 1 after the timePoisonLimid left from an earlier
                        // pickup.
                        case 0:
                            {
                                this.speedFactor = 0.5f;
                                this.updateSpeedAnimation(-0.2f);
                                timePoisonLimid = 10f;
                                break;
                            }
                        case 1:
                            {
                                this.speedFactor = 1.5f;
                                this.updateSpeedAnimation(0.2f);
                                timePoisonLimid = 5f;
                                break;
                            }
                        case 2:
                            {
                                this.isPoison = true;
                                this.speedFactor = -1f;
                                timePoisonLimid = 10f;
                                break;
                            }
                    }

                    // Must run after speedFactor changes, because speed is only recomputed here.
                    getSpeed();
                    StartCoroutine(returnSpeedWhenEatPoison(timePoisonLimid, bs.indexPoison));

                    Destroy(coll.gameObject, 0.15f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusSnow())
                {
                    runAudioClip(clipEatItem);
                    // Slows every enemy now; returnIsSnow later sets speedSnow back to 1 on
                    // whichever enemies are in the list at that time.
                    for (int i = 0; i < GameSave.ins.listEnemy.Count; i++)
                    {
                        GameSave.ins.listEnemy[i].GetComponent<Enemy>().isSlow();
                    }
                    isSnow = true;
                    StartCoroutine(returnIsSnow(timeSnowLimid));

                    Destroy(coll.gameObject, 0.15f);
                }
                else if (bs.idBonus == GameSetup.BonusGameDefine.bonusSpecial())
                {
                    runAudioClip(clipItemSpecial);
                    Destroy(coll.gameObject, 0.15f);

                    // On map steps 1, 3 and 5, the listed objects spawn at the pickup's position
                    // and cell; steps 2 and 4, and any other value, spawn nothing.
                    switch (GameSave.stepMap)
                    {
                        case 1:
                            {
                                actionItemWithObject(coll.gameObject, bs.row, bs.col, GameSave.ins.listObject_Snow);
                                break;
                            }
                        case 2:
                            {
                                break;
                            }
                        case 3:
                            {
                                actionItemWithObject(coll.gameObject, bs.row, bs.col, GameSave.ins.listObject_Zombie);
                                break;
                            }
                        case 4:
                            {
                                break;
                            }
                        case 5:
                            {
                                actionItemWithObject(coll.gameObject, bs.row, bs.col, GameSave.ins.listObjecr_UFO);
                                break;
                            }
                    }
                }
            }

            //THROW TO BOSS
            if (coll.tag == "ThrowBoss")
            {
                checkStatusDie();
            }

            if (coll.tag == "Enemy")
            {
                checkStatusDie();
            }
            // A ZombieBoss contact also removes the object that hit.
            if (coll.tag == "ZombieBoss")
            {
                checkStatusDie();
                Destroy(coll.gameObject, 0.15f);
            }
            if (coll.tag == "Boss")
            {
                checkStatusDie();
            }

            if (coll.tag == "Explosion")
            {
                // An explosion only hurts when the character's current cell is open ground and is
                // the explosion's own cell, so overlapping a neighbouring blast collider does
                // nothing.
                if (GameSetup.mapLoader[row, colt] == indexGo)
                {
                    ExplosionScripts es = coll.GetComponent<ExplosionScripts>();
                    
                    if (row == es.row && colt == es.colt)
                        {
                            checkStatusDie();
                        }
                }
            }

            if (coll.tag == "Poison_Die")
            {
                checkStatusDie();
            }
            if (coll.tag == "objBanChong")
            {
                checkStatusDie();
            }
            if (coll.tag == "BoomEnemy")
            {
                checkStatusDie();
            }
            if (coll.tag == "Flash")
            {
                // Flash hides the character at scale 0 and teleports it; appearNPCNewPosition
                // shows it again at scale 1.5.
                thisTransform.localScale = Vector3.zero;
                randomPosInMap();
            }
            if (coll.tag == "objTo" && tag == "Player")
            {
                // The character takes the hit, is frozen with its speed kept in speedSave, and is
                // moved onto the UFO's cell; getSpeedAlive restores the speed.
                checkStatusDie();

                speedSave = speed;
                speed = 0;

                AI_UFO_To to = coll.GetComponent<AI_UFO_To>();
                thisTransform.localPosition = GameSetup.allObjMap[to.row, to.col].transform.localPosition;
            }
        }
    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so only interior cells from 1 to total-2
    /// are tried. Each miss retries through a recursive call until a cell holding GameSave.mapToGo
    /// is found, and the move happens 0.15 s later.
    /// </summary>
    public void randomPosInMap()
    {
        randomRow = Random.Range(1, GameSetup.ins.totalRow - 1);
        randomColt = Random.Range(1, GameSetup.ins.totalColt - 1);


        if (GameSetup.ins.returnMapLoad(randomRow, randomColt) != GameSave.mapToGo)
        {
            randomPosInMap();
        }
        else
        {
            this.Invoke("appearNPCNewPosition", 0.15f);
        }
    }

    /// <summary>
    /// Places the character on the chosen cell's tile position and makes it visible again at scale
    /// 1.5.
    /// </summary>
    void appearNPCNewPosition()
    {
        thisTransform.localPosition = GameSetup.allObjMap[randomRow, randomColt].transform.localPosition;
        thisTransform.localScale = new Vector2(1.5f, 1.5f);
    }

    /// <summary>
    /// Armor of either kind ignores the hit. With a pet, the pet is lost instead of a life, its
    /// start speed bonus is undone if it had one, and a one-second grace period begins. Without a
    /// pet the death sound plays, and the Player-tagged object also plays its die animation and,
    /// outside the grace period, loses a life through checkDie.
    /// </summary>
    public void checkStatusDie()
    {
        if (!isArmor && !isSuperArmor)
        {
            if (usePet)
            {
                if (!isDie1Life)
                {
                    isDie1Life = true;
                    this.Invoke("returnIsDie1Life", 1f);
                }
                runAudioClip(clipOhNo);

                Destroy(objPet);
                // Removes the speed bonus added when the saved pet was equipped at start, once,
                // keeping speedDefault consistent; a pet from a bonus added none.
                if (currentPet != string.Empty)
                {
                    int speedPet = PETDEFINE.SPEED_PET[currentPet];
                    speedDefault -= speedPet;
                    currentPet = string.Empty;
                    getSpeed();
                }
                animatorPet = null;
                getAnimation();
                usePet = false;
            }
            else
            {
                runAudioClip(clipDie);
                if (tag == "Player")
                {
                    animatorHeart.Play("heart_run");
                    string namePlayAnim = "die_" + idleStatus + "_normal";
                    animator.Play(namePlayAnim);

                    // checkDie runs before isDie1Life is set, because checkDie itself refuses to
                    // act while the flag is true.
                    if (!isDie1Life)
                    {
                        checkDie();
                        isDie1Life = true;
                        this.Invoke("returnIsDie1Life", 1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// EndGame gives a win only when no enemies are left and the character is within 30 units of
    /// its centre; the goal's collider is then disabled so the win isn't reported again. With
    /// enemies left, a reminder is shown on every step instead.
    /// </summary>
    void OnTriggerStay2D(Collider2D coll)
    {
        if (isAlive && !isPlayerDie)
        {
            if (coll.gameObject.tag == "EndGame")
            {
                if (GameSave.ins.listEnemy.Count == 0)
                {
                    float distances = Vector2.Distance(coll.gameObject.transform.localPosition, this.transform.localPosition);
                    if (distances < 30f)
                    {
                        GUIInGame.ins.WIN();
                        coll.GetComponent<BoxCollider2D>().enabled = false;
                    }
                }
                else
                {
                    GUIInGame.ins.SOS_KillAllEnemy();
                }
            }
            if (coll.tag == "objLeu")
            {
                objItemScripts items = coll.GetComponent<objItemScripts>();
                // An objLeu counts only when its cell matches the character's; it grants isArmor
                // and the Default sorting layer until OnTriggerExit2D.
                if (items.row == row && items.col == colt)
                {
                    isArmor = true;
                    isTriggerLeu = true;
                    items.playAnim();
                }
            }
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        // Leaving any objLeu clears isArmor, including armor from a pickup whose timer is still
        // running.
        if (coll.tag == "objLeu")
        {
            objItemScripts items = coll.GetComponent<objItemScripts>();

            isArmor = false;
            isTriggerLeu = false;
            items.closeAnim();
        }
    }

    public void getSpeedAlive()
    {
        this.speed = this.speedSave;
    }

    /// <summary>
    /// Ends the one-second grace period started in checkStatusDie or checkStatusDie's pet branch.
    /// </summary>
    void returnIsDie1Life()
    {
        this.isDie1Life = false;
    }

    /// <summary>
    /// Takes one life unless the character is armored, in grace, or out of lives. The life bar
    /// shows lives out of 4: 3 lives gives fillAmount 0.75. Each lost life also grants super armor
    /// through isProtectArmor. At zero, the Player-tagged object named P_1 pauses the game, reports
    /// the loss and calls CONTINUE after 3 s; any other object counts as a kill and either ends the
    /// game after 1 s when checkWIN holds, or drops its bonus after 0.5 s.
    /// </summary>
    public void checkDie()
    {
        if (!(isArmor || isSuperArmor || isDie1Life) && totalLife >= 1)
        {
            totalLife -= 1;

            uiLife.fillAmount = totalLife / 4f;
            GUIInGame.ins.setLife(totalLife);
            isProtectArmor();

            //END
            if (totalLife == 0)
            {
                isPlayerDie = true;
                isAlive = false;
                uiLife.gameObject.SetActive(false);
                uiBg.gameObject.SetActive(false);
                dirX = 0;
                dirY = 0;
                string namePlayAnim = "die_" + idleStatus;
                animator.Play(namePlayAnim);
                if (tag == "Player" && name.Equals("P_1"))
                {
                    GameSave.pauseGame = true;
                    GameSave.ins.checkLOSE();
                    this.StartCoroutine(showPopupLose(3f));
                }
                else
                {
                    GameSave.ins.totalKillEnemy += 1;
                    if (GameSave.ins.checkWIN())
                    {
                        this.StartCoroutine(showEndGame(row));
                    }
                    else
                    {
                        this.StartCoroutine(showBonus(0.5f));
                    }
                }
            }
        }
    }

    public IEnumerator showEndGame(int _row)
    {
        yield return new WaitForSeconds(1f);
        GUIInGame.ins.ENDGAME();
    }

    //typeBonus
    IEnumerator showBonus(float times)
    {
        // The drop is placed at the centre of the cell the character died in; this also overwrites
        // the x and y fields with that centre.
        yield return new WaitForSeconds(times);
        if (idBonus >= 0)
        {
            GameObject bonus = GameObject.Instantiate(GameSave.ins.objBonus, transform.position, Quaternion.identity);
            bonus.transform.parent = transform.parent;

            float[] bonusXY = GameSetup.getXYFromROWCOLT(row, colt);
            x = bonusXY[0];
            y = bonusXY[1];
            Vector2 bonus_XY = transform.localPosition;
            bonus_XY.x = x;
            bonus_XY.y = y;
            bonus.transform.localPosition = bonus_XY;

            BonusScripts bs = bonus.GetComponent<BonusScripts>();
            bs.idBonus = idBonus;
        }
    }

    IEnumerator showPopupLose(float times)
    {
        yield return new WaitForSeconds(times);
        GUIInGame.ins.CONTINUE();
    }

    /// <summary>
    /// Returns the first live bomb whose cell equals the cell of new_pos. The escapeBoom bomb is
    /// let through; once the next position lands in a cell without any live bomb, escapeBoom is
    /// cleared, so that bomb blocks from then on.
    /// </summary>
    BoomScripts checkPlayerCollisonBomb(Vector2 new_pos)
    {
        int[] newRC = GameSetup.getROWCOLTFromXY(new_pos.x, new_pos.y);

        foreach (BoomScripts bs in GameSetup.listBoom)
        {
            if (bs != null && bs.isAlive)
            {
                int[] bombRC = GameSetup.getRCFromObj(bs.gameObject);

                if (newRC[0] == bombRC[0] && newRC[1] == bombRC[1])
                {
                    if (escapeBoom != null && escapeBoom == bs)
                    {
                        return null;
                    }
                    return bs;
                }
            }
        }
        if (escapeBoom != null)
        {
            escapeBoom = null;
        }
        return null;
    }

    /// <summary>
    /// The Rects here hold centre points, not corners, because collision2Obj subtracts half the
    /// size. The character box is 90 units square and each wall tile is 128.
    /// </summary>
    bool checkPlayerCollisonWall(Vector2 new_pos)
    {
        Rect newRectPlayer = new Rect(new_pos.x, new_pos.y, 90f, 90f);
        foreach (GameObject objWall in GameSetup.listWall)
        {
            Rect rectWall = new Rect(objWall.transform.localPosition.x, objWall.transform.localPosition.y, 128f, 128f);
            if (collision2Obj(newRectPlayer, rectWall))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same test as checkPlayerCollisonWall, but against GameSetup.listBg, which movement treats as
    /// always solid.
    /// </summary>
    bool checkPlayerCollisonBG(Vector2 new_pos)
    {
        Rect newRectPlayer = new Rect(new_pos.x, new_pos.y, 90f, 90f);
        foreach (GameObject objWall in GameSetup.listBg)
        {
            Rect rectWall = new Rect(objWall.transform.localPosition.x, objWall.transform.localPosition.y, 128f, 128f);
            if (collision2Obj(newRectPlayer, rectWall))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Axis-aligned overlap of two centred boxes; touching edges count as a hit because the
    /// comparisons are strict. Example: a 90 box and a 128 box with centres 109 apart on x meet
    /// exactly (45 + 64) and overlap on that axis; at 110 apart they don't.
    /// </summary>
    bool collision2Obj(Rect obj1, Rect obj2)
    {
        // Calculate the bounding box corners for our objects
        float aLeft = obj1.x - obj1.width / 2;
        float aTop = obj1.y - obj1.height / 2;
        float aRight = aLeft + obj1.width;
        float aBottom = aTop + obj1.height;

        float bLeft = obj2.x - obj2.width / 2;
        float bTop = obj2.y - obj2.height / 2;
        float bRight = bLeft + obj2.width;
        float bBottom = bTop + obj2.height;

        // If any of the sides from A are outside of B
        if (aBottom < bTop)
        {
            return false;
        }

        if (aTop > bBottom)
        {
            return false;
        }

        if (aRight < bLeft)
        {
            return false;
        }

        if (aLeft > bRight)
        {
            return false;
        }

        return true;
    }

    //POISON
    IEnumerator returnSpeedWhenEatPoison(float times, int index)
    {
        // After the poison time, speedFactor returns to 1 and speed is recomputed. Only poison 2
        // set isPoison, so only that variant clears the flag.
        yield return new WaitForSeconds(times);
        this.speedFactor = 1;
        getSpeed();

        if (index == 2)
        {
            this.isPoison = false;
        }
    }
    //KICK BOM
    IEnumerator returnIsKickBoom(float times)
    {
        yield return new WaitForSeconds(times);
        isKickBoom = false;
    }
    //ARMOR
    IEnumerator returnIsArmor(float times)
    {
        yield return new WaitForSeconds(times);

        isArmor = false;
    }
    //SNOW
    IEnumerator returnIsSnow(float times)
    {
        yield return new WaitForSeconds(times);
        this.isSnow = false;
        for (int i = 0; i < GameSave.ins.listEnemy.Count; i++)
        {
            GameSave.ins.listEnemy[i].GetComponent<Enemy>().speedSnow = 1;
        }
    }
    //TIME WALL
    IEnumerator returnIsTriggerWall(float times)
    {
        // At expiry the layer goes back to player. If the character is still inside a closed cell,
        // wall passing stays on and FixedUpdate ends it once an open cell is reached.
        yield return new WaitForSeconds(times);
        sortGroup.sortingLayerName = "player";

        if (GameSetup.mapLoader[row, colt] != indexGo)
        {
            this.isTriggerWall = true;
            isTriggerWithMapLoader = true;
        }
        else
        {
            this.isTriggerWall = false;
        }
    }
    //SUPERARMOR
    IEnumerator returnIsSuperArmor(float times)
    {
        yield return new WaitForSeconds(times);
        isSuperArmor = false;
        animArmor.SetActive(false);
    }
    //CHECK
    public bool canPushBoom(int row, int colt)
    {
        // False when any bomb in GameSetup.listBoom already sits at the cell.
        foreach (BoomScripts bs in GameSetup.listBoom)
        {
            if (bs.row == row && bs.colt == colt)
            {
                return false;
            }
        }
        return true;
    }

    public bool canPushBoomWithEnemy(int row, int colt)
    {
        // False when any enemy in GameSetup.listEnemy shares this object's current row and colt
        // fields.
        foreach (Enemy en in GameSetup.listEnemy)
        {
            if (en.row == this.row && en.colt == this.colt)
            {
                return false;
            }
        }
        return true;
    }

    bool canPushBoomTriggerWall(int _row, int _colt)
    {
        // True when a wall object sits at the cell, which happens while wall passing lets the
        // character stand inside one; pushBoom requires this to be false.
        foreach (GameObject objWood in GameSetup.listWall)
        {
            objItemScripts obj = objWood.GetComponent<objItemScripts>();
            if (obj.row == _row && obj.col == _colt)
            {
                return true;
            }
        }
        return false;
    }

    void returnPushBoom()
    {
        checkPushBoom = true;
    }

    void actionItemWithObject(GameObject go, int r, int c, List<GameObject> listObject)
    {
        // Creates one copy of each prefab in the list, parented beside the character at the given
        // object's position, with its AIObject cell set to r, c.
        for (int i = 0; i < listObject.Count; i++)
        {
            GameObject obj = GameObject.Instantiate(listObject[i], Vector3.zero, Quaternion.identity);
            Transform objTransform = obj.transform;
            objTransform.SetParent(thisTransform.parent);
            objTransform.localPosition = go.transform.localPosition;

            AIObject bt = obj.GetComponent<AIObject>();
            bt.row = r;
            bt.colt = c;
        }
    }

    public void pushBoom()
    {
        // A 0.2 s cooldown starts on every attempt, successful or not, so holding Space tries at
        // most about five times a second. A bomb is placed only when the cell has no bomb, no
        // enemy and no wall, countBomb is below maxBomb, and the character is alive. It inherits
        // fuse time, blast length, explosion prefab and alarm mode, and its cell is written into
        // mapLoader with GameSave.mapToGo.
        if (checkPushBoom)
        {
            checkPushBoom = false;
            this.Invoke("returnPushBoom", 0.2f);

            if (canPushBoom(row, colt) && countBomb < maxBomb && isAlive && canPushBoomWithEnemy(row, colt) && !canPushBoomTriggerWall(row, colt))
            {
                countBomb += 1;
                GameObject bom = GameObject.Instantiate(objBoom, transform.position, Quaternion.identity);

                BoomScripts bs = bom.GetComponent<BoomScripts>();


                bom.transform.SetParent(transform.parent);

                bs.boomAlarm = isBoomArlarm;
                bs.isAlive = true;
                bs.timeAlive = timeBoomAlive;
                bs.npcParent = this;
                bs.row = row;
                bs.colt = colt;
                bs.objExplosion = objExplosion;
                bs.length = boomLength;

                GameSetup.ins.setMapLoader(bs.row, bs.colt, GameSave.mapToGo);
                if (isBoomArlarm)
                {
                    bom.GetComponent<Animator>().Play("boom_alarm");
                    arlarmBoom = bom.GetComponent<BoomScripts>();
                }
            }
        }
    }

    /// <summary>
    /// Picks a random interior cell holding GameSave.mapToGo, retrying recursively, then shows a
    /// marker there that becomes a bomb 2 s later.
    /// </summary>
    public void randomBoomInMap()
    {
        randomRow = Random.Range(1, GameSetup.ins.totalRow - 1);
        randomColt = Random.Range(1, GameSetup.ins.totalColt - 1);


        if (GameSetup.ins.returnMapLoad(randomRow, randomColt) != GameSave.mapToGo)
        {
            randomBoomInMap();
        }
        else
        {
            this.randomBoomInMapSuccess();
            GameSetup.ins.setMapLoader(randomRow, randomColt, GameSave.mapToGo);
        }
    }
    private void randomBoomInMapSuccess()
    {
        GameObject objBTM = GameObject.Instantiate(GameSave.ins.prefabsPosBoomAuto, GameSetup.allObjMap[randomRow, randomColt].transform.localPosition, Quaternion.identity);
        Transform objBTMTransform = objBTM.transform;
        objBTMTransform.SetParent(transform.parent);
        objBTMTransform.localPosition = GameSetup.allObjMap[randomRow, randomColt].transform.localPosition;

        int[] _rc = GameSetup.getRCFromObj(objBTM);
        // The marker draws with order minus its row, matching the character's sorting rule.
        objBTM.GetComponentInChildren<SpriteRenderer>().sortingOrder = -_rc[0];

        this.StartCoroutine(appearBoomRandom(2f, GameSetup.allObjMap[randomRow, randomColt].transform, objBTM, randomRow, randomColt));
    }
    IEnumerator appearBoomRandom(float times, Transform _trans, GameObject _go, int _row, int _col)
    {
        // The bomb belongs to this character through npcParent but isn't counted in countBomb, and
        // its timeAlive keeps the prefab's value; the marker is removed once the bomb appears.
        yield return new WaitForSeconds(times);
        GameObject _obj = GameObject.Instantiate(GameSave.ins.prefabsBoomAuto, _trans.localPosition, Quaternion.identity);
        BoomScripts bs = _obj.GetComponent<BoomScripts>();
        bs.boomAlarm = isBoomArlarm;
        bs.isAlive = true;
        bs.npcParent = this;
        bs.row = _row;
        bs.colt = _col;
        bs.objExplosion = objExplosion;
        bs.length = boomLength;

        Transform transObj = _obj.transform;
        transObj.SetParent(transform.parent);

        Destroy(_go);
    }

    public void kickBoom()
    {
        // The kick flag lasts timeKickBoomLimid, 15 s by default.
        isKickBoom = true;
        StartCoroutine(returnIsKickBoom(timeKickBoomLimid));
    }

    public void buffHP()
    {
        runAudioClip(clipHoiMau);
        // Caps at 4 lives. Example: 4 stays 4, and 2 becomes 3 with fillAmount 0.75.
        totalLife = totalLife + 1 <= 4 ? totalLife + 1 : 4;
        updateUI();

        uiLife.fillAmount = totalLife / 4f;

        GameObject obj = GameObject.Instantiate(GameSave.ins.effectBuffHP, this.transform.localPosition, Quaternion.identity);
        Transform objTransform = obj.transform;
        objTransform.SetParent(this.transform);
        objTransform.localPosition = new Vector2(0, -30f);
        objTransform.localScale = new Vector3(100f, 100f, 100f);
        Destroy(obj, 1.5f);
    }

    public void triggerWall()
    {
        // Wall passing: the character draws on the wood layer and movement ignores walls until
        // returnIsTriggerWall runs after timeTriggerWall.
        sortGroup.sortingLayerName = "wood";
        this.isTriggerWall = true;
        StartCoroutine(returnIsTriggerWall(timeTriggerWall));
    }

    public void useeePet(string _val)
    {
        // Attaches only when no pet is present. It loads Pet/ plus the name, parents the pet at
        // local y 10, and turns off its SortingGroup.
        if (animatorPet == null)
        {
            usePet = true;
            GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Pet/" + _val, typeof(GameObject)), transform.position, Quaternion.identity);
            animatorPet = obj.GetComponent<Animator>();
            objPet = obj;

            Transform objTransform = obj.transform;
            objTransform.SetParent(this.transform);
            objTransform.localPosition = new Vector2(objTransform.localPosition.x, 10f);

            sortGroupPet = objPet.GetComponent<SortingGroup>();
            sortGroupPet.enabled = false;
        }
    }

    void usePetBonus(GameObject obj)
    {
        // Attaches an existing pet object instead of loading one; the caller has already removed
        // any previous pet.
        usePet = true;
        animatorPet = obj.GetComponent<Animator>();
        objPet = obj;

        Transform objTransform = obj.transform;
        objTransform.SetParent(this.transform);
        objTransform.localPosition = new Vector2(0f, 10f);

        sortGroupPet = objPet.GetComponent<SortingGroup>();
        sortGroupPet.enabled = false;
    }

    public void poison()
    {
        // Visual only: the pickup effect is shown for 0.75 s; the poison state itself is applied
        // in OnTriggerEnter2D.
        GameObject obj = GameObject.Instantiate(GameSave.ins.effectEatItem, this.transform.localPosition, Quaternion.identity);
        Transform objTransform = obj.transform;
        objTransform.SetParent(this.transform);
        objTransform.localPosition = new Vector2(0, 15f);
        Destroy(obj, 0.75f);
    }

    public void isProtectICE()
    {
        // Visual only: a protective effect is attached 30 units up in local space for 5 s, with no
        // state change; isProtectWater does the same with its own effect.
        GameObject obj = GameObject.Instantiate(GameSave.ins.effectProtectICE, this.transform.localPosition, Quaternion.identity);
        Transform objTransform = obj.transform;
        objTransform.SetParent(this.transform);
        objTransform.localPosition = new Vector2(0, 30f);
        objTransform.localScale = new Vector3(100f, 100f, 100f);
        Destroy(obj, 5f);
    }

    public void isProtectWater()
    {
        GameObject obj = GameObject.Instantiate(GameSave.ins.effectProtectWater, this.transform.localPosition, Quaternion.identity);
        Transform objTransform = obj.transform;
        objTransform.SetParent(this.transform);
        objTransform.localPosition = new Vector2(0, 30f);
        objTransform.localScale = new Vector3(100f, 100f, 100f);
        Destroy(obj, 5f);
    }

    public void isProtectArmor()
    {
        // Turns on super armor and its visual. The effect object is destroyed after 5 s while the
        // flag lasts timeSuperArmorLimid, so the two end together only at the default 5 s.
        animArmor.SetActive(true);
        isSuperArmor = true;

        GameObject obj = GameObject.Instantiate(GameSave.ins.effectSuperArmor, this.transform.localPosition, Quaternion.identity);
        Transform objTransform = obj.transform;
        objTransform.SetParent(this.transform);
        objTransform.localPosition = new Vector2(0, -20f);
        objTransform.localScale = new Vector3(100f, 100f, 100f);
        objTransform.Rotate(-90f, 0f, 0f);

        StartCoroutine(returnIsSuperArmor(timeSuperArmorLimid));
        Destroy(obj, 5f);
    }

    public void Tessst()
    {
        GameObject effect = GameObject.Instantiate(GameSave.ins.effectEatItem, pointG.transform.localPosition, Quaternion.identity);
        effect.transform.SetParent(this.transform);
        effect.transform.localPosition = pointG.transform.localPosition;
    }

    #region Image Support
    public void showImg_Support(int index, Sprite sp, float times)
    {
        // index is 1-based, so index 1 uses listImg_Support[0]; the image is hidden again after
        // times seconds.
        listImg_Support[index - 1].gameObject.SetActive(true);
        listImg_Support[index - 1].sprite = sp;
        StartCoroutine(disableImg_Support(index, times));
    }

    IEnumerator disableImg_Support(int index, float times)
    {

        yield return new WaitForSeconds(times);
        listImg_Support[index - 1].gameObject.SetActive(false);
    }

    #endregion

}
