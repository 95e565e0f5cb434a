/*
 * Directional pad handlers that write the shared static PlayerNPC.statusMove. Each press handler
 * sets its direction and shows that direction's border. Each release handler hides the border and
 * sets the state to "idle". Because the state is a single string, releasing any button resets it
 * to idle even while another direction is still held.
 */
using UnityEngine;
using UnityEngine.UI;

public class DPard : MonoBehaviour {

    [SerializeField]
    private GameObject borderUp;
    [SerializeField]
    private GameObject borderDown;
    [SerializeField]
    private GameObject borderLeft;
    [SerializeField]
    private GameObject borderRight;

    public void up()
    {
        PlayerNPC.statusMove = "up";
        borderUp.SetActive(true);
    }

    public void down()
    {
        PlayerNPC.statusMove = "down";
        borderDown.SetActive(true);
    }

    public void left()
    {
        PlayerNPC.statusMove = "left";
        borderLeft.SetActive(true);
    }

    public void right()
    {
        PlayerNPC.statusMove = "right";
        borderRight.SetActive(true);
    }

    public void endUp()
    {
        borderUp.SetActive(false);
        PlayerNPC.statusMove = "idle";
    }

    public void endDown()
    {
        borderDown.SetActive(false);
        PlayerNPC.statusMove = "idle";
    }

    public void endLeft()
    {
        borderLeft.SetActive(false);
        PlayerNPC.statusMove = "idle";
    }

    public void endRight()
    {
        borderRight.SetActive(false);
        PlayerNPC.statusMove = "idle";
    }
}
