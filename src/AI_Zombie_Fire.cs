/*
 * Every 4 seconds after a first 1-second delay, spawns the water-ball prefab as a sibling of the
 * enemy and hands it the enemy's grid cell and facing, so Bullet_Zombie can place and steer
 * itself. The component registers in GameSave.ins.LIST_ZOMBIE_FIRE so callReturn can be reached
 * from outside. A tick that finds the game paused or the enemy dead cancels its own repetition,
 * and callReturn starts it again.
 */
using UnityEngine;

public class AI_Zombie_Fire : MonoBehaviour
{
    [SerializeField] GameObject preBallWater;
    [SerializeField] GameObject pointG;
    [SerializeField] Enemy enemy;
    public Vector2 posVec;
    protected AudioSource source;
    void Start()
    {
        source = GetComponent<AudioSource>();
        GameSave.ins.LIST_ZOMBIE_FIRE.Add(this);
        InvokeRepeating("Fire", 1, 4);
    }

    /// <summary>
    /// Restarts the firing loop that Fire cancelled while paused, or that a pause between two
    /// shots left running.
    /// </summary>
    public void callReturn()
    {
        CancelInvoke("Fire");
        InvokeRepeating("Fire", 1, 4);
    }

    void Fire()
    {
        if (!GameSave.pauseGame && !enemy.isDie)
        {
            if(GameAudio.audioSound){
                source.Play();
            }
            // The prefab is first made at pointG's local position read as a world position. After
            // SetParent the local position is set again, so the ball sits at pointG's offset
            // within the enemy's parent.
            GameObject bulletObj = Instantiate(preBallWater, pointG.transform.localPosition, Quaternion.identity);
            Transform bulletTransform = bulletObj.transform;
            bulletTransform.SetParent(enemy.transform.parent);
            bulletTransform.localPosition = pointG.transform.localPosition;
            Bullet_Zombie bullet = bulletObj.GetComponent<Bullet_Zombie>();
            bullet.row = enemy.row;
            bullet.colt = enemy.colt;
            // The direction string sets one movement flag and an offset that Bullet_Zombie adds to
            // its cell position: up or down moves 50 on y, left or right moves 75 on x. For any
            // other string no flag is set, and posVec keeps whatever the previous shot left in it.
            switch (enemy.taregtPos.direct)
            {
                case "up":
                    bullet.isUp = true;
                    posVec = new Vector2(0, 50);
                    break;
                case "down":
                    bullet.isDown = true;
                    posVec = new Vector2(0, -50);
                    break;
                case "left":
                    bullet.isLeft = true;
                    posVec = new Vector2(-75, 0);
                    break;
                case "right":
                    bullet.isRight = true;
                    posVec = new Vector2(75, 0);
                    break;
                default:
                    break;
            }
            bullet.posVec = posVec;
        }
        else
        {
           CancelInvoke("Fire"); 
        }


    }


}
