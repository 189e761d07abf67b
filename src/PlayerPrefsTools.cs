/*
 * Reads and writes the game's PlayerPrefs records: dates kept as separate year, month and day
 * ints, remaining counts, and the highest unlocked level. Each Record method stamps the current
 * local date and saves at once, and the matching LastRecored getter rebuilds that date later. The
 * getters never write their defaults back, so a missing key keeps returning its default until a
 * Record or Set method stores a value. CheckToUnlockNextLevel is the only method here that reads a
 * value and then decides whether to write.
 */
using UnityEngine;

/// <summary>
/// PlayerPrefs 注意时间
/// </summary>
public class PlayerPrefsTools
{
    #region  --  第一次进游戏时间  --

    /// <summary>
    /// Each part defaults to the same part of DateTime.MinValue (year 1, month 1, day 1), so an
    /// unset record returns DateTime.MinValue, and any real date compares later than it. The result
    /// has no time of day. The other LastRecored getters follow this same pattern.
    /// </summary>
    public static System.DateTime LastRecoredGoIntoGameDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastGoIntoGameYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastGoIntoGameMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastGoIntoGameDay, System.DateTime.MinValue.Day);
			// The DateTime constructor throws ArgumentOutOfRangeException if the stored parts form
			// no valid date, such as month 13 or 31 February. Values written by the Record methods
			// come from DateTime.Now.
			return new System.DateTime(year, month, day);
        }
    }
	
	/// <summary>
	/// Sets both the go-into-game date and the signed date back to DateTime.MinValue, so their
	/// getters report the earliest possible day. Unlike the Record methods, this does not call
	/// PlayerPrefs.Save.
	/// </summary>
	public static void SetRecordGoIntoGameDefault()
	{
		#region SetDefault
		//最少进游戏时间默认为最小时间
		PlayerPrefs.SetInt(PlayerPrefsNames.LastGoIntoGameYear, System.DateTime.MinValue.Year);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastGoIntoGameMonth, System.DateTime.MinValue.Month);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastGoIntoGameDay, System.DateTime.MinValue.Day);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedYear, System.DateTime.MinValue.Year);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedMonth, System.DateTime.MinValue.Month);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedDay, System.DateTime.MinValue.Day);
		#endregion
	}

	/// <summary>
	/// 上一次记录死亡复活时间
	/// </summary>
	/// <value>The last recored resurgence date.</value>
	public static System.DateTime LastRecoredResurgenceDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastResurgenceYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastResurgenceMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastResurgenceDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }
    /// <summary>
    /// 上一次记录奖励获得时间
    /// </summary>
    public static System.DateTime LastRecoredRewardDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastRewardYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastRewardMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastRewardDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }

    public static System.DateTime LastRecoredDemoDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastDemoYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastDemoMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastDemoDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }

	/// <summary>
	/// Gets the last recored free gold date.
	/// </summary>
	/// <value>The last recored free gold date.</value>
	public static System.DateTime LastRecoredFreeGoldDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastFreeGoldYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastFreeGoldMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastFreeGoldDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }

	/// <summary>
	/// Returns a stored int timestamp rather than a rebuilt DateTime.
	/// </summary>
	public static int LastFreeGoldDate {
		get {
			// C# evaluates the default argument on every read, even when the key exists. When the
			// key is missing, the result is 900 less than what PlayerData.GetTimeNowTimeStamp
			// returns at that moment.
			return PlayerPrefs.GetInt (PlayerPrefsNames.LastFreeGoldRecordStamp, PlayerData.GetTimeNowTimeStamp () - PlayerData.DAY_FREE_GOLD_COOL_TIME);
		}
	}

	/// <summary>
	/// 上一次记录命不够复活时间
	/// </summary>
	/// <value>The last recored resurgence date.</value>
	/// 
	public static System.DateTime LastRecoredCoinsResurgenceDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastCoinsResurgenceYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastCoinsResurgenceMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastCoinsResurgenceDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }

	/// <summary>
	/// 最后记录解锁技能时间
	/// </summary>
	public static System.DateTime LastRecoredAchievementDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastAchievementYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastAchievementMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastAchievementDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }

	/// <summary>
	/// 上一次签到界面时间
	/// </summary>
	/// <value>The last recored signed panel date.</value>
    public static System.DateTime LastRecoredSignedPanelDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastSignedPanelYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastSignedPanelMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastSignedPanelDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }

	/// <summary>
	/// 最近一次签到时间
	/// </summary>
	/// <value>The last recored signed date.</value>
	public static System.DateTime LastRecoredSignedDate
    {
        get
        {
            int year = PlayerPrefs.GetInt(PlayerPrefsNames.LastSignedYear, System.DateTime.MinValue.Year);
            int month = PlayerPrefs.GetInt(PlayerPrefsNames.LastSignedMonth, System.DateTime.MinValue.Month);
            int day = PlayerPrefs.GetInt(PlayerPrefsNames.LastSignedDay, System.DateTime.MinValue.Day);
			return new System.DateTime(year, month, day);
        }
    }

    /// <summary>
    /// Returns 3 while the key has never been set. After that it returns whatever
    /// SetRemainingResurgenceTimes last stored.
    /// </summary>
    public static int RemainingResurgenceTimes
    {
        get { return PlayerPrefs.GetInt(PlayerPrefsNames.RemainingResurgenceTimes, PlayerData.DAY_RESURGENCE_TIMESA); }     
    }

    public static int RemainingRewardsTimes
    {
        // The default here is 5, unlike the other counts.
        get { return PlayerPrefs.GetInt(PlayerPrefsNames.RemainingRewardsTimes, PlayerData.DAY_REWARDS_TIMES); }            
    }

    public static int RemainingDemoTimes
    {
        get { return PlayerPrefs.GetInt(PlayerPrefsNames.RemainingDemoTimes, PlayerData.DAY_DEMO_TIMES); }
    }

	public static int RemainingFreeGoldTimes {
		get { return PlayerPrefs.GetInt (PlayerPrefsNames.RemainingFreeGoldTimes, PlayerData.DAY_FREEGOLD_TIMES); }

	}

	/// <summary>
	/// CoinsResurgenceTimes 命不够的复活次数
	/// </summary>
	/// <value>The coins resurgence times.</value>
	public static int CoinsResurgenceTimes
    {
        // This one starts from 0, unlike the remaining counts, which start above zero.
        get { return PlayerPrefs.GetInt(PlayerPrefsNames.CoinsResurgenceTimes, PlayerData.DAY_COINSRESURGENCE_TIMES); }
    }

    //记住解锁技能
    public static int RemainingAchievementTimes
    {
        get { return PlayerPrefs.GetInt(PlayerPrefsNames.RemainingAchievementTimes, PlayerData.DAY_ACHIEVEMENT_TIMES); }
    }

	//记住签到界面位于哪个位置 
    public static int RemainingSignedPanelTimes
    {
        get { return PlayerPrefs.GetInt(PlayerPrefsNames.RemainingSignedPanelTimes, PlayerData.DAY_SIGNPANEL_TIMES); }
    }
    #endregion

    #region  --  记录界面操作时间  --
    
	/// <summary>
	/// Stamps today's local date from DateTime.Now into the three resurgence keys, then saves.
	/// LastRecoredResurgenceDate reads them back as a date at midnight. The Record methods below
	/// repeat this pattern, each for its own set of keys.
	/// </summary>
	public static void RecordResurgenceDateTime()
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.LastResurgenceYear, System.DateTime.Now.Year);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastResurgenceMonth, System.DateTime.Now.Month);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastResurgenceDay, System.DateTime.Now.Day);
        // Saving here writes the record to disk at once instead of waiting for Unity's next save.
        PlayerPrefs.Save();
    }   

    public static void RecordRewardDateTime()
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.LastRewardYear, System.DateTime.Now.Year);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastRewardMonth, System.DateTime.Now.Month);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastRewardDay, System.DateTime.Now.Day);
        PlayerPrefs.Save();
    }

    public static void RecordDemoDateTime()
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.LastDemoYear, System.DateTime.Now.Year);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastDemoMonth, System.DateTime.Now.Month);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastDemoDay, System.DateTime.Now.Day);
        PlayerPrefs.Save();
    }

	public static void RecordFreeGoldTime()
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.LastFreeGoldYear, System.DateTime.Now.Year);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastFreeGoldMonth, System.DateTime.Now.Month);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastFreeGoldDay, System.DateTime.Now.Day);
        PlayerPrefs.Save();
    }

	public static void RecordCoinsResurgenceTime()
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.LastCoinsResurgenceYear, System.DateTime.Now.Year);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastCoinsResurgenceMonth, System.DateTime.Now.Month);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastCoinsResurgenceDay, System.DateTime.Now.Day);
        PlayerPrefs.Save();
    }

	public static void RecordAchievementTime()
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.LastAchievementYear, System.DateTime.Now.Year);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastAchievementMonth, System.DateTime.Now.Month);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastAchievementDay, System.DateTime.Now.Day);
        PlayerPrefs.Save();
    }

	/// <summary>
	/// Writes the signed-panel keys that LastRecoredSignedPanelDate reads. These are separate from
	/// the signed keys written by RecordSigndeTime.
	/// </summary>
	public static void RecordSigndePanelTime()
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedPanelYear, System.DateTime.Now.Year);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedPanelMonth, System.DateTime.Now.Month);
        PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedPanelDay, System.DateTime.Now.Day);
        PlayerPrefs.Save();
    }

	/// <summary>
	/// Writes the same signed-date keys that SetRecordGoIntoGameDefault resets to
	/// DateTime.MinValue.
	/// </summary>
	public static void RecordSigndeTime()
	{
		PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedYear, System.DateTime.Now.Year);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedMonth, System.DateTime.Now.Month);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastSignedDay, System.DateTime.Now.Day);
		PlayerPrefs.Save();
	}

    #endregion
    
    #region  -- 玩家第一次进游戏  --

    //第一次进游戏记录进入时间
	public static void RecordGoIntoTime()
	{
		// Overwrites any stored go-into-game date without checking whether one already exists.
		PlayerPrefs.SetInt(PlayerPrefsNames.LastGoIntoGameYear, System.DateTime.Now.Year);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastGoIntoGameMonth, System.DateTime.Now.Month);
		PlayerPrefs.SetInt(PlayerPrefsNames.LastGoIntoGameDay, System.DateTime.Now.Day);
		PlayerPrefs.Save();
	}

    #endregion

    #region  -- set value  --

    /// <summary>
    /// The Set methods store the value exactly as given, with no range check. Zero or negative
    /// counts are written as is and saved immediately.
    /// </summary>
    public static void SetRemainingRewardsTimes(int value)
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.RemainingRewardsTimes, value);
        PlayerPrefs.Save();
    }

    public static void SetRemainingResurgenceTimes(int value)
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.RemainingResurgenceTimes, value);
        PlayerPrefs.Save();
    }

    public static void SetRemainingDemoTimes(int value)
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.RemainingDemoTimes, value);
        PlayerPrefs.Save();
    }

	public static void SetRemainingFreeGoldTimes(int value)
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.RemainingFreeGoldTimes, value);
        PlayerPrefs.Save();
    }

	public static void SetCoinsResurgenceTimes(int value)
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.CoinsResurgenceTimes, value);
        PlayerPrefs.Save();
    }

    public static void SetAchievementTimes(int value)
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.RemainingAchievementTimes, value);
        PlayerPrefs.Save();
    }

    public static void SetSignedPanelTimes(int value)
    {
        PlayerPrefs.SetInt(PlayerPrefsNames.RemainingSignedPanelTimes, value);
        PlayerPrefs.Save();
    }

    #endregion
    #region  -- Game Level --

    /// <summary>
    /// 返回当前最大解锁关卡
    /// </summary>
    public static int MaxUnlockLevel
    {
        // Returns 1 while unset, so level 1 counts as unlocked from the first run.
        get { return PlayerPrefs.GetInt(PlayerPrefsNames.MaxUnlockLevel, 1); }
    }
    /// <summary>
    /// 设置最大解锁关卡
    /// </summary>
    /// <param name="level"></param>
    public static void SetMaxUnlockLevel(int level)
    {
        // Overwrites unconditionally, so a lower value than the stored one does lower the unlocked
        // level.
        PlayerPrefs.SetInt(PlayerPrefsNames.MaxUnlockLevel, level);
        PlayerPrefs.Save();
    }

    public static void CheckToUnlockNextLevel(int curLevelIndex)
    {
        //需要判定当前解锁的关卡才行，因为玩家会调到任意已经解锁的关卡，此次为连续解锁做准备
        if (curLevelIndex>= PlayerPrefsTools.MaxUnlockLevel)
        {
            //解锁下一关
            int unlockLevelNum = curLevelIndex + 1;
            SetMaxUnlockLevel(unlockLevelNum);
        }
    }
    #endregion
}
