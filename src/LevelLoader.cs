/*
 * Turns on the level object indexed by the saved LevelID (0 when unset) and detaches it from its
 * parent, except in scenes named with Garage or Menu.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
    public GameObject[] Levels;

    private void Start()
    {
        if (SceneManager.GetActiveScene().name.Contains("Garage") || SceneManager.GetActiveScene().name.Contains("Menu"))
        {
          return; 
        }
        Levels[PlayerPrefs.GetInt("LevelID")].SetActive(true);
        Levels[PlayerPrefs.GetInt("LevelID")].transform.parent = null;
    }
}
