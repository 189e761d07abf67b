/*
 * The garage's truck showroom: the instance is kept in Instance on Awake; OpenLevelSelect hides the
 * showroom and BackToCarSelct shows it again.
 */
using UnityEngine;

public class VehicleSelect : MonoBehaviour
{
    public static VehicleSelect Instance = null;

    private void Awake()
    {
        Instance = this;
    }

    public void OpenLevelSelect()
    {
        gameObject.SetActive(false);
    }

    public void BackToCarSelct()
    {
        gameObject.SetActive(true);
    }
}
