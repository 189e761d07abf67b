/*
 * The menu's achievement entry: Init shows its red dot while today's achievement allowance is left.
 */
using UnityEngine;

public class Achievement : MonoBehaviour
{
    public void Init()
    {
        MainUtility.Instance._redDot[0].gameObject.SetActive(PlayerData.Instace.CanAchievement);
    }
}
