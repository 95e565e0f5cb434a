/*
 * Kills the player by slashing while the player stays inside this trigger and stands on the
 * enemy's grid cell. A slash plays a sound, calls player.checkStatusDie, marks the enemy not alive
 * and plays "slash_" joined to enemy.idle. The isSlashCoolingDown flag allows at most one slash
 * start per 3 seconds. Leaving the trigger while unpaused clears both flags and marks the enemy
 * alive again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZombieSlash : MonoBehaviour
{
    public Enemy enemy;
    public Animator animator;
    bool checkSlash;
    bool isSlashCoolingDown;
    AudioSource source;
    void Start()
    {
        source = GetComponent<AudioSource>(); 
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            PlayerNPC player = coll.GetComponent<PlayerNPC>();
            // Checks the grid cell, not just the collider overlap; isSlashCoolingDown keeps stay events
            // from starting more slashes.
            if (player.row == enemy.row && player.colt == enemy.colt && !isSlashCoolingDown)
            {
                this.checkSlash = true;
                StartCoroutine(Slash(coll.GetComponent<PlayerNPC>(), 0));
                Invoke("returnBools", 3);
                isSlashCoolingDown = true;
            }
        }
    }

    void returnBools()
    {
        isSlashCoolingDown = false;
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player" && !GameSave.pauseGame)
        {
            enemy.isAlive = true;
            checkSlash = false;
            // Clearing the cooldown here lets a player who re-enters be slashed at once.
            isSlashCoolingDown = false;
        }
    }

    IEnumerator Slash(PlayerNPC player, float times)
    {
        yield return new WaitForSeconds(times);
        if (checkSlash)
        {
            if (GameAudio.audioSound)
            {
                source.Play();
            }
            player.checkStatusDie();
            enemy.isAlive = false;
            animator.Play("slash_" + enemy.idle);
            // checkSlash is cleared right after this call. The follow-up slash one second later
            // acts only if a new stay event has set checkSlash true again in that time.
            StartCoroutine(Slash(player, 1f));
            checkSlash = false;
        }
    }
}
