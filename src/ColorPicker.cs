/*
 * Saves the chosen colour index for the current TruckID and tints the Player's ColorLoader
 * material at once.
 */
using UnityEngine;

public class ColorPicker : MonoBehaviour
{
    public Color[] Colors;

    public void SetColor(int id)
    {

        PlayerPrefs.SetInt("TruckColor"+ PlayerPrefs.GetInt("TruckID").ToString(), id);
        GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<ColorLoader>().mat.color = Colors[id];
    }
}
