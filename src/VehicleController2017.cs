/*
 * The truck's drive settings that triggers such as SwampTrigger change while it drives.
 */
using UnityEngine;

public class VehicleController2017 : MonoBehaviour
{
    public float enginePower;
    public float brakePower;
}
