using UnityEngine;

/// <summary>
/// Snow-stage reindeer: plays its attack every timeCall seconds while the game runs and it is alive.
/// A pause stops the repeat; callReturn restarts it.
/// </summary>
public class AI_TuanLoc : MonoBehaviour
{
    public Enemy enemy;
    [SerializeField] Animator thisAnimator;
    [SerializeField] AudioSource source;
    public float timeCall = 4f;

    void OnEnable()
    {
        GameSave.ins.LIST_TUANLOC.Add(this);
        InvokeRepeating("attack", 1, timeCall);
    }

    public void callReturn()
    {
        CancelInvoke("attack");
        InvokeRepeating("attack", 1, timeCall);
    }

    void attack()
    {
        if (!GameSave.pauseGame && !enemy.isDie)
        {
            if (GameAudio.audioSound)
            {
                source.Play();
            }
            thisAnimator.Play("attack");
        }
        else
        {
            CancelInvoke("attack");
        }
    }
}
