/*
 * Records, as _val, the integer name of the collider it overlaps.
 */
using UnityEngine;

public class Target_VQMM : MonoBehaviour
{

    public int _val;
    // Use this for initialization

    void Start()
    {
        _val = 0;
    }


    void OnTriggerStay2D(Collider2D other)
    {

       
        _val = int.Parse(other.name);

    }

}
