/*
 * Runs the countdown on the continue popup. CalTime lowers the number once per second and
 * re-queues itself, and when the number reaches zero it closes the popup through GUIInGame. Update
 * drains the radial fill over six seconds. OnEnable only starts the countdown when isStart is
 * already true, so reset has to run before the object is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Continue : MonoBehaviour {

    [SerializeField]
    private Text txtTime;
    public bool isStart = false;
    [SerializeField]
    private int time = 6;
    [SerializeField]
    private Image imgFillRotate;
    private float timeFill = 6;
    // Use this for initialization
    void OnEnable () {
        if (isStart)
        {
            this.StartCoroutine(CalTime());
        }
    }

    private void Update()
    {
        if (isStart)
        {
            this.timeFill -= Time.deltaTime;
            // Divides by the fixed 6, not by the time field; reset() refills timeFill for the next use.
            this.imgFillRotate.fillAmount = this.timeFill / 6;
        }
    }

    IEnumerator CalTime()
    {
        yield return new WaitForSeconds(1);
        if (time >= 1)
        {
            time--;
            txtTime.text = time.ToString();
            this.StartCoroutine(CalTime());
            if(time == 0)
            {
                GUIInGame.ins.closeContinue(GUIInGame.ins.continuePopup);
            }
        }
    }

    public void reset()
    {
        time = 6;
        timeFill = 6;
        txtTime.text = time.ToString();
        isStart = true;
    }
}
