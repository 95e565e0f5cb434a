/*
 * Moves one boss projectile in a straight line from the boss's cell along its rotated local down
 * axis, halting while the game is paused and removing itself after 5 s or on touching the player
 * or a border.
 */
using UnityEngine;

public class AI_Bullet_Boss : MonoBehaviour
{
    public int row;
    public int colt;
    public float x;
    public float y;
    public int rowTarget;
    public int colTarget;
    public bool isLeft, isRight, isUp, isDown;
    public float speed;
    /// <summary>
    /// Copy of the Inspector speed taken in Start; Update restores speed from it once a pause ends.
    /// </summary>
    public float speedSave;
    public float rotateZ;
    public Vector2 posVec;
    void Start()
    {
        speedSave = speed;
        float[] result = GameSetup.getXYFromROWCOLT(row, colt);
        x = result[0];
        y = result[1];

        Vector2 vecPOS = transform.localPosition;
        vecPOS.x = x;
        vecPOS.y = y;
        // posVec is added to the cell's coordinates, e.g. a cell at (200, 300) with posVec (-100,
        // 50) puts the bullet at (100, 350).
        transform.localPosition = vecPOS + posVec;

        transform.Rotate(0, 0, rotateZ);
        Invoke("destroy", 5F);
    }
    void destroy()
    {
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
    }
    void Update()
    {
        if (GameSave.pauseGame)
        {
            speed = 0;
        }
        else
        {
            speed = speedSave;
        }
        // Translate works in local space by default, so spawn rotation plus rotateZ decides the
        // heading.
        transform.Translate(Vector3.down * (speed) * Time.deltaTime);
    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Player" || coll.tag == "objBorder")
        {
            Destroy(gameObject);
        }
    }
}
