/*
 * Turns the object to face the main camera every frame, but only while its renderer is visible;
 * the visibility callbacks switch that work on and off.
 */
using UnityEngine;

public class FlareLookAt : MonoBehaviour {

    private bool canCompute;
    public Transform cam;
    void OnBecameVisible()
    {
        canCompute = true;
    }

	// Use this for initialization
	void Start () {
        cam = Camera.main.transform;
	}
	
	// Update is called once per frame
	void Update () {
        if (canCompute)
					{
           transform.LookAt(cam.position);
        }
	}

    void OnBecameInvisible()
    {
        canCompute = false;
    }
}
