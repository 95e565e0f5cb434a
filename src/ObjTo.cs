/*
 * Marks a blocking object: bombs that reach it are removed through the player's bookkeeping and
 * destroyed, and explosion objects that reach it are destroyed.
 */
using UnityEngine;

public class ObjTo : MonoBehaviour
{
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
        if (coll.tag == "Explosion")
        {
            Destroy(coll.gameObject);
        }
        
    }
}
