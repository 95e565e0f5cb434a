/*
 * Turns a shield object on and off every timeAlive seconds (7 by default), giving the enemy 2
 * lives while it is shown and 1 while it is hidden. Each step schedules the next one, so a step
 * that falls during a pause ends the chain until callClose restarts it. An explosion hides the
 * shield at once.
 */
using UnityEngine;

public class AI_Zombie_Rounf : MonoBehaviour
{
    [SerializeField] GameObject objRound;
    [SerializeField] Enemy enemy;
    public bool isShow = false;
    public float timeAlive = 7f;
    void Start()
    {
        GameSave.ins.LIST_ROUND.Add(this);
        Invoke("showRound", timeAlive);
    }

    public void callClose()
    {
        // A pause between two ticks left the chain running; it is stopped so one runs.
        CancelInvoke("showRound");
        CancelInvoke("closeRound");
        Invoke("showRound", timeAlive);
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Explosion")
        {
            // isShow is forced true before it is tested, so every Explosion cancels both timers.
            if (!this.isShow)
            {
                this.isShow = true;
            }
            if (this.isShow)
            {
                CancelInvoke("showRound");
                CancelInvoke("closeRound");
                // closeRound schedules showRound itself, so the cycle resumes from the hidden
                // state.
                closeRound();
            }
           
        }
    }
    void showRound()
    {
        if (!GameSave.pauseGame)
        {
            objRound.SetActive(true);
            enemy.countLife = 2;
            Invoke("closeRound", timeAlive);
        }
       
    }
    void closeRound()
    {
        if (!GameSave.pauseGame)
        {
            objRound.SetActive(false);
            enemy.countLife = 1; 
            Invoke("showRound", timeAlive);
        }

    }
}
