/*
 * Shows a reward number on a Text, either at once when isDiamond is set or by counting up 5 every
 * 0.05 seconds, so 100 takes 20 steps. When the count ends on a counter with isShowBtn set,
 * NAVIGATERESULT picks which screen's buttons to enable; the value X2 enables none.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class runScore : MonoBehaviour {

	[SerializeField] Text text;
	public int score;
	[SerializeField] bool isShowBtn;
	int scoreStart;

	[SerializeField] bool isDiamond;
	public void runShow()
    {		
		if (isDiamond)
        {
			text.text = score.ToString();
		}
        else
        {
			StartCoroutine(run());
		}
		
	}
	public void reset()
    {
		score = 0;
		scoreStart = 0;
		text.text = "0";
	}
	IEnumerator run()
    {
		yield return new WaitForSeconds(0.05f);
		if (scoreStart < score)
		{
			scoreStart += 5;
			text.text = scoreStart.ToString();
			StartCoroutine(run());

		}
        else
        {
			if (isShowBtn)
			{
				string _key = PlayerPrefs.GetString("NAVIGATERESULT");
                if (_key.Equals("WIN"))
                {
					Win.ins.enableBtn();
				}
                if (_key.Equals("LOSE"))
                {
					Lose.ins.enableBtn();
				}
                if (_key.Equals("PASSMAP")) 
				{
					PassMapController.ins.enableBtn();
				}
			}
			
		}

	}
}
