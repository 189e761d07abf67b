/*
 * Plays the horn clip on press unless the source is already playing, and the air-brake clip on
 * release.
 */
using UnityEngine;

public class VehicleHorn : MonoBehaviour
{
	public AudioSource hornSource;
	public AudioClip horn,airBrake;

	public void HornOn()
	{
		if (hornSource.isPlaying) { } else { hornSource.clip = horn; hornSource.Play(); }
		
	}
	public void HornOff()
	{
		hornSource.clip = airBrake;
		hornSource.Play();
	}
}
