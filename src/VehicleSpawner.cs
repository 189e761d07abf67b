/*
 * Spawns the truck whose index is saved under the TruckID preference at the spawn point and
 * attaches RecordResurgencePos to it.
 */
using UnityEngine;

public class VehicleSpawner : MonoBehaviour
{
    public GameObject[] vehicles;
    public Transform spawnPoint;

    void Awake()
    {
        GameObject v = Instantiate(vehicles[PlayerPrefs.GetInt("TruckID")], spawnPoint.position, spawnPoint.rotation);
        v.AddComponent<RecordResurgencePos>();
    }
}
