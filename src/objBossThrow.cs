/*
 * Flies a boss projectile toward the point where its target stood when Start ran. It moves up to
 * 10 units per physics step and schedules its own destruction 0.15 seconds after coming within 10
 * units.
 */
using UnityEngine;

public class objBossThrow : MonoBehaviour
{
    public GameObject target;
    private Vector2 targetPlayer;
    private Transform thisTransform;
    void Start()
    {
        thisTransform = transform;
        targetPlayer = new Vector2(target.transform.position.x, target.transform.position.y);
    }

    void FixedUpdate()
    {
        // The step is not scaled by time. At Unity's default 0.02-second fixed step it covers up
        // to 500 units per second.
        thisTransform.position = Vector2.MoveTowards(thisTransform.position, targetPlayer, 10f);
        float distance = Vector2.Distance(new Vector2(thisTransform.position.x, thisTransform.position.y), targetPlayer);
        if (distance < 10f  && this != null)
        {
            Destroy(gameObject, 0.15f);
        }
    }

}
