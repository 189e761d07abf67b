/*
 * Keeps one scene-surviving instance that holds the player's daily allowance counters and lifetime
 * tallies, created and initialised lazily on first access to Instace. Init decides whether today
 * is a new day by comparing the stored resurgence date with the local calendar date. On the same
 * day it reloads the remaining counts from PlayerPrefsTools; otherwise it stamps every date record
 * and writes the daily maximums back. Can* properties read the in-memory counters, and the
 * matching *Success methods change a counter and persist it at once, so persisted and in-memory
 * values move together. Win, loss and sign-in tallies are read from and written straight to
 * PlayerPrefs keys, and the two static helpers turn local times into second counts since the Unix
 * epoch.
 */
using UnityEngine;
using System;
public class PlayerData : MonoBehaviour
{
    //每天最大复活次数
    public const int DAY_RESURGENCE_TIMESA=3;
    //每天最大奖励次数
    public const int DAY_REWARDS_TIMES = 5;
    //每天最大演示次数
    public const int DAY_DEMO_TIMES = 1;
    //每天最大免费额度次数
    public const int DAY_FREEGOLD_TIMES = 3;
    //每天免费额度冷却时间
    public const int DAY_FREE_GOLD_COOL_TIME=900;
    //金币复活次数
    public const int DAY_COINSRESURGENCE_TIMES = 0;
    //成就次数
    public const int DAY_ACHIEVEMENT_TIMES = 1;
    //签到次数
    public const int DAY_SIGNPANEL_TIMES = 1;   
   
