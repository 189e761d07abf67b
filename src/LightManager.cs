/*
 * Takes the Main Camera as its own target at start; SetTarget separately points every LightShaft
 * in the array at a given transform.
 */
using UnityEngine;

public class LightManager : MonoBehaviour
{

    public Transform target;
    public LightShaft[] lighShaft;

    // Use this for initialization
    void Start()
    {
        target = GameObject.Find("Main Camera").transform;
    }

    public void SetTarget(Transform val)
    {
        for (int i = 0; i < lighShaft.Length; i++)
        {
            lighShaft[i].target = val;
        }
    }
}
