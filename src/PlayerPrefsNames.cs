/*
 * Holds the string keys under which the game stores dates, remaining counts, the unlocked level
 * and various flags in Unity's PlayerPrefs. Every read and write in PlayerPrefsTools goes through
 * these constants, so both sides always use the same spelling. Most per-day records are split into
 * three int keys (year, month and day), which PlayerPrefsTools writes together and later rebuilds
 * into a DateTime.
 */
using UnityEngine;

public class PlayerPrefsNames
{
	public const string FirstGoIntoGameTime = "FirstGoIntoGameTime";

	/// <summary>
	/// Each dated record needs all three of its keys written together. The getters read each part
	/// on its own, so a missing part falls back to the matching part of DateTime.MinValue.
	/// </summary>
	public const string LastResurgenceYear = "LastResurgenceYear";
	public const string LastResurgenceMonth = "LastResurgenceMonth";
	public const string LastResurgenceDay = "LastResurgenceDay";

	/// <summary>
	/// SetRecordGoIntoGameDefault resets these three go-into-game keys and the three signed-date
	/// keys to DateTime.MinValue.
	/// </summary>
	public const string LastGoIntoGameYear = "LastGoIntoGameYear";
	public const string LastGoIntoGameMonth = "LastGoIntoGameMonth";
	public const string LastGoIntoGameDay = "LastGoIntoGameDay";

	public const string LastSignedYear = "LastSignedYear";
	public const string LastSignedMonth = "LastSignedMonth";
	public const string LastSignedDay = "LastSignedDay";

	// --  sign  --
	public const string Signed = "Signed";

	// --  signPanel  --
	public const string LastSignedPanelYear = "LastSignedPanelYear";
	public const string LastSignedPanelMonth = "LastSignedPanelMonth";
	public const string LastSignedPanelDay = "LastSignedPanelDay";

	//--reward--
	public const string LastRewardYear = "LastRewardYear";
	public const string LastRewardMonth = "LastRewardMonth";
	public const string LastRewardDay = "LastRewardDay";

	//--demo--
	public const string LastDemoYear = "LastDemoYear";
	public const string LastDemoMonth = "LastDemoMonth";
	public const string LastDemoDay = "LastDemoDay";

	public const string LastFreeGoldYear = "LastFreeGoldYear";
	public const string LastFreeGoldMonth = "LastFreeGoldMonth";
	public const string LastFreeGoldDay = "LastFreeGoldDay";

	public const string LastCoinsResurgenceYear = "LastCoinsResurgenceYear";
	public const string LastCoinsResurgenceMonth = "LastCoinsResurgenceMonth";
	public const string LastCoinsResurgenceDay = "LastCoinsResurgenceDay";

	public const string LastAchievementYear = "LastAchievementYear";
	public const string LastAchievementMonth = "LastAchievementMonth";
	public const string LastAchievementDay = "LastAchievementDay";

	public const string LastFreeGoldRecordStamp = "LastFreeGoldRecordStamp";		// 记录时间戳
	public const string CurrentFreeGoldDay = "";

	/// <summary>
	/// These keys hold remaining counts. The defaults returned when a key is missing (3, 5, 1, 3, 1
	/// and 1) come from the PlayerPrefsTools getters, not from this class.
	/// </summary>
	public const string RemainingResurgenceTimes = "RemainingResurgenceTimes";
	public const string RemainingRewardsTimes = "RemainingRewardsTimes";
	public const string RemainingDemoTimes = "RemainingDemoTimes";
	public const string RemainingFreeGoldTimes = "RemainingFreeGoldTimes";
	public const string RemainingAchievementTimes = "RemainingAchievementTimes";
	public const string RemainingSignedPanelTimes = "RemainingSignedPanelTimes";

	/// <summary>
	/// These three are plain int values, not storage keys like the constants around them.
	/// </summary>
	public const int CoinsResurgenceStart = 100; //复活能量基准
	public const int CoinsResurgenceRate = 100;  //能量差
	public const int CoinsResurgenceEnd = 500;   //复活能量封顶
	/// <summary>
	/// PlayerPrefsTools reads this key with a default of 0.
	/// </summary>
	public const string CoinsResurgenceTimes = "CoinsResurgenceTimes";   

	public const string NoAds = "NoAds";

	//--unlock level--
	public const string MaxUnlockLevel = "MaxUnlockLevel";
	public const string SumSuccessTimes = "SumSuccessTimes";
	public const string SumFailTimes = "SumFailTimes";

	//-- signing refresh
	public const string SignedNum = "SignedNum";
	public const string LastSignedTime = "SignedTime";

	#region 签到重构
	public const string SignedCount = "SgnedCount";
	public const string HasSigned = "HasSigned";
	#endregion
}