    /// <summary>
    /// Set only inside Instace, so every caller shares the counters of one component.
    /// </summary>
    private static PlayerData _instance = null;
    //剩余复活次数
    private int _resurgenceTimes;   
    //当期关卡索引
    private int _curLevelIndex;
    //剩余奖励次数
    private int _rewardsTiimes;
    //剩余演示次数
    private int _demoTimes;
    //剩余免费额度次数
    private int _freeGoldTimes;  
    //金币复活次数
    private int _coinResurgenceTimes;
    //剩余成就次数
    private int _achievementTimes;
    //总成功次数
    private int _sumSuccessTimes;
    //总失败次数
    private int _sumFailTimes;
    //总签到次数
    private int _sumSignedNum;
    //剩余签到弹窗次数
    private int _signedPanelTimes;
    /// <summary>
    /// Guards the creation step so two threads that both see a null instance cannot each build one.
    /// </summary>
    private static readonly object _lock = new object();
    public static PlayerData Instace
    {
        get
        {
            // The unlocked null test skips the lock on every call after creation; the second test
            // inside the lock catches a thread that was waiting while another finished creating
            // it.
            if (_instance == null)
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        GameObject gameObject = new GameObject("(SingleTon)PlayerData");
                        _instance = gameObject.AddComponent<PlayerData>();
                        // Keeps the host object alive across scene loads, so counters loaded once
                        // by Init stay valid for the whole session.
                        DontDestroyOnLoad(gameObject);
                        // Init runs exactly once per created instance, before it is returned, so
                        // callers never see the counters before they are loaded.
                        _instance.Init();
                    }
                }
            }

            return _instance;
        }
    }
    /// <summary>签到是否持续</summary>
    private bool IsPreSignedDay
    {
        get
        {
            // Reads the last sign-in date record and treats the streak as continuing only when
            // that date is yesterday's local calendar day.
            var lastRecordTime = PlayerPrefsTools.LastRecoredSignedDate;

            // Comparing year, month and day separately ignores the time of day: a record made at
            // 23:59 yesterday and one made at 00:01 yesterday both count.
            DateTime yesterday = DateTime.Now.AddDays(-1);
            if (lastRecordTime.Year == yesterday.Year
                && lastRecordTime.Month == yesterday.Month
                && lastRecordTime.Day == yesterday.Day)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>是否进游戏的新的一天</summary>
    public  bool IsNewGoIntoGameDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredGoIntoGameDate;
            Debug.Log(lastRecordTime.Year.ToString()+lastRecordTime.Month+lastRecordTime.Day);


            // Returns false only when the stored entry date matches today's local date; any other
            // stored date, earlier or later, counts as a new day.
            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>是否新的签到日</summary>
    public bool IsNewSignDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredSignedDate;
            Debug.Log(lastRecordTime.Year.ToString() + lastRecordTime.Month + lastRecordTime.Day);


            // Same calendar-day test as the entry check, but against the last sign-in date record.
            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>是否复活日</summary>
    private bool IsSameResurgenceDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredResurgenceDate;

            // Init uses this one result to decide whether all seven daily counters are restored or
            // reset together; the other IsSame*Day properties are not consulted there.
            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>是否奖励日</summary>
    private bool IsSameRewardDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredRewardDate;

            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>是否演示日</summary>
    private bool IsSameDemoDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredDemoDate;

            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>是否免费额度日</summary>
    private bool IsSameFreeGoldDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredFreeGoldDate;

            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>是否金币复活日</summary>
    private bool IsSameCoinsResurgeceDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredCoinsResurgenceDate;

            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>是否成就日</summary>
    private bool IsSameAchievementDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredAchievementDate;

            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>	是否签到日</summary>
    private bool IsSameSignedPaneltDay
    {
        get
        {
            var lastRecordTime = PlayerPrefsTools.LastRecoredSignedPanelDate;

            if (lastRecordTime.Year == DateTime.Now.Year
                && lastRecordTime.Month == DateTime.Now.Month
                && lastRecordTime.Day == DateTime.Now.Day)
            {
                return true;
            }
            return false;
        }
    }
    //是否可以复活
    /// <summary>是否可以复活</summary>
    public bool CanResurgence
    {
        get
        {
            // A counter that has been decremented below zero also reads as unavailable, because
            // only values above zero pass.
            if (_resurgenceTimes > 0)
            {
                return true;
            }
            return false;
        }
    }
    //是否可以奖励
    /// <summary>是否可以奖励</summary>
    public bool CanReward
    {
        get
        {
            if (_rewardsTiimes > 0)
            {
                return true;
            }
            return false;
        }
    }
    //是否可以演示
    /// <summary>是否可以演示</summary>
    public bool CanDemo
    {
        get
        {
            if (_demoTimes > 0)
            {
                return true;
            }
            return false;
        }
    }
    //是否可以金币复活
    /// <summary>是否可以金币复活</summary>
    public bool CanCoinsResurgence
    {
        get
        {
            // Coin revives are offered only after the free revives reach exactly zero, and then
            // only when the stored "Coins" balance covers the current price.
            if (_resurgenceTimes == 0)
            { 
                if (PlayerPrefs.GetInt("Coins") >= CoinsNeedResurgence())
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }
    }
    //获得需要金币
    /// <summary>获得需要金币</summary>
    public int CoinsNeedResurgence()
    {        
        // Price grows by 100 per stored coin revive: a stored count of 0 costs 100, a count of 2
        // costs 300.
        return PlayerPrefsNames.CoinsResurgenceStart+PlayerPrefs.GetInt(PlayerPrefsNames.CoinsResurgenceTimes)*PlayerPrefsNames.CoinsResurgenceRate;
    }
    //是否可以免费额度
    /// <summary>是否可以免费额度</summary>
    public bool CanFreeGold
    {
        get
        {
            if (_freeGoldTimes > 0)
            {
                return true;
            }
            return false;
        }
    }
    //是否可以成就
    /// <summary>是否可以成就</summary>
    public bool CanAchievement
    {
        get
        {
            if (_achievementTimes > 0)
            {
                return true;
            }
            return false;
        }
    }
/// <summary> 是否可以签到弹窗</summary>
    public bool CanSignedPanel
    {
        get
        {
            if (_signedPanelTimes>0)
            {
                return true;
            }
            return false;
        }
    }
    //获得当前关卡索引
    /// <summary>获得当前关卡索引</summary>
    public int CurLevelIndex
    {
        get
        {
            // Held only in memory, so a fresh instance starts at 0 until SetCurLevelIndex is
            // called.
            return _curLevelIndex;
        }
    }
    
    /// <summary>初始化数据</summary>
    void Init()
    {
        //剩余复活次数
        _resurgenceTimes = DAY_RESURGENCE_TIMESA;
        //剩余奖励次数
        _rewardsTiimes = DAY_REWARDS_TIMES;
        //剩余演示次数
        _demoTimes = DAY_DEMO_TIMES;
        //剩余免费额度次数
        _freeGoldTimes = DAY_FREEGOLD_TIMES;
        //金币复活次数
        _coinResurgenceTimes = DAY_COINSRESURGENCE_TIMES;
        //剩余成就次数
        _achievementTimes = DAY_ACHIEVEMENT_TIMES;
        //签到弹窗次数
        _signedPanelTimes = DAY_SIGNPANEL_TIMES;

        // A missing "SgnedCount" key reads as 0 here, so the first run stores 1 and the condition
        // is not met again.
        if (PlayerPrefs.GetInt("SgnedCount", 0) == 0)
        {
            PlayerPrefs.SetInt("SgnedCount", 1);//让首次签到弹窗一直可以弹出
        }

        // When the stored resurgence date is today, the maximums assigned above are replaced by
        // the remaining counts saved earlier that day.
        if (IsSameResurgenceDay)
        {
            _resurgenceTimes = PlayerPrefsTools.RemainingResurgenceTimes;
            _rewardsTiimes = PlayerPrefsTools.RemainingRewardsTimes;
            _demoTimes = PlayerPrefsTools.RemainingDemoTimes;
            _freeGoldTimes = PlayerPrefsTools.RemainingFreeGoldTimes;
            _coinResurgenceTimes = PlayerPrefsTools.CoinsResurgenceTimes;
            _achievementTimes = PlayerPrefsTools.RemainingAchievementTimes;
            _signedPanelTimes = PlayerPrefsTools.RemainingSignedPanelTimes;
        }
        else
        {
            // On a new day every date record is stamped before the counts are reset, so a later
            // Init on the same day takes the restore branch.
            PlayerPrefsTools.RecordResurgenceDateTime();
            PlayerPrefsTools.RecordRewardDateTime();
            PlayerPrefsTools.RecordDemoDateTime();
            PlayerPrefsTools.RecordFreeGoldTime();
            PlayerPrefsTools.RecordCoinsResurgenceTime();
            PlayerPrefsTools.RecordAchievementTime();
            // Clears the stored "Signed" flag once per new day.
            PlayerPrefs.SetInt("Signed", 0);//首次进入游戏

            PlayerPrefsTools.RecordSigndePanelTime();

            // Writes the maximums to storage first and then reads them back, so the fields match
            // exactly what PlayerPrefsTools holds.
            PlayerPrefsTools.SetRemainingResurgenceTimes(DAY_RESURGENCE_TIMESA);
            PlayerPrefsTools.SetRemainingRewardsTimes(DAY_REWARDS_TIMES);
            PlayerPrefsTools.SetRemainingDemoTimes(DAY_DEMO_TIMES);
            PlayerPrefsTools.SetRemainingFreeGoldTimes(DAY_FREEGOLD_TIMES);
            PlayerPrefsTools.SetCoinsResurgenceTimes(DAY_COINSRESURGENCE_TIMES);
            PlayerPrefsTools.SetAchievementTimes(DAY_ACHIEVEMENT_TIMES);
            PlayerPrefsTools.SetSignedPanelTimes(DAY_SIGNPANEL_TIMES);

            _resurgenceTimes = PlayerPrefsTools.RemainingResurgenceTimes;
            _rewardsTiimes = PlayerPrefsTools.RemainingRewardsTimes;
            _demoTimes = PlayerPrefsTools.RemainingDemoTimes;
            _freeGoldTimes = PlayerPrefsTools.RemainingFreeGoldTimes;
            _coinResurgenceTimes = PlayerPrefsTools.CoinsResurgenceTimes;
            _achievementTimes = PlayerPrefsTools.RemainingAchievementTimes;
            _signedPanelTimes = PlayerPrefsTools.RemainingSignedPanelTimes;
        }
    }
    /// <summary>复活挑战成功</summary>
    public  void ResurgenceSuccess()
    {
        // Decrements and persists whatever the current count is; callers check CanResurgence
        // first, since a call at zero stores -1, which CanResurgence still reads as unavailable.
        _resurgenceTimes--;
        PlayerPrefsTools.SetRemainingResurgenceTimes(_resurgenceTimes);
    }
    //领取奖励成功
    /// <summary>奖励挑战成功</summary>
    public void RewardSuccess()
    {
        // Same pattern as revives: the count is decremented and saved as given, with CanReward as
        // the gate.
        _rewardsTiimes--;
        PlayerPrefsTools.SetRemainingRewardsTimes(_rewardsTiimes);
    }
    //演示挑战成功
    /// <summary>演示挑战成功</summary>
    public void DemoSuccess()
    {
        // With a daily maximum of 1, one call uses up today's demo.
        _demoTimes--;
        PlayerPrefsTools.SetRemainingDemoTimes(_demoTimes);
    }
    //额度挑战成功
    /// <summary>额度挑战成功</summary>
    public void FreeGoldSuccess()
    {
        // Starting from 3, the third call leaves 0 and CanFreeGold turns false.
        _freeGoldTimes--;
        PlayerPrefsTools.SetRemainingFreeGoldTimes(_freeGoldTimes);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastFreeGoldRecordStamp, GetTimeNowTimeStamp());
    }
    //金币挑战成功
    /// <summary>金币挑战成功</summary>
    public void CoinsResurgenceSuccess()
    {
         // Counts up instead of down, starting from 0 each new day, and is persisted after every
         // use.
         _coinResurgenceTimes++;
         PlayerPrefsTools.SetCoinsResurgenceTimes(_coinResurgenceTimes);
        
    }
    /// <summary>成就挑战成功</summary>
    public void AchievementSuccess()
    {
        // One call per day uses up the single achievement allowance.
        _achievementTimes--;
        PlayerPrefsTools.SetAchievementTimes(_achievementTimes);

    }
    /// <summary>签到挑战成功</summary>
    public void SignedPanelSuccess()
    {
        // One call per day uses up the single sign-in prompt allowance, so CanSignedPanel turns
        // false until the next reset.
        _signedPanelTimes--;
        PlayerPrefsTools.SetSignedPanelTimes(_signedPanelTimes);
    }
	/// <summary>关卡总成功次数</summary>
    public void ToatalWinSuccess()
    {
        // Reloads the stored total before incrementing, so the stored value stays the source of
        // truth even if the field is stale; Save then flushes it to disk.
        _sumSuccessTimes = PlayerPrefs.GetInt("SumSuccessTimes", 0);
        _sumSuccessTimes++;
        PlayerPrefs.SetInt("SumSuccessTimes",_sumSuccessTimes);
        PlayerPrefs.Save();
    }
    public void TotalFailSucess()
    {
        // Same read-increment-save sequence as wins, using the "SumFailTimes" key.
        _sumFailTimes = PlayerPrefs.GetInt("SumFailTimes", 0);
        _sumFailTimes++;
        PlayerPrefs.SetInt("SumFailTimes",_sumFailTimes);
        PlayerPrefs.Save();
    }
    //签到成功
    /// <summary>总签到成功</summary>
    public void TotalSignedSucess()
    {
        // When the previous sign-in is not yesterday, the streak restarts and the stored value
        // becomes 1.
        if (!IsPreSignedDay)
        {
            PlayerPrefs.SetInt("SignedNum", 0);//清空之前连续的签到数
            _sumSignedNum = 1;
            PlayerPrefs.SetInt("SignedNum", _sumSignedNum);
            PlayerPrefs.Save();
        }
        else
        {
            // Streak continues: a stored count of 4 becomes 5 and is saved.
            _sumSignedNum = PlayerPrefs.GetInt("SignedNum", 0);
            _sumSignedNum++;
            PlayerPrefs.SetInt("SignedNum", _sumSignedNum);
            PlayerPrefs.Save();
        }
    }
    /// <summary> 判断是否到达七天重新设置-暂未用</summary>
    public void RestartSignNum()
    {
        _sumSignedNum = PlayerPrefs.GetInt("SignedNum",0);
        // Once the stored streak reaches 7 or more it is written back as 0; lower values are left
        // unchanged.
        if (_sumSignedNum >= 7)
        {
            PlayerPrefs.SetInt("SignedNum",0);
            PlayerPrefs.Save();
        }
    }
    //设置当前关卡索引
    /// <summary>设置当前关卡索引</summary>
    /// <param name="levelIndex">关卡索引</param>
    public void SetCurLevelIndex(int levelIndex)
    {
        // Not persisted, so the value is lost when the instance is rebuilt.
        _curLevelIndex = levelIndex;
    }
    //DateTime转时间戳
    /// <summary>DateTime转时间戳</summary>
    /// <param name="time">时间戳</param>
    public static int ConvertDateTimeToTimeStamp(DateTime time)
    {
        // TimeZone.ToLocalTime treats the unspecified-kind epoch as UTC and shifts it to local
        // time, so subtracting it from a local time gives seconds since the UTC epoch; one day
        // after that local epoch gives 86400.
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // The cast to int caps the result at 2147483647 seconds after the epoch; larger
        // differences do not fit in an int.
        return (int)(time - startTime).TotalSeconds;
    }
    //获得当前本地时间
    /// <summary>获得当前本地时间</summary>
    public static int GetTimeNowTimeStamp()
    {
        // DateTime.Now is local time, matching the local epoch computed in the converter.
        return ConvertDateTimeToTimeStamp(DateTime.Now);
    }

}
