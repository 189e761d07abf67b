/*
 * A light shaft that turns to face its target every frame while one is set.
 */
using UnityEngine;

public class LightShaft : MonoBehaviour
{
    public Transform target;

    void Update()
    {
        if (target != null)
        {
            transform.LookAt(target.position);
        }
    }
}
