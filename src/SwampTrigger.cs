/*
 * Slows a Player-tagged vehicle inside this trigger: on entry its engine power is divided by
 * brakeMultiplier, while it stays brakePower is held, and on exit the power is multiplied back and
 * the brake is set to zero.
 */
using UnityEngine;

public class SwampTrigger : MonoBehaviour {
	public float brakeMultiplier     = 3.0f;
	public float brakePower           = 100.0f;


	void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			col.GetComponent<VehicleController2017>().enginePower = col.GetComponent<VehicleController2017> ().enginePower / brakeMultiplier;
		}
	}
	void OnTriggerStay(Collider col)
	{
		if (col.CompareTag("Player")){
			col.GetComponent<VehicleController2017> ().brakePower = brakePower;
		}
	}
	void OnTriggerExit(Collider col)
	{
		if (col.CompareTag("Player"))
		{
			// With the default multiplier of 3, power 300 becomes 100 on entry and returns to 300
			// here.
			col.GetComponent<VehicleController2017>().enginePower = col.GetComponent<VehicleController2017>().enginePower * brakeMultiplier;

			col.GetComponent<VehicleController2017> ().brakePower = 0;

		}
	}
}
