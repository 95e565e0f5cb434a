/*
 * Shows an on-screen joystick where the pointer presses this object's collider, and keeps its knob
 * within radiusMax of that point while dragging. Unity calls OnMouseDown, OnMouseDrag and
 * OnMouseUp in that order. joytickReady links these calls, so a drag moves the knob only after a
 * press, and release hides all three sprites.
 */
using UnityEngine;

public class Joystick : MonoBehaviour {

    public GameObject joyStickParent;

    private Vector2 posMouseClick;
    private Vector2 posMouseDrag;
    private Vector2 posJoystickBefore;
    private Vector2 posJoystickApter;

    private Vector2 posJoytickbtn;

    public GameObject joystickBtn;
    public GameObject joytick2;
    public GameObject joyStick3;
    public float radiusMax = 0F;
    public float speedMove = 0F;
    private float dragDistance;
    private float t;
    private Vector3 characterMove;
    private Vector3 moveVector;

    private SpriteRenderer joytickBtnSpr;
    private SpriteRenderer joytick2Spr;
    private SpriteRenderer joytick3Spr;

    private bool joytickReady = false;



    void Start () {

        joytick2Spr = joytick2.GetComponent<SpriteRenderer> ();
        joytickBtnSpr = joystickBtn.GetComponent<SpriteRenderer> ();
        joytick3Spr = joyStick3.GetComponent<SpriteRenderer> ();

    }
    public void OnMouseDown () {
        if (!joytickReady) {
            // ScreenToWorldPoint keeps the camera's z, and assigning to a Vector2 drops it, so
            // every distance below is measured in the x-y plane.
            posMouseClick = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            posJoytickbtn = posMouseClick;
            joystickBtn.transform.position = posMouseClick;
            joytick2.transform.position = posMouseClick;
            joytickBtnSpr.enabled = true;
            joytick2Spr.enabled = true;
            joytick3Spr.enabled = true;

            joytickReady = true;
        }
    }

    public void OnMouseDrag () {
        if (joytickReady) {
            posMouseDrag = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            dragDistance = Vector2.Distance (posMouseDrag, posMouseClick);
            // t is the drag length in units of radiusMax, which must be set above zero because it
            // divides here.
            t = dragDistance / radiusMax;
            if (dragDistance < radiusMax) {
                joystickBtn.transform.position = posMouseDrag;
            } else {
                // Dividing the offset by t scales it to exactly radiusMax. With radiusMax 2 and a
                // drag 4 units to the right, t is 2 and the knob sits 2 units right of the click.
                joystickBtn.transform.position = posMouseClick + (posMouseDrag - posMouseClick) / t;
            }

            characterMove = joystickBtn.transform.position - new Vector3 (posJoytickbtn.x, posJoytickbtn.y, 0);
            if ((characterMove.x >= 0 && characterMove.y >= 0) || ((characterMove.x >= 0 && characterMove.y < 0)) || (characterMove.x < 0 && characterMove.y < 0)) {

            }
        }
    }

	public void OnMouseUp () {
        joytickBtnSpr.enabled = false;
        joytick2Spr.enabled = false;
        joytick3Spr.enabled = false;

        // Clearing the flag lets the next press re-centre the joystick at a new point.
        joytickReady = false;
    }




}//--------------------------------------------
