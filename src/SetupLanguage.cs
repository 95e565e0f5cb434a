/*
 * Each time the component is enabled, and whenever changeLabels is called, every configured Lang
 * entry writes its English string into its UI Text. Entries with no label assigned are skipped.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetupLanguage : MonoBehaviour
{

    [System.Serializable]
    public class Lang
    {
        public Text label;
        public string vnString;
        public string enString;

        public void changeLabel()
        {
            if (label != null)
            {
                label.text = enString;
            }
        }
    }

    public Lang[] LABEL;

    void OnEnable()
    {
        for (int i = 0; i < LABEL.Length; i++)
        {
            LABEL[i].changeLabel();
        }
    }

    public void changeLabels()
    {
        for (int i = 0; i < LABEL.Length; i++)
        {
            LABEL[i].changeLabel();
        }
    }
}
