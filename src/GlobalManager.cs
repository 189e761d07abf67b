/*
 * A singleton that survives scene loads and forwards level start, fail and finish, purchase and
 * custom events to Umeng analytics. Level events send whichever level index PlayerData holds at
 * the moment of the call.
 */
using System.Collections.Generic;
using UnityEngine;

public class GlobalManager : MonoBehaviour
{

    private static GlobalManager _instance;

    /// <summary>
    /// When no instance exists, first access builds a new GameObject with this component and marks
    /// it to survive scene loads; a copy placed in a scene takes the slot in Awake if it wakes
    /// first.
    /// </summary>
    public static GlobalManager instance
    {
        get
        {
            if (_instance == null)
            {
                var g = new GameObject("(SingleTon)GlobalManager");
                _instance = g.AddComponent<GlobalManager>();
                DontDestroyOnLoad(g);
            }
            return _instance;
        }
    }
    private string umengAppKey = "xxxxxxxxxxxxxxxxxxxxxxxxxxx";
    private void Awake()
    {
        // Only the first instance is kept as the singleton; later ones remain but are never
        // returned.
        if (_instance == null)
        {
            _instance = this;
        }
    }

    /// <summary>
    /// 开始第N关时调用
    /// </summary>
    public void StartLevel()
    {
        // Concatenating with an empty string turns the int index into its decimal text, so 3
        // becomes "3".
        Umeng.GA.StartLevel(PlayerData.Instace.CurLevelIndex + string.Empty);
    }
    /// <summary>
    /// 失败第N关时调用
    /// </summary>
    public void FailLevel()
    {
        Umeng.GA.FailLevel(PlayerData.Instace.CurLevelIndex + string.Empty);
    }

    /// <summary>
    /// 成功第N关时调用
    /// </summary>
    public void FinishLevel()
    {
        Umeng.GA.FinishLevel(PlayerData.Instace.CurLevelIndex + string.Empty);
    }

    /// <summary>
    /// 游戏中购买道具时调用
    /// </summary>
    /// <param name="sth"></param>
    /// <param name="price"></param>
    public void Buy(string sth, int price)
    {
        // Each purchase is reported as a quantity of 1 at the given price.
        Umeng.GA.Buy(sth, 1, price);
    }

    /// <summary>
    /// 游戏内储值时调用
    /// </summary>
    /// <param name="sth"></param>
    public void Pay(string sth)
    {
    }

    /// <summary>
    /// 统计游戏中发生某些事情
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="sth"></param>
    public void OnEvent(string eventId, string sth)
    {
        Umeng.Analytics.Event(eventId, sth);
    }

    /// <summary>
    /// 统计游戏中发生某些事情（附参数）
    /// </summary>
    /// <param name="sth"></param>
    /// <param name="dic"></param>
    public void OnEvent(string sth, Dictionary<string, string> dic)
    {
        Umeng.Analytics.Event(sth, dic);
    }

}
