/*
 * Checks once at start whether the saved FirstInTime moment has passed and, if so, moves
 * ShowGiftBag from 0 to 3; a nonzero ShowGiftBag instead marks the gift bag time as over.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class GiftBagTimeLimit : MonoBehaviour
{
    private float _intervalTime;
    private Text _leftTimeShow;
    
    private    bool _isGiftBagTimeOver;
    void Start()
    { 
      
        _leftTimeShow = transform.Find("LeftTime").GetComponent<Text>();
        if (PlayerPrefs.GetInt("ShowGiftBag") == 0)
        {
            string preFirstInTime = PlayerPrefs.GetString("FirstInTime");
            // Parse throws if the stored string is not a date.
            DateTime firstInTime = DateTime.Parse(preFirstInTime);
            if (DateTime.Compare(DateTime.Now, firstInTime) > 0)
            {
                PlayerPrefs.SetInt("ShowGiftBag", 3);
            }
        }
        else
        {
            _isGiftBagTimeOver = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
