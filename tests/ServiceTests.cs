/*
 * Services (jobs 24 to 28): purchases through the SDK's Pay and the payment callbacks, ads and SDK
 * calls with the Java callbacks, analytics to Umeng and the SDK, local notifications, and the
 * player's daily allowances and progress. Then the rules they rest on: the products delivered, the
 * "succ_"/"failed" split of the callbacks, a notification opened in each scene, the Umeng level
 * ids, the level table, new day versus same day, the allowance counters, the coin revive price,
 * the sign-in streak and the level unlock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : EngineTest
{
    /// <summary>
    /// Builds the SDK manager before looking up "Global", the object that receives the Java
    /// callbacks.
    /// </summary>
    static GameObject Global()
    {
        LorroFenSdkManager.Instance.Build();
        return GameObject.Find("Global");
    }

    static int Coins
    {
        get { return PlayerPrefs.GetInt("Coins"); }
    }

    /// <summary>
    /// Uses an allowance up. For max 3 the stored count goes 2, 1, 0, with can() checked true
    /// before each use and false at the end.
    /// </summary>
    static void UsesUp(int max, Func<bool> can, Action success, Func<int> stored)
    {
        for (int left = max; left > 0; left--)
        {
            Assert.True(can());
            success();
            Assert.Equal(left - 1, stored());
        }
        Assert.False(can());
    }

    [Fact]
    public void Purchases_BuyGoodsHandsTheRowToPay_AndSuccessCallbacksDeliver()
    {
        MainUtility mu = StartGarage();
        // Starting the Garage already asks the SDK to check pending payments.
        Assert.True(Logged("[Android] currentActivity.CheckPay()"));
        // A Text tagged "Coins" is placed in the scene before the buy button. Engine.Frame lets
        // the new components start before the tap.
        GameObject coinsText = new GameObject("CoinsText");
        coinsText.tag = "Coins";
        coinsText.AddComponent<Text>();
        GameObject buy = new GameObject("BuyCoins");
        Button button = buy.AddComponent<Button>();
        buy.AddComponent<GoodsPlay>().GoodsConfigId = 3;
        Engine.Frame();

        Tap(button);

        // Goods row 3 is handed to Pay with its id, names and 18. No coins are paid until the
        // callback.
        Assert.True(Logged("[Android] currentActivity.Pay(3, 14500 Coins, 14500 coins, 18)"));
        Assert.Equal(1400, Coins);

        // "succ_3" pays 14500 (1400 to 15900), updates the gold text and toasts.
        Global().SendMessage("PayCallBack", "succ_3");
        Assert.Equal(15900, Coins);
        Assert.Equal("15900", mu._textSumGold.text);
        Assert.True(Logged("[Android] currentActivity.ShowToastInGame(支付成功)"));

        GameObject popUp = mu.transform.Find("BasePopUpWin").gameObject;
        popUp.SetActive(true);
        mu._giftBagPanel.SetActive(true);
        // "succ_7" from the pending-payment check pays 5000 (20900), sets Truck1 and BuyGiftBag to
        // 3, and closes the gift bag panel and pop-up root opened just before.
        Global().SendMessage("CheckPayCallBack", "succ_7");
        Assert.Equal(20900, Coins);
        Assert.Equal("20900", mu._textSumGold.text);
        Assert.Equal(3, PlayerPrefs.GetInt("Truck1"));
        Assert.Equal(3, PlayerPrefs.GetInt("BuyGiftBag"));
        Assert.False(mu._giftBagPanel.activeSelf);
        Assert.False(popUp.activeSelf);
    }

    [Fact]
    public void AdsAndSdk_CallsReachJava_AndJavaCallbacksReachTheGame()
    {
        LorroFenAdManager ads = LorroFenAdManager.Instance;
        // Without HasBanner the call reaches no Java; with it, the size and place are passed on.
        ads.ShowBanner(48, "main");
        Assert.False(Logged("currentActivity.ShowBanner("));
        Sdk["HasBanner"] = true;
        ads.ShowBanner(48, "main");
        Assert.True(Logged("[Android] currentActivity.ShowBanner(48, main)"));

        Sdk["HasVideo(free)"] = true;
        Assert.True(ads.HaveVideo("free"));
        int played = -1;
        // The "succ_2" callback hands 2 to the played delegate. The interstitial callback hands
        // its "4" on as a string.
        ads.PlayLorroFenVideo(2, "free", value => played = value, null);
        Assert.True(Logged("[Android] currentActivity.ShowVideo(2, free)"));
        Global().SendMessage("VedioPlayedCallback", "succ_2");
        Assert.Equal(2, played);

        Sdk["HasInterstitial(pause)"] = true;
        string closed = null;
        ads.ShowInterstitial("pause", true, value => closed = value);
        Assert.True(Logged("[Android] currentActivity.ShowInterstitial(pause, True)"));
        Global().SendMessage("InterstitialPlayedCallback", "4");
        Assert.Equal("4", closed);

        // Market reward: 100 to 1100 on focus once GetMarketState is true, paid once, with
        // RewardFromMarket set to 1. GotoMarketCallback pays a further 1000 (2100).
        PlayerPrefs.SetInt("Coins", 100);
        ads.gameObject.SendMessage("OnApplicationFocus", true);
        Assert.Equal(100, Coins);
        Sdk["GetMarketState"] = true;
        ads.gameObject.SendMessage("OnApplicationFocus", true);
        ads.gameObject.SendMessage("OnApplicationFocus", true);
        Assert.Equal(1100, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("RewardFromMarket"));
        Global().SendMessage("GotoMarketCallback", "market");
        Assert.Equal(2100, Coins);
    }

    [Fact]
    public void Analytics_GlobalManagerToUmeng_AndLevelEventsToTheSdk()
    {
        // Level 4 is set in PlayerData and PlayerPrefs, and GlobalManager.instance is the
        // component just added. Umeng gets the number 4 and the SDK gets "Level_4"; Buy logs a
        // count of 1.
        PlayerData.Instace.SetCurLevelIndex(4);
        PlayerPrefs.SetInt("levelIndex", 4);
        GlobalManager placed = new GameObject("GlobalManager").AddComponent<GlobalManager>();
        Assert.Same(placed, GlobalManager.instance);

        GlobalManager.instance.StartLevel();
        GlobalManager.instance.FailLevel();
        GlobalManager.instance.FinishLevel();
        GlobalManager.instance.Buy("Truck1", 500);
        GlobalManager.instance.OnEvent("share", "wechat");
        GlobalManager.instance.OnEvent("shop", new Dictionary<string, string> { { "item", "coins" } });
        LorroFenAdManager.Instance.StartLevel(LorroFenUmengId.CurLevelId);
        LorroFenAdManager.Instance.FailLevel(LorroFenUmengId.CurLevelId);
        LorroFenAdManager.Instance.FinishLevel(LorroFenUmengId.CurLevelId);

        Assert.True(Logged("[Umeng] GA.StartLevel(4)"));
        Assert.True(Logged("[Umeng] GA.FailLevel(4)"));
        Assert.True(Logged("[Umeng] GA.FinishLevel(4)"));
        Assert.True(Logged("[Umeng] GA.Buy(Truck1, 1, 500)"));
        Assert.True(Logged("[Umeng] Analytics.Event(share, wechat)"));
        Assert.True(Logged("[Umeng] Analytics.Event(shop, {item=coins})"));
        Assert.True(Logged("[Android] currentActivity.StartLevel(Level_4)"));
        Assert.True(Logged("[Android] currentActivity.FailLevel(Level_4)"));
        Assert.True(Logged("[Android] currentActivity.FinishLevel(Level_4)"));
    }

    [Fact]
    public void LocalNotifications_IdsRisePerCall_CancelAllResetsThem()
    {
        // The three calls take ids 1, 2 and 3, and notifictionId holds the last one.
        LocalNotificationHelper.ShowNotificationDelay("Truck", "Come back", 60);
        LocalNotificationHelper.ShowNotifictionInDaySpecialTime("Truck", "Daily", new DateTime(2030, 1, 2, 3, 4, 5));
        LocalNotificationHelper.ShowNotificationRepeated("Truck", "Again", 8, 30, 0, 86400);

        Assert.True(Logged("[Android] com.WeldaTra.AndroidPlugin.NotificationHelper.ShowNotificationOneTime(1, , Truck, Come back, 60)"));
        Assert.True(Logged("[Android] com.WeldaTra.AndroidPlugin.NotificationHelper.ShowNotificationSpecialTime(2, , Truck, Daily, 2030, 1, 2, 3, 4, 5)"));
        Assert.True(Logged("[Android] com.velrivio.crazy.trucker.free.TestPush.ShowNotificationRepeated(3, , Truck, Again, 8, 30, 0, 86400)"));
        Assert.Equal(3, PlayerPrefs.GetInt("notifictionId"));

        // Canceling all logs 54 cancels, ids 0 to 53, then a clear, and resets the id to 0. The
        // next call therefore uses id 1 again, giving two OneTime(1, lines.
        LocalNotificationHelper.CancleAllNotification();

        Assert.Equal(54, Log.FindAll(line => line.Contains("PushNotification.CancelNotification(")).Count);
        Assert.True(Logged("PushNotification.CancelNotification(0)"));
        Assert.True(Logged("PushNotification.CancelNotification(53)"));
        Assert.True(Logged("[Android] com.WeldaTra.AndroidPlugin.NotificationHelper.ClearNotification()"));
        Assert.Equal(0, PlayerPrefs.GetInt("notifictionId"));
        LocalNotificationHelper.ShowNotificationDelay("Truck", "Come back", 60);
        Assert.Equal(2, Log.FindAll(line => line.Contains("ShowNotificationOneTime(1, ")).Count);
    }

    [Fact]
    public void DailyAllowances_FirstRunStampsTheDay_UsesPersist_ProgressUnlocks()
    {
        // The first PlayerData stamps today and raises both new-day flags.
        // ConvertDateTimeToTimeStamp turns the local time of Unix second 86400 back into 86400.
        PlayerData data = PlayerData.Instace;
        Assert.Equal(DateTime.Today, PlayerPrefsTools.LastRecoredResurgenceDate);
        Assert.True(data.IsNewGoIntoGameDay);
        Assert.True(data.IsNewSignDay);
        Assert.Equal(86400, PlayerData.ConvertDateTimeToTimeStamp(DateTimeOffset.FromUnixTimeSeconds(86400).LocalDateTime));

        Assert.True(data.CanDemo);
        data.DemoSuccess();
        Assert.False(data.CanDemo);
        // Two wins, one loss and one sign-in are counted into their keys.
        data.ToatalWinSuccess();
        data.ToatalWinSuccess();
        data.TotalFailSucess();
        data.TotalSignedSucess();
        Assert.Equal(2, PlayerPrefs.GetInt("SumSuccessTimes"));
        Assert.Equal(1, PlayerPrefs.GetInt("SumFailTimes"));
        Assert.Equal(1, PlayerPrefs.GetInt("SignedNum"));

        // Finishing level 1 while it is the max unlocked raises the max to 2.
        Assert.Equal(1, PlayerPrefsTools.MaxUnlockLevel);
        PlayerPrefsTools.CheckToUnlockNextLevel(1);
        Assert.Equal(2, PlayerPrefsTools.MaxUnlockLevel);

        // A PlayerData made again on the same day keeps the used demo, so CanDemo is false, while
        // CanReward stays true.
        UnityEngine.Object.Destroy(data.gameObject);
        PlayerData again = PlayerData.Instace;
        Assert.NotSame(data, again);
        Assert.False(again.CanDemo);
        Assert.True(again.CanReward);
    }

    [Fact]
    public void DeliverProduct_EachProductPaysItsCoins_SevenAlsoGivesTruck1AndMarksTheGiftBagBought()
    {
        // Pay per product id 1 to 7. Truck1 is checked before each delivery, so only product 7
        // sets it, together with BuyGiftBag.
        int[] paid = { 4000, 9000, 14500, 21000, 30000, 50000, 5000 };
        for (int product = 1; product <= 7; product++)
        {
            Assert.Equal(0, PlayerPrefs.GetInt("Truck1"));
            int before = Coins;
            Global().SendMessage("PayCallBack", "succ_" + product);
            Assert.Equal(before + paid[product - 1], Coins);
        }
        Assert.Equal(3, PlayerPrefs.GetInt("Truck1"));
        Assert.Equal(3, PlayerPrefs.GetInt("BuyGiftBag"));
    }

    [Fact]
    public void PaymentAndVideoCallbacks_FailedOrMalformedResults_DeliverNothing()
    {
        PlayerPrefs.SetInt("Coins", 100);
        string checkedPay = null;
        LorroFenAdManager.Instance.CheckPay(id => checkedPay = id);
        int played = -1;
        LorroFenAdManager.Instance.PlayLorroFenVideo(0, "free", value => played = value, null);

        // Three bad results: a "failed" prefix, an extra "_1" part, and no underscore. None of
        // them pays, calls a delegate or toasts success, and a failure is logged.
        foreach (string result in new[] { "failed_3", "succ_3_1", "succ3" })
        {
            Global().SendMessage("PayCallBack", result);
            Global().SendMessage("CheckPayCallBack", result);
            Global().SendMessage("VedioPlayedCallback", result);
        }

        Assert.Equal(100, Coins);
        Assert.Null(checkedPay);
        Assert.Equal(-1, played);
        Assert.True(Logged("支付失败!"));
        Assert.False(Logged("ShowToastInGame(支付成功)"));
    }

    [Fact]
    public void OpenFromNotify_GarageMenuShowsTheReward_LevelPaysAtOnce_FirstInKeepsItForTheMenu()
    {
        // In the Garage menu the notify reward is only shown in the pop-up; coins stay 1400.
        MainUtility mu = StartGarage();
        Tap("ScreenStart");
        Global().SendMessage("OpenFromNotifyCallBack", "300");
        Assert.True(mu.transform.Find("BasePopUpWin/Bg/RewardFromNotify").gameObject.activeInHierarchy);
        Assert.Equal("300", mu._rewardNums.text);
        Assert.Equal(1400, Coins);

        // In Level2 an ItemManager is present, and the reward is paid at once (1700), written into
        // its Coins text and toasted.
        SceneManager.LoadScene("Level2");
        GameObject triggers = new GameObject("Item-Triggers");
        ItemManager items = triggers.AddComponent<ItemManager>();
        items.Coins = Scenes.Make<Text>("Coins", triggers.transform);
        Global().SendMessage("OpenFromNotifyCallBack", "300");
        Assert.Equal(1700, Coins);
        Assert.Equal("1700", items.Coins.text);
        Assert.True(Logged("[Android] currentActivity.ShowToastInGame(奖励300金币)"));

        // In FirstIn the 300 is held in RewardFromIntent for the menu, and coins stay at 1700.
        SceneManager.LoadScene("FirstIn");
        Global().SendMessage("OpenFromNotifyCallBack", "300");
        Assert.Equal(300, FirstIn.RewardFromIntent);
        Assert.Equal(1700, Coins);
    }

    [Fact]
    public void LorroFenUmengId_ZeroIsNull_OneToFourteenByNumber_FifteenAndAboveLevel15()
    {
        // levelIndex unset gives null, 1 to 14 give "Level_n", and every value from 15 up gives
        // "Level_15".
        Assert.Null(LorroFenUmengId.CurLevelId);
        for (int level = 1; level <= 14; level++)
        {
            PlayerPrefs.SetInt("levelIndex", level);
            Assert.Equal("Level_" + level, LorroFenUmengId.CurLevelId);
        }
        foreach (int level in new[] { 15, 16, 100 })
        {
            PlayerPrefs.SetInt("levelIndex", level);
            Assert.Equal("Level_15", LorroFenUmengId.CurLevelId);
        }
    }

    [Fact]
    public void LevelTable_RowHoldsItsVectorsPathAndFlags_UnknownIdIsNull()
    {
        // The level table has 15 rows. Row 3 is read field by field, id 16 is not in the table,
        // and goods id 0 gives null.
        ContentManager content = ContentManager.Instance;
        LevelConfigContent row = content.FindContent(3, content.DicLevelConfigContents);

        Assert.Equal(15, content.DicLevelConfigContents.Count);
        Assert.Equal("Level3", row.SceneName);
        Assert.Equal(new Vector3(30, 1, -15), row.SpawnPointPos);
        Assert.Equal(new Vector3(0, 45, 0), row.SpawnPointAngle);
        Assert.Equal(new Vector3(60, 0, 120), row.FinishTriggerLocalPos);
        Assert.Equal(new Vector3(0, 30, 0), row.FinishTriggerLocalAngle);
        Assert.Equal(new Vector3(3, 2, 1), row.FinishTriggerLocalScale);
        Assert.Equal(new Vector3(-9, 0, 18), row.CalculateItemsLoaclPos);
        Assert.Equal(new Vector3(0, 15, 0), row.CalculateItemsLocalAngle);
        Assert.Equal(new Vector3(1, 1, 3), row.CalculateItemsSacle);
        Assert.Equal("Triggers/ItemTriggers", row.ItemTriggerPath);
        Assert.Equal(new List<int> { 1, 2, 3, 4 }, row.FlagList);
        Assert.Null(content.FindContent(16, content.DicLevelConfigContents));
        Assert.Null(content.FindContent(0, content.DicGoodsConfigContents));
    }

    [Fact]
    public void PlayerDataInit_SameDayRestoresTheCounts_NewDayResetsThemAndStampsToday()
    {
        // The day is stamped today and every counter is zeroed, so a PlayerData made the same day
        // allows nothing. A coins revive raises 2 to 3, and Signed stays 1.
        PlayerPrefsTools.RecordResurgenceDateTime();
        PlayerPrefsTools.SetRemainingResurgenceTimes(0);
        PlayerPrefsTools.SetRemainingRewardsTimes(0);
        PlayerPrefsTools.SetRemainingDemoTimes(0);
        PlayerPrefsTools.SetRemainingFreeGoldTimes(0);
        PlayerPrefsTools.SetAchievementTimes(0);
        PlayerPrefsTools.SetSignedPanelTimes(0);
        PlayerPrefsTools.SetCoinsResurgenceTimes(2);
        PlayerPrefs.SetInt("Signed", 1);
        PlayerData data = PlayerData.Instace;
        Assert.False(data.CanResurgence || data.CanReward || data.CanDemo || data.CanFreeGold
            || data.CanAchievement || data.CanSignedPanel);
        data.CoinsResurgenceSuccess();
        Assert.Equal(3, PlayerPrefsTools.CoinsResurgenceTimes);
        Assert.Equal(1, PlayerPrefs.GetInt("Signed"));
        Assert.Equal(1, PlayerPrefs.GetInt("SgnedCount"));

        UnityEngine.Object.Destroy(data.gameObject);
        // With the stamp moved to yesterday, a new PlayerData restores the daily counts 3, 5, 1,
        // 3, 0, 1 and 1, clears Signed and stamps every date today.
        SetDate(DateTime.Today.AddDays(-1), "LastResurgence");
        data = PlayerData.Instace;
        Assert.True(data.CanResurgence && data.CanReward && data.CanDemo && data.CanFreeGold
            && data.CanAchievement && data.CanSignedPanel);
        Assert.Equal(new[] { 3, 5, 1, 3, 0, 1, 1 }, new[] { PlayerPrefsTools.RemainingResurgenceTimes,
            PlayerPrefsTools.RemainingRewardsTimes, PlayerPrefsTools.RemainingDemoTimes,
            PlayerPrefsTools.RemainingFreeGoldTimes, PlayerPrefsTools.CoinsResurgenceTimes,
            PlayerPrefsTools.RemainingAchievementTimes, PlayerPrefsTools.RemainingSignedPanelTimes });
        Assert.Equal(0, PlayerPrefs.GetInt("Signed"));
        foreach (DateTime stamp in new[] { PlayerPrefsTools.LastRecoredResurgenceDate, PlayerPrefsTools.LastRecoredRewardDate,
            PlayerPrefsTools.LastRecoredDemoDate, PlayerPrefsTools.LastRecoredFreeGoldDate,
            PlayerPrefsTools.LastRecoredCoinsResurgenceDate, PlayerPrefsTools.LastRecoredAchievementDate,
            PlayerPrefsTools.LastRecoredSignedPanelDate })
        {
            Assert.Equal(DateTime.Today, stamp);
        }
    }

    [Fact]
    public void PlayerDataSuccess_EachUseCountsDownAndIsStored_CanClosesAtZero()
    {
        PlayerData data = PlayerData.Instace;
        // Daily maximums: revives 3, rewards 5, demo 1, free gold 3, achievement 1, sign panel 1.
        UsesUp(3, () => data.CanResurgence, data.ResurgenceSuccess, () => PlayerPrefsTools.RemainingResurgenceTimes);
        UsesUp(5, () => data.CanReward, data.RewardSuccess, () => PlayerPrefsTools.RemainingRewardsTimes);
        UsesUp(1, () => data.CanDemo, data.DemoSuccess, () => PlayerPrefsTools.RemainingDemoTimes);
        UsesUp(3, () => data.CanFreeGold, data.FreeGoldSuccess, () => PlayerPrefsTools.RemainingFreeGoldTimes);
        UsesUp(1, () => data.CanAchievement, data.AchievementSuccess, () => PlayerPrefsTools.RemainingAchievementTimes);
        UsesUp(1, () => data.CanSignedPanel, data.SignedPanelSuccess, () => PlayerPrefsTools.RemainingSignedPanelTimes);
    }

    [Fact]
    public void CoinsResurgence_OnlyAfterTheFreeRevives_WhenCoinsCoverAPriceRisingBy100()
    {
        // Coin revives open only after the three free revives. The first costs 100, so 1000 or 100
        // coins allow it and 99 do not.
        PlayerData data = PlayerData.Instace;
        PlayerPrefs.SetInt("Coins", 1000);
        data.ResurgenceSuccess();
        data.ResurgenceSuccess();
        Assert.False(data.CanCoinsResurgence);
        data.ResurgenceSuccess();

        Assert.Equal(100, data.CoinsNeedResurgence());
        Assert.True(data.CanCoinsResurgence);
        PlayerPrefs.SetInt("Coins", 99);
        Assert.False(data.CanCoinsResurgence);

        PlayerPrefs.SetInt("Coins", 100);
        // After one coin revive the count is 1 and the price rises by 100 to 200, more than the
        // 100 coins set before.
        data.CoinsResurgenceSuccess();
        Assert.Equal(1, PlayerPrefsTools.CoinsResurgenceTimes);
        Assert.Equal(200, data.CoinsNeedResurgence());
        Assert.False(data.CanCoinsResurgence);
    }

    [Fact]
    public void SignInStreak_RestartsAtOneUnlessTheLastSignInIsYesterday_ThenGoesOnFromTheStoredCount()
    {
        PlayerData data = PlayerData.Instace;
        PlayerPrefs.SetInt("SignedNum", 4);
        // After RestartSignNum the streak starts again at 1, though SignedNum was 4.
        data.RestartSignNum();
        data.TotalSignedSucess();
        Assert.Equal(1, PlayerPrefs.GetInt("SignedNum"));

        // With the last sign-in yesterday, the streak goes on from the stored 4 to 5.
        SetDate(DateTime.Today.AddDays(-1), "LastSigned");
        PlayerPrefs.SetInt("SignedNum", 4);
        data.TotalSignedSucess();
        Assert.Equal(5, PlayerPrefs.GetInt("SignedNum"));
    }

    [Fact]
    public void CheckToUnlockNextLevel_ReplayingALevelBelowTheMaxKeepsIt()
    {
        // Finishing levels 2 or 1 while 3 is the max unlocked leaves the max at 3.
        PlayerPrefsTools.SetMaxUnlockLevel(3);
        PlayerPrefsTools.CheckToUnlockNextLevel(2);
        PlayerPrefsTools.CheckToUnlockNextLevel(1);
        Assert.Equal(3, PlayerPrefsTools.MaxUnlockLevel);
    }
}
