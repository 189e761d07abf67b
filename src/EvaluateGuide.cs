/*
 * A rating reward panel: the one-time 1000-coin award is added to the Coins preference and marked
 * by the IsGetEvaluateAward flag. The award is granted on any focus change while
 * IsOpeningEvalutePage is set.
 */
using UnityEngine;

public class EvaluateGuide : MonoBehaviour
{

    const string IsGetEvaluateAward = "IsGetEvaluateAward";

    private bool IsOpeningEvalutePage;

    public void OnBtnEvlauteClick()
    {
        IsOpeningEvalutePage = false;
        if (!HavedGetEvaluateAward)
        {
        }
    }

    public void OnBtnCloseClick()
    {
        IsOpeningEvalutePage = false;
        gameObject.SetActive(false);
    }

    void OnApplicationFocus(bool focus)
    {
        if (IsOpeningEvalutePage)
        {
            GetEvaluteAward();
        }
    }

    public void GetEvaluteAward()
    {
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
        gameObject.SetActive(false);
        PlayerPrefs.SetInt(IsGetEvaluateAward, 1);
        // Saved at once so the coins and the flag persist even if the app closes right after.
        PlayerPrefs.Save();
    }

    public bool HavedGetEvaluateAward
    {
        get
        {
            if (PlayerPrefs.GetInt(IsGetEvaluateAward, 0) == 1)
            {
                return true;
            }
            return false;
        }
    }
}
