/*
 * Moves an enemy projectile in one grid direction at speed units per second. It starts from the
 * centre of cell (row, colt) shifted by posVec. It destroys itself after 7 seconds or on touching
 * any trigger. If that trigger is a bomb, it also lowers the player's bomb count, clears the
 * player's bomb reference, takes the bomb off its list and destroys it.
 */
using UnityEngine;

public class Bullet_Zombie : MonoBehaviour
{
    public bool isLeft;
    public bool isRight;
    public bool isDown;
    public bool isUp;
    public float x;
    public float y;
    public int row;
    public int colt;
    [SerializeField]  float speed = 2f;
    public float speedSave;
    public Vector2 posVec; 

    /// <summary>
    /// row, colt and posVec must already be set here. AI_Zombie_Fire assigns them right after
    /// Instantiate, which happens before Start runs.
    /// </summary>
    void Start()
    {
        float[] XY = GameSetup.getXYFromROWCOLT(row, colt);
        x = XY[0];
        y = XY[1];
        Vector2 vect = transform.localPosition;
        vect.x = x;
        vect.y = y;
        transform.localPosition = vect;
        Invoke("destroy", 7);
        speedSave = speed;
        // For example, a cell centre of (100, 200) fired upward starts the ball at (100, 250).
        transform.localPosition = vect + posVec;
    }

    void destroy()
    {
        if (this != null)
        {
            Destroy(gameObject);
        }
    }
    void Update()
    {
        // The flags are tested one by one, so if more than one were set their moves would add up.
        if (isLeft)
        {
            transform.Translate(Vector3.left * speed * Time.deltaTime);
        }
        if (isRight)
        {
            transform.Translate(Vector3.right * speed * Time.deltaTime);
        }
        if (isDown)
        {
            transform.Translate(Vector3.down * speed * Time.deltaTime);
        }
        if (isUp)
        {
            transform.Translate(Vector3.up * speed * Time.deltaTime);
        }
        // During a pause speed drops to 0, and it is restored from the value saved in Start. The
        // Translate above already used the previous frame's speed.
        if (GameSave.pauseGame)
        {
            speed = 0;
        }
        else{
            speed = speedSave;
        }


    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Booom")
        {
            PlayerNPC player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerNPC>();
            player.countBomb--;
            player.arlarmBoom = null;
            coll.GetComponent<BoomScripts>().removeList();
            Destroy(coll.gameObject);
        }
        // Reached for every tag, not only for bombs.
        Destroy(gameObject);
    }
}
