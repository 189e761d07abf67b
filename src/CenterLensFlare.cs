/*
 * Shows the parent's mesh only while this object's renderer is seen by some camera, and mirrors
 * that state in the public visible flag.
 */
using UnityEngine;

public class CenterLensFlare : MonoBehaviour
{
    public bool visible;

	// Use this for initialization
	void Start ()
    {
	}
	// Update is called once per frame
	void Update ()
    {

    }

    void OnBecameInvisible()
    {
        GetComponentInParent<MeshRenderer>().enabled = false;
        visible = false;
    }

    void OnBecameVisible()
    {
        GetComponentInParent<MeshRenderer>().enabled = true;
        visible = true;
    }
}
