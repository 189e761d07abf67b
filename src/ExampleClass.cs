/*
 * In the editor, draws a small yellow gizmo sphere at screen pixel 100,100 on the attached
 * camera's near plane.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour {
	
	void OnDrawGizmos () {
		Camera camera = GetComponent<Camera>();

		Vector3 position = camera.ScreenToWorldPoint(new Vector3(100, 100, camera.nearClipPlane));

		//draw a yellow sphere at to location
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(position, 0.1F);
	}
}
