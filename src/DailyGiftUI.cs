/*
 * One day tile in the daily gift panel. The tile whose id equals DailyGiftController.ins.dayInWeek
 * minus one is treated as today. getSprites greys out only the earlier days, and onSelected
 * decides whether today's get button or the shared received button shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyGiftUI : MonoBehaviour
{

    [SerializeField]
    private GameObject selected;
    [SerializeField]
    private Sprite spDayActive;
    [SerializeField]
    private Sprite spDayNotActive;
    [SerializeField]
    private Image thisImg;
    public int id;
    public GameObject btnGet;
    private int indexDay;

    // Use this for initialization
    void Start()
    {

    }

    public void getSprites()
    {
        indexDay = DailyGiftController.ins.dayInWeek;
        // Example with dayInWeek 3: ids 0 and 1 get the inactive sprite, while id 2 and every
        // higher id get the active one.
        if (id < indexDay)
        {
            if (id == indexDay - 1)
            {
                onSprites();
            }
            else
            {
                offSprites();
            }
        }
        else
        {
            onSprites();
        }
    }

    public void onSprites()
    {
        this.thisImg.sprite = spDayActive;
    }

    public void offSprites()
    {
        this.thisImg.sprite = spDayNotActive;
    }

    public void onSelected()
    {
        this.selected.SetActive(true);
        indexDay = DailyGiftController.ins.dayInWeek;
        if (id.Equals(indexDay - 1))
        {
            DailyGiftController.ins.idSelected = id;
            thisImg.sprite = spDayActive;

            // A stored 1 shows the get button. Any other value, including the 0 returned when the
            // key is absent, shows the received button instead.
            int checkIn = PlayerPrefs.GetInt("CHECKIN_DAYGIFT");
            
            this.btnGet.SetActive(checkIn == 1);
            DailyGiftController.ins.btnReceived.SetActive(checkIn != 1);
            
        }
        else
        {
            this.btnGet.SetActive(false);
            DailyGiftController.ins.btnReceived.SetActive(false);
        }
    }

    public void notSelected()
    {
        this.selected.SetActive(false);
    }
}
