/*
 * At start, applies this truck's saved paint choice to a shared material: the TruckColor
 * preference keyed by CarID picks an index into Colors.
 */
using UnityEngine;

public class ColorLoader : MonoBehaviour
{
    public Color[] Colors;
    public Material mat;
    public string CarID;
    // Use this for initialization
    void Start()
    {
        // Only indices 0 to 7 are handled, and any other stored value leaves the material colour
        // as it was. With nothing saved, GetInt returns 0, so Colors[0] is the default.
        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 0)
        {
            mat.color = Colors[0];
        }

        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 1)
        {
            mat.color = Colors[1];
        }

        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 2)
        {
            mat.color = Colors[2];
        }
        
        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 3)
        {
            mat.color = Colors[3];
        }

        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 4)
        {
            mat.color = Colors[4];
        }
        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 5)
        {
            mat.color = Colors[5];
        }
        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 6)
        {
            mat.color = Colors[6];
        }
        if (PlayerPrefs.GetInt("TruckColor" + CarID) == 7)
        {
            mat.color = Colors[7];
        }
    }
}
