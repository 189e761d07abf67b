/*
 * Sits on the level's Item-Triggers object: holds the stage flags that LevelConfig hands on from
 * the level's row, and shows the Coins preference in the Coins text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemManager : MonoBehaviour
{
    public List<int> _stages = new List<int>();

    public Text Coins;

    public void RefreshCoins()
    {
        Coins.text = PlayerPrefs.GetInt("Coins").ToString();
    }
}
