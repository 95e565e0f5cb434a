/*
 * Handles one cell of a bomb blast. Start snaps it to the centre of its row/colt cell and plays
 * the animation named by direct. While it exists it stays in GameSetup.listExplosion, where Enemy
 * checks it when judging a cell unsafe. The "center" piece also removes its parent bomb from
 * GameSetup.listBoom when it ends. A piece ends either after timeAlive through Invoke or, for
 * isBoomDefault pieces, when its sprite reaches the frame named boom_<direct>_11. Touching objects
 * tagged objFire or objBorder also ends it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExplosionScripts : MonoBehaviour
{
    public int row;
    public int colt;
    public bool isAlive;
    public float x;
    public float y;

    public BoomScripts parentEx;
    Animator animator;
    SpriteRenderer _sp;
    public bool isBoomDefault = false;
    public float timeAlive;
    public bool isBoomEnemy;
    public string direct = string.Empty;
    void Start()
    {
        if (isAlive)
        {
            animator = GetComponent<Animator>();
            _sp = GetComponent<SpriteRenderer>();
            float[] arr = GameSetup.getXYFromROWCOLT(row, colt);
            x = arr[0]; y = arr[1];
            Vector2 vec = transform.localPosition;
            vec.x = x;
            vec.y = y;
            transform.localPosition = vec;
            if (direct == "center")
            {
                animator.Play(direct);
            }
            else
            {
                // A directional piece whose cell holds another live bomb is removed without
                // animating.
                bool playAnim = true;
                foreach (BoomScripts boom in GameSetup.listBoom)
                {
                    if (boom != null && boom != this)
                    {
                        int[] boomRC = GameSetup.getRCFromObj(boom.gameObject);
                        if (row == boomRC[0] && colt == boomRC[1])
                        {
                            playAnim = false;
                            destroyExplo();
                            break;
                        }
                    }
                }
                if (playAnim)
                {
                    animator.Play(direct);
                }
            }
            if (!isBoomDefault)
            {
                // Expects a ParticleSystem on the first child; only timed pieces use it.
                ParticleSystem par = transform.GetChild(0).GetComponent<ParticleSystem>();
                par.enableEmission = true;
                par.Play();
                Invoke("destroyEx", timeAlive);
            }
        }

    }

    /// <summary>
    /// Same teardown as destroyExplo; the timed path reaches it through Invoke.
    /// </summary>
    void destroyEx()
    {
        if (direct == "center")
        {
            GameSetup.listBoom.Remove(parentEx);
        }
        GameSetup.listExplosion.Remove(this);
        Destroy(gameObject);
    }
    void Update()
    {
        if (isBoomDefault)
        {
            if (_sp.sprite.name == "boom_" + direct + "_11" )
            {
                destroyExplo();
            }
        }
    }

    /// <summary>
    /// Objects tagged objBanChong are switched off; objFire and objBorder stop this piece so the
    /// blast goes no further there.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "objBanChong")
        {
            coll.gameObject.SetActive(false);
        }
        if (coll.tag== "objFire" || coll.tag == "objBorder")
        {
            destroyExplo();
        }
    }

    /// <summary>
    /// Enemy calls this on the explosion that killed it so the GUI counts the kill.
    /// </summary>
    public void addEnemyKilled()
    {
        GUIInGame.ins.addEnemyKIlled();
    }

    public void destroyExplo()
    {
        if (direct == "center")
        {
            GameSetup.listBoom.Remove(parentEx);
        }
        GameSetup.listExplosion.Remove(this);
        Destroy(gameObject);
    }
}
