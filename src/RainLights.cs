/*
 * Flashes a light twice per cycle while rain is on: it waits maxTime, then switches between
 * maxIntensity and zero every minTime. Start runs as a coroutine, and the loop never starts unless
 * ShowCarRain equals 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RainLights : MonoBehaviour {

	public float minTime;
	public float maxTime;

	public float maxIntensity = 1.0f;

	public Light rLight;

    private bool showLights = true;
	 

	IEnumerator  Start () {

        if (PlayerPrefs.GetInt("ShowCarRain") != 3) {
            showLights = false;
        }

        while (showLights) {
			
			yield return new WaitForSeconds (maxTime);
			rLight.intensity = maxIntensity;
			yield return new WaitForSeconds (minTime);
			rLight.intensity = 0;
			yield return new WaitForSeconds (minTime);
			rLight.intensity = maxIntensity;
			yield return new WaitForSeconds (minTime);
			rLight.intensity = 0;
		}
	}
	
	 
}
