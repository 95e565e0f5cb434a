/*
 * Each frame pins the object to an edge of the main camera's view, in world units. Top alignment
 * puts it marginTop below the top edge, right alignment marginRight inside the right edge, and
 * left alignment marginLeft inside the left edge. The flags are applied in that order, so with
 * both side flags set the left one wins.
 */
using UnityEngine;

public class BonusTop : MonoBehaviour {
    public float marginTop = 80;
    public float marginLeft;
    public float marginRight;
    public bool topAlign = false;
    public bool rightAlign = false;
    public bool leftAlign = false;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (topAlign)
        {
            gameObject.transform.position = new Vector3(transform.position.x, Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).y - marginTop, transform.position.z);
        }
        if (rightAlign)
        {
            gameObject.transform.position = new Vector3(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight, transform.position.y, transform.position.z);
        }
        if (leftAlign)
        {
            gameObject.transform.position = new Vector3(Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).x + marginLeft, transform.position.y, transform.position.z);
        }
    }
}
