/*
 * Advances a tutorial by one step per enableStep call while DONESTEP is "NO". It saves the counter
 * in STEP_GUIDE and shows only the matching step object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GuideController : MonoBehaviour
{
    [SerializeField]
    private List<GameObject> listStep;

    private void enableGUI(int index)
    {
        for (int i = 0; i < listStep.Count; i++)
        {
            // Steps are 1-based: step 1 shows listStep[0], and an index of 0 hides every step.
            listStep[i].SetActive(i == index - 1);
        }
    }

    public void enableStep()
    {
        string doneStep = PlayerPrefs.GetString("DONESTEP");
        if (doneStep.Equals("NO"))
        {
            int step = PlayerPrefs.GetInt("STEP_GUIDE");
            if (step < 8)
            {
                step += 1;
                PlayerPrefs.SetInt("STEP_GUIDE", step);
                enableGUI(step);
            }
        }
    }
}
