/*
 * Builds one playable level grid and spawns its actors. Start resets the shared static lists,
 * loads the Level for GameSave.indexMap, copies its first 11x13 cells into mapLoader, picks the
 * theme number stepMap, and runs one theme loader. That loader turns each cell code into floor and
 * wall prefabs under mapParent and files walls and borders into listWall or listBg. Bosses, and
 * the hero and enemies, are spawned later by Invoke after GameSave.ins.timeDelay. Other scripts
 * share the grid and lists through the static fields and convert between cells and positions with
 * the 128-unit helpers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapJSON
{

}
public class GameSetup : MonoBehaviour
{
    public static GameSetup ins;

    /// <summary>
    /// Fixed numeric bonus ids. A level's bonusMap entry carries one of them as its third element,
    /// and that value is copied into objItemScripts.idBonus.
    /// </summary>
    public class BonusGameDefine
    {
        public static int bonusSpeed()
        {
            return 1;
        }

        public static int bonusBomCount()
        {
            return 3;
        }

        public static int bonusFire()
        {
            return 2;
        }

        public static int bonusLife()
        {
            return 4;
        }


        public static int bonusPet()
        {
            return 5;
        }

        public static int bonusGold()
        {
            return 6;
        }

        public static int bonusArmor()
        {
            return 7;
        }

        public static int bonusPoison()
        {
            return 8;
        }

        public static int bonusSnow()
        {
            return 9;
        }


        public static int bonusRandom()
        {
            return 10;
        }

        public static int bonusSpecial()
        {
            return 11;
        }

        /// <summary>
        /// Picks uniformly from speed, armor, poison and snow (ids 1, 7, 8, 9). The int Range
        /// excludes its upper bound, so the index runs from 0 to 3.
        /// </summary>
        public static int randomEnemyDie()
        {
            List<int> items = new List<int>() { 1, 7, 8, 9 };
            return items[UnityEngine.Random.Range(0, items.Count)];
        }

        public static int bonusDiamond()
        {
            return 12;
        }
    }

    /// <summary>
    /// Prefabs for stepMap 3, chosen by cell codes 0 to 6 in loadMapZombie.
    /// </summary>
    [SerializeField]
    GameObject objBorder;
    [SerializeField]
    GameObject objBG;
    [SerializeField]
    GameObject objPlayer;
    [SerializeField]
    GameObject objTree;
    [SerializeField]
    GameObject objWood;
    [SerializeField]
    GameObject objDiamond;
    [SerializeField]
    GameObject objFire;
    [SerializeField]
    GameObject objJesus;

    /// <summary>
    /// Prefabs for stepMap 1, chosen by cell codes 1 and 7 to 17 in loadMapSnow.
    /// </summary>
    [SerializeField]
    GameObject objBgSnow;
    [SerializeField]
    GameObject objBorderSnow;
    [SerializeField]
    GameObject objBorder1Snow;
    [SerializeField]
    GameObject objICESnow;
    [SerializeField]
    GameObject objStockSnow;
    [SerializeField]
    GameObject objTreeSnow;
    [SerializeField]
    GameObject objWoodSnow;
    [SerializeField]
    GameObject objBgBorderSnow;
    [SerializeField]
    GameObject objEdgeSnow;
    [SerializeField]
    GameObject objManSnow;
    [SerializeField]
    GameObject objLeuSnow;

    /// <summary>
    /// Prefabs for stepMap 4, chosen by cell codes 1 and 18 to 28 in loadMapNinja.
    /// </summary>
    [SerializeField]
    GameObject objBorderNinja;
    [SerializeField]
    GameObject objBgNinja;
    [SerializeField]
    GameObject objLeuNinja;
    [SerializeField]
    GameObject objLoBlack;
    [SerializeField]
    GameObject objLoNinja;
    [SerializeField]
    GameObject objLo2Ninja;
    [SerializeField]
    GameObject objTNTNinja;
    [SerializeField]
    GameObject objTreeNinja;
    [SerializeField]
    GameObject objWallNinja;
    [SerializeField]
    GameObject objWall2Ninja;
    [SerializeField]
    GameObject objXuongRong;

    /// <summary>
    /// Prefabs for stepMap 5, chosen by cell codes 1 and 29 to 36 in loadMapUFO.
    /// </summary>
    [SerializeField]
    GameObject objBorderUFO;
    [SerializeField]
    GameObject objBgUFO;
    [SerializeField]
    GameObject objBoxUFO;
    [SerializeField]
    GameObject objFireUFO;
    [SerializeField]
    GameObject objTowerUFO;
    [SerializeField]
    GameObject objWaterUFO;
    [SerializeField]
    GameObject objWater1UFO;
    [SerializeField]
    GameObject objWoodUFO;


    /// <summary>
    /// Parent of every tile, hero, enemy and boss spawned here. All placements are local positions
    /// under it.
    /// </summary>
    [SerializeField]
    public GameObject mapParent;

    [SerializeField]
    GameObject bgMap;
    [SerializeField]
    GameObject bgBackground;


    /// <summary>
    /// Jagged row-major copy of level.map that the theme loaders walk. Clone copies only the outer
    /// array, so the row arrays are shared with level.map.
    /// </summary>
    int[][] mapLoad;

    /// <summary>
    /// Fixed 11x13 cell-code grid indexed [row, col]. It is read and written through getAllMapLoad,
    /// setMapLoader and returnMapLoad.
    /// </summary>
    public static int[,] mapLoader;
    /// <summary>
    /// Tile object per cell, written only by InstatieMapWithValues. Cells that get a floor hold
    /// that floor. Cells with only a wall or border, such as codes 0, 8, 9, 14, 18 and 29, stay
    /// null.
    /// </summary>
    public static GameObject[,] allObjMap;

    /// <summary>
    /// Cell size in local units. The conversions use itemW and itemH on either axis, so results
    /// agree only while the two are equal.
    /// </summary>
    public static float itemW = 128;
    public static float itemH = 128;

    public PlayerNPC player;

    /// <summary>
    /// Shared registries. Start recreates them all, except listBonus, which it replaces with the
    /// level's bonusMap.
    /// </summary>
    public static List<BoomScripts> listBoom;
    public static List<ExplosionScripts> listExplosion;
    public static List<GameObject> listWall;
    public static List<GameObject> listBg;
    public static List<Enemy> listEnemy;
    public static List<int[]> listBonus = new List<int[]>();
    public static GameObject objPort = null;

    public float gameWidth;
    public float gameHeight;
    /// <summary>
    /// Uniform scale for spawned tiles. Each loader sets it to 1 before placing anything.
    /// </summary>
    private float scaleObj;

    private Vector2 positionPlayer;
    private Vector2[] positionEnemy;
    /// <summary>
    /// Resources subfolder for the theme's enemy prefabs. It stays empty when no theme loads, so
    /// enemy paths become "Enemy/" plus the name.
    /// </summary>
    private string sourcePath = string.Empty;
    private int _valuesMap;

    /// <summary>
    /// Row count and last-row length of mapLoad, set by the theme loaders and used to size
    /// allObjMap.
    /// </summary>
    public int totalRow;
    public int totalColt;
    /// <summary>
    /// Spawn entries from the level. Entry 0 is the hero, and the rest are enemies.
    /// </summary>
    private GameMap.Player[] listPlayerPos;
    private GameMap.Player[] listBossPos;

    Level[] Levels;
    Level level;

    /// <summary>
    /// Theme number: 1 Snow, 3 Zombie, 4 Ninja, 5 UFO. 2 loads no tiles.
    /// </summary>
    public int stepMap;
    void Start()
    {
        ins = this;
        // New lists each Start, so objects from an earlier level are not carried into this one.
        listBoom = new List<BoomScripts>();
        listExplosion = new List<ExplosionScripts>();
        listWall = new List<GameObject>();
        listBg = new List<GameObject>();
        listEnemy = new List<Enemy>();

        level = GameMap.loadMapFromResources(GameSave.indexMap);
        mapLoad = (int[][])level.map.Clone();

        // Only the top-left 11x13 block is copied. A map with fewer rows or columns throws here.
        // The theme loaders still build every cell of mapLoad.
        mapLoader = new int[11, 13];
        for (int row = 0; row < 11; row++)
        {
            for (int col = 0; col < 13; col++)
            {
                mapLoader[row, col] = mapLoad[row][col];
            }
        }

        // Takes the first entry, in enumeration order, whose Value is at least indexMap. With
        // entries {1:10, 3:20}, indexMap 15 skips 1:10 and picks stepMap 3. With no match, stepMap
        // keeps its current value and no theme loads.
        foreach (KeyValuePair<int, int> item in DEFINE.LEVELOFMAP)
        {
            if (GameSave.indexMap <= item.Value)
            {
                stepMap = item.Key;
                break;
            }
        }
        GameSave.stepMap = stepMap;

        // Each value set here equals that theme's plain floor code in its loader (7, 1, 19, 30).
        // stepMap 2 leaves mapToGo as it was.
        switch (stepMap)
        {
            case 1:
                GameSave.mapToGo = 7;
                break;
            case 2:
                break;
            case 3:
                GameSave.mapToGo = 1;
                break;
            case 4:
                GameSave.mapToGo = 19;
                break;
            case 5:
                GameSave.mapToGo = 30;
                break;
        }

        // These must be assigned before the loaders run, because InstatieMapWithValues_WALL looks
        // up listBonus for every wall it places.
        listBonus = level.bonusMap;
        listPlayerPos = level.players;
        listBossPos = level.boss;
        //load map and player
        switch (stepMap)
        {
            case 1:
                loadMapSnow();
                sourcePath = "Map_Snow/";
                break;
            case 2:
                break;
            case 3:
                loadMapZombie();
                sourcePath = "Map_Zombie/";
                break;
            case 4:
                loadMapNinja();
                sourcePath = "Map_Ninja/";
                break;
            case 5:
                loadMapUFO();
                sourcePath = "Map_UFO/";
                break;
        }

        // An empty boss array skips the delayed boss spawn.
        if (listBossPos.Length > 0)
        {
            Invoke("loadBoss", GameSave.ins.timeDelay);
        }

        // GetString returns an empty string for a missing key, so players spawn from here only
        // when the stored value is exactly "YES". Otherwise callLoadPlayer has to be called from
        // elsewhere.
        string _guideItem = PlayerPrefs.GetString("GUIDEITEM");
        if (_guideItem.Equals("YES"))
        {
            callLoadPlayer();
        }
    }
    /// <summary>
    /// Schedules loadPlayer by name after timeDelay. Each call schedules another spawn of every
    /// entry in listPlayerPos.
    /// </summary>
    public void callLoadPlayer()
    {
        Invoke("loadPlayer", GameSave.ins.timeDelay);
    }

    #region ALL MAP

    /// <summary>
    /// Returns the live static array, so a caller's writes change the grid for every reader.
    /// </summary>
    public int[,] getAllMapLoad()
    {
        return mapLoader;
    }

    /// <summary>
    /// No bounds check. Indexes outside 11x13 throw.
    /// </summary>
    public void setMapLoader(int _r, int _c, int _val)
    {
        mapLoader[_r, _c] = _val;
    }

    public int returnMapLoad(int _r, int _c)
    {
        return mapLoader[_r, _c];
    }

    /// <summary>
    /// Stretches bgMap to fill the camera view. Height is orthographicSize*2, and width is height
    /// times the screen aspect. Example: size 5 on 1920x1080 gives 10 by 17.78, and a 20x10-unit
    /// sprite gets scale (0.889, 1, 1).
    /// </summary>
    void autoReziseMap()
    {
        SpriteRenderer map = bgMap.GetComponent<SpriteRenderer>();
        float height = Camera.main.orthographicSize * 2f;
        float width = height / Screen.height * Screen.width;
        bgMap.transform.localScale = new Vector3(width / map.sprite.bounds.size.x, height / map.sprite.bounds.size.y, 1);
    }

    /// <summary>
    /// Places a tile with column as x and row as y. Column 3, row 2 lands at local (384, 256). The
    /// position given to Instantiate is world space, so localPosition is set again after parenting.
    /// The allObjMap slot is overwritten, so in cells that get a wall and then a floor, the floor
    /// is what gets recorded.
    /// </summary>
    void InstatieMapWithValues(int _colt, int _row, GameObject _obj)
    {
        Vector2 pos = new Vector2(_colt * itemH, _row * itemW);
        GameObject _map = Instantiate(_obj, pos, Quaternion.identity);
        Transform tranMap = _map.transform;
        tranMap.SetParent(mapParent.transform);
        tranMap.localPosition = pos;
        tranMap.localScale = new Vector3(scaleObj, scaleObj, scaleObj);

        allObjMap[_row, _colt] = _map;
    }

    /// <summary>
    /// Same placement as InstatieMapWithValues, but nothing is recorded in allObjMap or the lists,
    /// and index is not read.
    /// </summary>
    void InstatieMapWithValues_LEU(int _colt, int _row, GameObject _obj, int index)
    {
        Vector2 pos = new Vector2(_colt * itemH, _row * itemW);
        GameObject _map = Instantiate(_obj, pos, Quaternion.identity);
        Transform tranMap = _map.transform;
        tranMap.SetParent(mapParent.transform);
        tranMap.localPosition = pos;
        tranMap.localScale = new Vector3(scaleObj, scaleObj, scaleObj);
    }
    /// <summary>
    /// Places a wall or border and files it. The theme's border code (14 Snow, 0 Zombie, 18 Ninja,
    /// 29 UFO) goes to listBg, and every other code goes to listWall.
    /// </summary>
    void InstatieMapWithValues_WALL(int _colt, int _row, GameObject _obj, int index)
    {
        Vector2 pos = new Vector2(_colt * itemH, _row * itemW);
        GameObject _map = Instantiate(_obj, pos, Quaternion.identity);
        Transform tranMap = _map.transform;
        tranMap.SetParent(mapParent.transform);
        tranMap.localPosition = pos;
        tranMap.localScale = new Vector3(scaleObj, scaleObj, scaleObj);

        switch (stepMap)
        {
            case 1:
                if (index != 14)
                {
                    listWall.Add(_map);
                }
                else
                {
                    listBg.Add(_map);
                }
                break;
            case 2:
                break;
            case 3:
                if (index != 0)
                {
                    listWall.Add(_map);
                }
                else
                {
                    listBg.Add(_map);
                }
                break;
            case 4:
                if (index != 18)
                {
                    listWall.Add(_map);
                }
                else
                {
                    listBg.Add(_map);
                }
                break;
            case 5:
                if (index != 29)
                {
                    listWall.Add(_map);
                }
                else
                {
                    listBg.Add(_map);
                }
                break;
            default:
                break;
        }

        // A cell listed in listBonus needs an objItemScripts component on its prefab, since scr is
        // dereferenced when a bonus matches.
        objItemScripts scr = _map.GetComponent<objItemScripts>();
        // Bonus entries are {row, col, id}. Find returns the first match or null, so with
        // duplicate cells only the first counts.
        int[] bonus = listBonus.Find(entry => entry[0] == _row && entry[1] == _colt);
        if (bonus != null)
        {
            // Gold and diamond are stored as the speed id. Entry {3, 5, 6} gives idBonus 1, and
            // {3, 5, 4} gives 4.
            if (bonus[2] == BonusGameDefine.bonusGold() || bonus[2] == BonusGameDefine.bonusDiamond())
            {
                scr.idBonus = BonusGameDefine.bonusSpeed();
            }
            else
            {
                scr.idBonus = bonus[2];
            }
        }
    }
    #endregion
    #region "INIT MAP"
    /// <summary>
    /// The first pass sets totalRow to the row count and totalColt to the last row's length. If
    /// mapLoad is empty, both keep their earlier values. The second pass spawns the wall first and
    /// then the floor under it. Code 1 is floor only, 0 is border only, and unlisted codes spawn
    /// nothing.
    /// </summary>
    void loadMapZombie()
    {
        scaleObj = 1;
        for (int i = 0; i < mapLoad.Length; i++)
        {
            totalRow = mapLoad.Length;
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                totalColt = mapLoad[i].Length;
            }
        }
        allObjMap = new GameObject[totalRow, totalColt];
        for (int i = 0; i < mapLoad.Length; i++)
        {
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                _valuesMap = mapLoad[i][j];
                switch (_valuesMap)
                {
                    case 0:
                        {
                            InstatieMapWithValues_WALL(j, i, objBorder, _valuesMap);
                            break;
                        }
                    case 1:
                        {
                            InstatieMapWithValues(j, i, objBG);
                            break;
                        }
                    case 2:
                        {
                            InstatieMapWithValues_WALL(j, i, objTree, _valuesMap);
                            InstatieMapWithValues(j, i, objBG);
                            break;
                        }
                    case 3:
                        {
                            InstatieMapWithValues_WALL(j, i, objWood, _valuesMap);
                            InstatieMapWithValues(j, i, objBG);
                            break;
                        }
                    case 4:
                        {
                            InstatieMapWithValues_WALL(j, i, objDiamond, _valuesMap);
                            InstatieMapWithValues(j, i, objBG);
                            break;
                        }
                    case 5:
                        {
                            InstatieMapWithValues_WALL(j, i, objFire, _valuesMap);
                            InstatieMapWithValues(j, i, objBG);
                            break;
                        }
                    case 6:
                        {
                            InstatieMapWithValues_WALL(j, i, objJesus, _valuesMap);
                            InstatieMapWithValues(j, i, objBG);
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Codes 8, 9 and 14 are border pieces with no floor underneath. Code 17 uses the _LEU variant,
    /// so it joins neither list. 7 and 1 are plain floor.
    /// </summary>
    void loadMapSnow()
    {
        scaleObj = 1;
        for (int i = 0; i < mapLoad.Length; i++)
        {
            totalRow = mapLoad.Length;
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                totalColt = mapLoad[i].Length;
            }
        }
        allObjMap = new GameObject[totalRow, totalColt];
        for (int i = 0; i < mapLoad.Length; i++)
        {
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                _valuesMap = mapLoad[i][j];
                switch (_valuesMap)
                {
                    case 7:
                        {
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 8:
                        {
                            InstatieMapWithValues_WALL(j, i, objBorderSnow, _valuesMap);
                            break;
                        }
                    case 9:
                        {
                            InstatieMapWithValues_WALL(j, i, objBorder1Snow, _valuesMap);
                            break;
                        }
                    case 10:
                        {
                            InstatieMapWithValues_WALL(j, i, objICESnow, _valuesMap);
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 11:
                        {
                            InstatieMapWithValues_WALL(j, i, objStockSnow, _valuesMap);
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 12:
                        {
                            InstatieMapWithValues_WALL(j, i, objTreeSnow, _valuesMap);
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 13:
                        {
                            InstatieMapWithValues_WALL(j, i, objWoodSnow, _valuesMap);
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 14:
                        {
                            InstatieMapWithValues_WALL(j, i, objBgBorderSnow, _valuesMap);
                            break;
                        }
                    case 15:
                        {
                            InstatieMapWithValues_WALL(j, i, objEdgeSnow, _valuesMap);
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 16:
                        {
                            InstatieMapWithValues_WALL(j, i, objManSnow, _valuesMap);
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 17:
                        {
                            InstatieMapWithValues_LEU(j, i, objLeuSnow, _valuesMap);
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                    case 1:
                        {
                            InstatieMapWithValues(j, i, objBgSnow);
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Code 20 uses the _LEU variant and is kept out of the lists. 18 is the border with no floor,
    /// and 19 and 1 are plain floor.
    /// </summary>
    void loadMapNinja()
    {
        scaleObj = 1;
        for (int i = 0; i < mapLoad.Length; i++)
        {
            totalRow = mapLoad.Length;
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                totalColt = mapLoad[i].Length;
            }
        }
        allObjMap = new GameObject[totalRow, totalColt];
        for (int i = 0; i < mapLoad.Length; i++)
        {
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                _valuesMap = mapLoad[i][j];
                switch (_valuesMap)
                {
                    case 18:
                        {
                            InstatieMapWithValues_WALL(j, i, objBorderNinja, _valuesMap);
                            break;
                        }
                    case 19:
                        {
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 20:
                        {
                            InstatieMapWithValues_LEU(j, i, objLeuNinja, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 21:
                        {
                            InstatieMapWithValues_WALL(j, i, objLoBlack, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 22:
                        {
                            InstatieMapWithValues_WALL(j, i, objLoNinja, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 23:
                        {
                            InstatieMapWithValues_WALL(j, i, objLo2Ninja, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 24:
                        {
                            InstatieMapWithValues_WALL(j, i, objTNTNinja, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 25:
                        {
                            InstatieMapWithValues_WALL(j, i, objTreeNinja, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 26:
                        {
                            InstatieMapWithValues_WALL(j, i, objWall2Ninja, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 27:
                        {
                            InstatieMapWithValues_WALL(j, i, objWallNinja, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 28:
                        {
                            InstatieMapWithValues_WALL(j, i, objXuongRong, _valuesMap);
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                    case 1:
                        {
                            InstatieMapWithValues(j, i, objBgNinja);
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// 29 is the border with no floor. 30 and 1 are plain floor, and codes 31 to 36 are walls
    /// placed over floor.
    /// </summary>
    void loadMapUFO()
    {
        scaleObj = 1;
        for (int i = 0; i < mapLoad.Length; i++)
        {
            totalRow = mapLoad.Length;
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                totalColt = mapLoad[i].Length;
            }
        }
        allObjMap = new GameObject[totalRow, totalColt];
        for (int i = 0; i < mapLoad.Length; i++)
        {
            for (int j = 0; j < mapLoad[i].Length; j++)
            {
                _valuesMap = mapLoad[i][j];
                switch (_valuesMap)
                {
                    case 29:
                        {
                            InstatieMapWithValues_WALL(j, i, objBorderUFO, _valuesMap);
                            break;
                        }
                    case 30:
                        {
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                    case 31:
                        {
                            InstatieMapWithValues_WALL(j, i, objBoxUFO, _valuesMap);
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                    case 32:
                        {
                            InstatieMapWithValues_WALL(j, i, objFireUFO, _valuesMap);
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                    case 33:
                        {
                            InstatieMapWithValues_WALL(j, i, objTowerUFO, _valuesMap);
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                    case 34:
                        {
                            InstatieMapWithValues_WALL(j, i, objWaterUFO, _valuesMap);
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                    case 35:
                        {
                            InstatieMapWithValues_WALL(j, i, objWater1UFO, _valuesMap);
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                    case 36:
                        {
                            InstatieMapWithValues_WALL(j, i, objWoodUFO, _valuesMap);
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                    case 1:
                        {
                            InstatieMapWithValues(j, i, objBgUFO);
                            break;
                        }
                }
            }
        }
    }
    /// <summary>
    /// Spawns every spawn entry. Entry 0 loads "Player/" plus the saved hero name with spaces
    /// trimmed. Others load "Enemy/" plus sourcePath plus their own name. A path with no prefab
    /// makes Instantiate fail.
    /// </summary>
    void loadPlayer()
    {
        string _file = string.Empty;
        string heroSelected = PlayerPrefs.GetString("SELECTED_HERO");
        foreach (GameMap.Player pp in listPlayerPos)
        {
            if (pp == listPlayerPos[0])
                _file = "Player/" + heroSelected.Trim(' ');
            else
                _file = "Enemy/" + sourcePath + pp.name;

            GameObject player = Instantiate(Resources.Load(_file, typeof(GameObject)), transform.position, Quaternion.identity) as GameObject;
            Transform tranPlayer = player.transform;
            tranPlayer.SetParent(mapParent.transform);
            // The local position takes currentRow as x and currentCol as y unscaled, and the same
            // values go into row and colt below.
            tranPlayer.localPosition = new Vector2(pp.currentRow, pp.currentCol);
            player.name = pp.name;

            if (pp == listPlayerPos[0])
            {
                // The hero's PlayerNPC is stored both here and in GameSave.ins.player.
                this.player = player.GetComponent<PlayerNPC>();

                PlayerNPC pl = player.GetComponent<PlayerNPC>();
                GameSave.ins.player = pl;
                pl.row = pp.currentRow;
                pl.colt = pp.currentCol;
                pl.isAlive = true;
            }
            else if (pp.name.Equals("SUPER_AI"))
            {
                SuperEnemy enemy = player.GetComponent<SuperEnemy>();
                enemy.row = pp.currentRow;
                enemy.colt = pp.currentCol;
                enemy.isAlive = true;
            }
            else
            {
                Enemy enemy = player.GetComponent<Enemy>();
                enemy.row = pp.currentRow;
                enemy.colt = pp.currentCol;
                enemy.isAlive = true;

                listEnemy.Add(enemy);
            }
        }
    }

    /// <summary>
    /// Each boss loads from "Boss/" plus its name and is set up through SuperEnemy. Bosses are not
    /// added to listEnemy.
    /// </summary>
    void loadBoss()
    {
        string _file = string.Empty;
        foreach (var item in listBossPos)
        {
            _file = "Boss/" + item.name;

            GameObject boss = Instantiate(Resources.Load(_file, typeof(GameObject)), transform.position, Quaternion.identity) as GameObject;
            Transform tranBoss = boss.transform;
            tranBoss.SetParent(mapParent.transform);
            tranBoss.localPosition = new Vector2(item.currentRow, item.currentCol);
            boss.name = item.name;

            SuperEnemy bossa = boss.GetComponent<SuperEnemy>();
            bossa.row = item.currentRow;
            bossa.colt = item.currentCol;
            bossa.isAlive = true;
        }

    }

    /// <summary>
    /// Spawns one enemy from the theme's Enemy folder. The loop body runs at most once, and an
    /// empty listPlayerPos spawns nothing. Name, position, row and column come from the arguments.
    /// </summary>
    public void loadEnemyFromBoss(string _name, Vector2 pos, int curR, int curC)
    {
        string _file = string.Empty;

        foreach (GameMap.Player item in listPlayerPos)
        {
            // sourcePath is only set once the theme loader in Start has run.
            _file = "Enemy/" + sourcePath + _name;

            GameObject enemy = Instantiate(Resources.Load(_file, typeof(GameObject)), pos, Quaternion.identity) as GameObject;
            Transform tranEnemy = enemy.transform;
            tranEnemy.SetParent(mapParent.transform);
            tranEnemy.localPosition = pos;
            enemy.name = _name;

            Enemy enemya = enemy.GetComponent<Enemy>();
            enemya.row = curR;
            enemya.colt = curC;
            enemya.isAlive = true;

            // Joins listEnemy so it is tracked the same way as enemies spawned from the map.
            listEnemy.Add(enemya);
            break;
        }
    }
    #endregion

    #region "UTILS FUNTION"
    /// <summary>
    /// Column maps to x and row to y. Row 2, column 3 gives (384, 256).
    /// </summary>
    public static float[] getXYFromROWCOLT(int row, int colt)
    {
        float xx = colt * GameSetup.itemW;
        float yy = row * GameSetup.itemH;
        return new float[] { xx, yy };
    }
    /// <summary>
    /// Rounds to the nearest cell. x = 400, y = 190 gives row round(1.48) = 1 and column
    /// round(3.125) = 3. RoundToInt sends .5 to the even integer, so y = 192 gives row 2 and y =
    /// 320 also gives row 2.
    /// </summary>
    public static int[] getROWCOLTFromXY(float x, float y)
    {
        int row = Mathf.RoundToInt(y / GameSetup.itemW);
        int colt = Mathf.RoundToInt(x / GameSetup.itemH);
        return new int[] { row, colt };
    }

    /// <summary>
    /// Reads localPosition, so it matches the grid only for objects placed in mapParent's space.
    /// </summary>
    public static int[] getRCFromObj(GameObject _obj)
    {
        float x = _obj.transform.localPosition.x;
        float y = _obj.transform.localPosition.y;
        return GameSetup.getROWCOLTFromXY(x, y);
    }
    #endregion
}
