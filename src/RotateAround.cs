/*
 * Each frame spins the object spedd degrees about its own Z axis, then pins it at local (0, y, 0).
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
{

    [SerializeField]
    private float y = 0, spedd = 0;

    void Update()
    {
        transform.RotateAround(transform.position, Vector3.forward, spedd);
        transform.localPosition = new Vector3(0, y, 0);
    }
}
