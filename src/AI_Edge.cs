/*
 * Counts whole seconds toward timeLimid, switching the animation at 20 and 40 seconds, then hands
 * off to objItemScripts.onInstance once the limit is passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class AI_Edge : MonoBehaviour
{
    [SerializeField] private Animator thisAnimator;

    [SerializeField] private int timeLimid;
    private int currentTime;
    private Transform transformSlider;
    void Start()
    {
        GameSave.ins.LIST_EDGE.Add(this);
        InvokeRepeating("countDownTime", 1f, 1f);
    }
    void countDownTime()
    {
        if (currentTime < timeLimid)
        {
            currentTime++;
            if (currentTime == 20)
            {
                thisAnimator.Play("run_1");
            }
            else if (currentTime == 40)
            {
                thisAnimator.Play("run_2");
            }
            // The pause check follows the increment, so the tick that sees a pause still counts;
            // callReturn resumes from currentTime rather than zero.
            if (GameSave.pauseGame)
            {
                CancelInvoke("countDownTime");
            }
        }
        else
        {
            // With timeLimid 50, the count reaches 50 on the 50th tick and this branch runs on the
            // 51st.
            CancelInvoke("countDownTime");
            GetComponent<objItemScripts>().onInstance();
        }
    }
    public void callReturn()
    {
        CancelInvoke("countDownTime");
        InvokeRepeating("countDownTime", 1f, 1f);
    }
}
