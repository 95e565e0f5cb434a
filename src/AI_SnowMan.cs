/*
 * Makes a snowman enemy fire one copy of each prefab in listBulletSnow every 5 s after a 1 s
 * delay, stamping each Bullet_SnowMan with the enemy's cell; a pause stops the schedule and
 * callReturn restarts it.
 */
using System.Collections.Generic;
using UnityEngine;

public class AI_SnowMan : MonoBehaviour
{
    public Enemy enemy;
    [SerializeField] private GameObject pointGGG;
    [SerializeField] List<GameObject> listBulletSnow;
    public int curRow;
    public int curCol;
    bool check;
    public float x;
    public float y;
    [SerializeField] private AudioSource source;
    private void OnEnable()
    {
        GameSave.ins.LIST_SNOWMAN.Add(this);
        InvokeRepeating("Fire", 1, 5);
    }
    void getRowColt()
    {
        curCol = enemy.colt;
        curRow = enemy.row;
    }
    public void callReturn()
    {
        CancelInvoke("Fire");
        InvokeRepeating("Fire", 1, 5);
    }
    void Fire()
    {
        // A dead snowman skips firing but keeps its schedule; only a pause cancels it.
        if (GameSave.pauseGame == false && enemy.isDie == false)
        {
            if (GameAudio.audioSound) { source.Play(); }
            // An empty list fires nothing, though the sound still plays.
            for (int i = 0; i < listBulletSnow.Count; i++)
            {
                GameObject _bullet = Instantiate(listBulletSnow[i].gameObject, pointGGG.transform.localPosition, Quaternion.identity);
                Transform transObj = _bullet.transform;
                transObj.SetParent(enemy.transform.parent);
                transObj.localPosition = _bullet.transform.localPosition;
                Bullet_SnowMan _bulletSnowMan = _bullet.GetComponent<Bullet_SnowMan>();
                // Copied at fire time, so bullets start from the cell the enemy occupies at that
                // moment.
                _bulletSnowMan.row = enemy.row;
                _bulletSnowMan.colt = enemy.colt;
            }
        }
        if (GameSave.pauseGame == true)
        {
            CancelInvoke("Fire");
            Debug.Log("Pause Game");
        }
    }
}
